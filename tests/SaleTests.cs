/*
 * Drives the sales page on top of purchases made through the purchases page. It checks the summary
 * of checked purchases, the profit split a sale writes to customers and the office, and the
 * preview that computes the split without storing it. Purchase records each customer's share while
 * its purchase page is still open and returns the newest purchase id. Sell checks those ids in the
 * sales grid before pressing Button2, so a test must make its purchases before calling Sell.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace Tests
{
    public class SaleTests
    {
        // A purchase made on the purchases page, with the customers' shares of it; returns its id.
        private static string Purchase(string currency, string amount, string price, params string[] customerAndMoney)
        {
            Browser page = Shop.AddPurchase(currency, amount, price).Click("Button_goto_new_custmer");
            // Arguments are read as name then money; an odd count makes the last i + 1 index
            // throw.
            for (int i = 0; i < customerAndMoney.Length; i += 2)
                page.CheckRow("GridView2", customerAndMoney[i]).Set("TextBox1", customerAndMoney[i + 1]).Click("Button2");
            // Taking the highest id relies on no other purchase being added between the insert and
            // this query, which the serial test run provides.
            return Shop.Query("select max(id_process) from _process_buying")[0][0].ToString();
        }

        // The sales page with the given purchases checked, then Button2.
        private static Browser Sell(params string[] purchases)
        {
            // Button6 lists the purchases still open for sale; a sold purchase no longer appears
            // there.
            Browser page = new Browser().Open("selling_process.aspx").Click("Button6");
            foreach (string purchase in purchases)
                page.CheckRow("GridView2", purchase);
            // Button2 must be visible once purchases are checked, and the assert stops the test
            // here rather than clicking a hidden button.
            Assert.True(page.Shown("Button2"));
            return page.Click("Button2");
        }

        [Fact]
        public void CheckedPurchasesFillTheSummary()
        {
            Shop.AddCurrency("كرونة");
            string first = Purchase("كرونة", "100", "3000"), second = Purchase("كرونة", "60", "2000");
            Browser page = Sell(first, second);
            Assert.Equal(new[] { new[] { first, "كرونة", "100.0000", "3000.0000" }, new[] { second, "كرونة", "60.0000", "2000.0000" } },
                page.Rows("GridView1").Skip(1).Select(r => r.ToArray()));
            // The summary adds prices, 3000 + 2000 = 5000, and amounts, 100 + 60 = 160.
            Assert.Equal(new[] { "5000", "كرونة", "160" }, new[] { page.Text("UserName"), page.Text("TextBox3"), page.Text("TextBox4") });
            Assert.True(page.Click("Button4").Shown("Button4")); // purchases with no customer's share
        }

        [Fact]
        public void SaleSplitsProfitBetweenCustomersAndOffice()
        {
            Shop.AddCurrency("درهم");
            Shop.AddCustomer("أحمد", "5000", "10");
            Shop.AddCustomer("منى", "3000", "20");
            string ahmed = Shop.Customer("أحمد")[0], mona = Shop.Customer("منى")[0];
            // The first customer puts in 1000 + 2000 = 3000 and the second 2000, out of a combined
            // 5000, so the first customer's balance drops from 5000 to 2000.
            string first = Purchase("درهم", "100", "3000", "أحمد", "1000", "منى", "2000"), second = Purchase("درهم", "60", "2000", "أحمد", "2000");
            Assert.Equal("2000.0000", Shop.Customer("أحمد")[2]);
            // The office total is read before the sale so the test checks only what the sale adds.
            decimal office = decimal.Parse(new Browser().Open("WebForm1.aspx").Text("ctl00_Label1"));

            Sell(first, second).Set("TextBox1", "7000").Set("TextBox2", "1000").Click("Button3");

            object[] sale = Shop.Query("select * from _process_selling where _name_3mal = @p0", "درهم").Single();
            // Profit is 7000 − 5000 − 1000 = 1000, and the sale row stores 7000, the two 1000
            // figures, the 5000 cost and the 160 amount.
            Assert.Equal(new object[] { 7000m, 1000m, 1000m, 5000m, 160.0 }, new[] { sale[1], sale[2], sale[3], sale[5], sale[7] });
            Assert.Equal(new object[] { int.Parse(first), int.Parse(second) },
                Shop.Query("select id_process from _process_selling_buying where id_process_selling = @p0 order by id_process", sale[0]).Select(r => r[0]));
            Assert.Null(new Browser().Open("selling_process.aspx").Click("Button6").Row("GridView2", first));
            // Each customer's profit follows their part of the 5000: 3000 gives 600 and 2000 gives
            // 400. The office takes 10% of 600 = 60 and 20% of 400 = 80, leaving 540 and 320.
            Assert.Equal(new[] { new object[] { int.Parse(ahmed), "أحمد", 3000m, 600m, 60m, 540m }, new object[] { int.Parse(mona), "منى", 2000m, 400m, 80m, 320m } },
                Shop.Query("select id_user, name_user, totla_money_el3mel, _elreb7, _elreb7_admin, _balance from reb7_el3mel where id_process_selling = @p0 order by id", sale[0]));
            // Only net profit is added back: 2000 + 540 = 2540 and 1000 + 320 = 1320, while the
            // office gains 60 + 80 = 140.
            Assert.Equal("2540.0000", Shop.Customer("أحمد")[2]);
            Assert.Equal("1320.0000", Shop.Customer("منى")[2]);
            Assert.Equal(office + 140, decimal.Parse(new Browser().Open("WebForm1.aspx").Text("ctl00_Label1")));

            // Opening a stored sale with Button7 hides the sales grid and lists that sale's
            // customers, with the name in cell 3.
            Browser page = new Browser().Open("selling_process.aspx").CheckRow("GridView4", sale[0].ToString()).Click("Button7");
            Assert.False(page.Shown("GridView4"));
            Assert.Equal(new[] { "أحمد", "منى" }, page.Rows("GridView5").Skip(1).Select(r => r[3]));
        }

        [Fact]
        public void Button5PreviewsTheSplitWithoutWriting()
        {
            Shop.AddCurrency("شيكل");
            Shop.AddCustomer("سلمى", "4000", "10");
            string salma = Shop.Customer("سلمى")[0];
            string purchase = Purchase("شيكل", "10", "1000", "سلمى", "1000");
            int sales = Shop.Query("select * from _process_selling").Count;

            // Profit is 1500 − 1000 − 100 = 400, all of it this customer's since they hold the
            // whole 1000. The office takes 10% = 40, the customer gets 360, and the previewed
            // balance is 3000 + 360 = 3360.
            Browser page = Sell(purchase).Set("TextBox1", "1500").Set("TextBox2", "100").Click("Button5");

            Assert.Equal(new List<string> { salma }, page.Options("DropDownList1"));
            Assert.Equal(new List<string> { "1000" }, page.Options("DropDownList2"));
            Assert.Equal(new List<string> { "400" }, page.Options("DropDownList3"));
            Assert.Equal(new List<string> { "40" }, page.Options("DropDownList4"));
            Assert.Equal(new List<string> { "360" }, page.Options("DropDownList5"));
            Assert.Equal(new List<string> { "3360" }, page.Options("DropDownList7"));
            // Nothing is stored: the sales count, the purchase's listing and the 3000 balance stay
            // as they were.
            Assert.Equal(sales, Shop.Query("select * from _process_selling").Count);
            Assert.NotNull(new Browser().Open("selling_process.aspx").Click("Button6").Row("GridView2", purchase));
            Assert.Equal("3000.0000", Shop.Customer("سلمى")[2]);
        }
    }
}
