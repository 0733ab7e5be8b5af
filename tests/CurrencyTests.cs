/*
 * Tests of the currency pages: the master page's office balance and navigation buttons, adding a
 * currency on WebForm1.aspx, and showing a chosen currency's balance.
 */
using Xunit;

namespace Tests
{
    public class CurrencyTests
    {
        [Fact]
        public void Site1ShowsOfficeBalanceAndLeadsToEachPage()
        {
            Browser page = new Browser().Open("Currency.aspx");
            // The balance must show exactly four decimals, e.g. 1500.0000 or -20.5000.
            Assert.Matches(@"^-?\d+\.\d{4}$", page.Text("ctl00_Label1"));
            string[,] buttons = { { "ctl00_Button1", "WebForm1.aspx" }, { "ctl00_Button3", "buying_procces.aspx" }, { "ctl00_Button4", "Custmer.aspx" }, { "ctl00_Button5", "selling_process.aspx" } };
            for (int i = 0; i < buttons.GetLength(0); i++)
                Assert.Equal("/" + buttons[i, 1], new Browser().Open("WebForm1.aspx").Click(buttons[i, 0]).Response.Headers.Location.OriginalString);
        }

        [Fact]
        public void WebForm1AddsCurrencyAndShowsItsBalance()
        {
            Browser page = new Browser().Open("WebForm1.aspx");
            Assert.Contains("جنية مصري", page.Options("DropDownList4"));
            page.Set("TextBox9", "دولار").Click("Button3");
            page.Open("WebForm1.aspx");
            Assert.Contains("دولار", page.Options("DropDownList4"));
            Assert.False(page.Shown("Label2"));
            page.Change("DropDownList4", "دولار");
            Assert.Equal("0.0000", page.Text("Label2"));
        }

        [Fact]
        public void CurrencyPageShowsChosenBalanceAndNothingForBlank()
        {
            new Browser().Open("WebForm1.aspx").Set("TextBox9", "يورو").Click("Button3");
            Browser page = new Browser().Open("Currency.aspx");
            // Currency.aspx lists a blank first choice, and while it is selected no balance label
            // is shown.
            Assert.Equal("", page.Options("DropDownList4")[0]);
            Assert.False(page.Shown("Label2"));
            page.Change("DropDownList4", "يورو");
            Assert.Equal("0.0000", page.Text("Label2"));
        }
    }
}
