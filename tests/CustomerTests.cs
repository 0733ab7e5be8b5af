/*
 * Tests of Custmer.aspx. Customers are added through Shop helpers, then checked, edited or deleted
 * in the grid, and one test shares a purchase with a customer. Results are read back through
 * Shop.Customer and Shop.Query, not from the page.
 */
using System.Linq;
using Xunit;

namespace Tests
{
    public class CustomerTests
    {
        [Fact]
        public void AddsCustomer()
        {
            Shop.AddCustomer("سامي", "1000", "10");
            // GetRange(1, 5) skips the numeric first field, which the last test compares with the
            // share's customer; money comes back with four decimals.
            Assert.Equal(new[] { "سامي", "1000.0000", "user", "secret", "10" }, Shop.Customer("سامي").GetRange(1, 5));
        }

        [Fact]
        public void CheckedCustomerFillsEditFormAndIsEdited()
        {
            Shop.AddCustomer("هاني", "500", "20");
            // Checking the row's box posts back, after which the delete button must be shown.
            Browser page = new Browser().Open("Custmer.aspx").CheckRow("GridView2", "هاني");
            Assert.True(page.Shown("Button_Delete_View"));
            page.Click("Button_Edit_View");
            Assert.Equal(new[] { "هاني", "500.0000", "user", "secret", "20" },
                new[] { page.Text("TextBox12"), page.Text("TextBox13"), page.Text("TextBox14"), page.Text("TextBox15"), page.Text("TextBox16") });
            page.Set("TextBox13", "750").Set("TextBox16", "15").Click("Button9");
            Assert.Equal(new[] { "هاني", "750.0000", "user", "secret", "15" }, Shop.Customer("هاني").GetRange(1, 5));
        }

        [Fact]
        public void CheckedCustomerFillsDeleteFormAndIsDeleted()
        {
            Shop.AddCustomer("رامي", "300", "5");
            Browser page = new Browser().Open("Custmer.aspx").CheckRow("GridView2", "رامي").Click("Button_Delete_View");
            Assert.Equal(new[] { "رامي", "300.0000", "user", "secret", "5" },
                new[] { page.Text("TextBox17"), page.Text("TextBox18"), page.Text("TextBox19"), page.Text("TextBox20"), page.Text("TextBox21") });
            page.Click("Button10");
            // Customer gives null once the row is gone.
            Assert.Null(Shop.Customer("رامي"));
        }

        [Fact]
        public void AddsCustomersMoneyToCheckedPurchase()
        {
            Shop.AddCurrency("ريال");
            Shop.AddCurrency("روبية");
            Shop.AddCustomer("وائل", "2000", "10");
            Shop.AddPurchase("ريال", "50", "600");
            Shop.AddPurchase("روبية", "70", "900");
            string customer = Shop.Customer("وائل")[0];
            // Checks the customer, opens the buying view, then checks the purchase made in the
            // first added currency. This fills the form with the customer's name, the currency and
            // both amounts.
            Browser page = new Browser().Open("Custmer.aspx").CheckRow("GridView2", "وائل").Click("Button_Add_Buying_View").CheckRow("GridView_buying_process", "ريال");
            Assert.Equal(new[] { "وائل", "ريال", "50.0000", "600.0000" }, new[] { page.Text("TextBox2"), page.Text("TextBox3"), page.Text("TextBox4"), page.Text("TextBox6") });
            page.Set("TextBox1", "250").Click("Button2");
            object[] share = Shop.Query("select * from _nsbet_el3amel where id_process = (select id_process from _process_buying where _currency = @p0)", "ريال").Single();
            // The share's second and third columns must be the customer's number and 250 as a
            // decimal.
            Assert.Equal(new object[] { int.Parse(customer), 250m }, new[] { share[1], share[2] });
        }
    }
}
