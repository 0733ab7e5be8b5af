/*
 * Drives the purchases page through Browser and Shop to check five things: a purchase moves stock
 * balances; rate and price fill each other in; customers' shares attach to the right purchase;
 * edit and delete appear only for a single checked row; and the month and year filter works. Each
 * test adds its own currencies and customers through the pages. It then reads results back from
 * page fields, grids or direct SQL via Shop.Query, so the tests depend on one shared database and
 * on running one after another.
 */
using System.Linq;
using Xunit;

namespace Tests
{
    public class PurchaseTests
    {
        /// <summary>
        /// The test expects this currency's balance to drop by each purchase's price.
        /// </summary>
        private const string Pound = "جنية مصري";

        [Fact]
        public void PurchaseRaisesCurrencyAndLowersPound()
        {
            Shop.AddCurrency("ين");
            Shop.AddCurrency("فرنك");
            // Read before the purchases because earlier tests also spend from this balance, so the
            // check compares the drop rather than a fixed value.
            decimal pound = decimal.Parse(Shop.Balance(Pound));
            Browser page = Shop.AddPurchase("فرنك", "100", "3000");
            // The page left open after the first purchase offers the customers' share button for
            // that purchase.
            Assert.True(page.Shown("Button_goto_new_custmer"));
            Shop.AddPurchase("ين", "50", "1000");
            // a second purchase on the same page starts from the stored balance, not the one the page was opened with
            page.Click("Button_Add_Buying").Set("DropDownList1", "فرنك").Set("TextBox3", "20").Set("TextBox4", "500").Click("Button1");
            // Two franc purchases of 100 and 20 give 120, and the pound falls by 3000 + 1000 + 500
            // = 4500.
            Assert.Equal("120.0000", Shop.Balance("فرنك"));
            Assert.Equal("50.0000", Shop.Balance("ين"));
            Assert.Equal(pound - 4500, decimal.Parse(Shop.Balance(Pound)));
            // Cells 2 to 5 of the grid row hold currency, amount, date and price, as entered for
            // the first franc purchase.
            Assert.Equal(new[] { "فرنك", "100.0000", "5/3/2026", "3000.0000" },
                new Browser().Open("buying_procces.aspx").Rows("GridView_buying_process").First(r => r.Contains("فرنك")).GetRange(2, 4));
        }

        [Fact]
        public void RateAndPriceComputeEachOther()
        {
            Browser page = new Browser().Open("buying_procces.aspx").Click("Button_Add_Buying");
            page.Change("TextBox4", "4000").Change("TextBox14", "20"); // price and rate before the amount: nothing to compute yet
            Assert.Equal(new[] { "4000", "20" }, new[] { page.Text("TextBox4"), page.Text("TextBox14") });
            page.Set("TextBox3", "200");
            // Once the amount is 200, a rate change sets price = 200 × 30 = 6000, and a price
            // change sets rate = 5000 / 200 = 25.
            Assert.Equal("6000", page.Change("TextBox14", "30").Text("TextBox4"));
            Assert.Equal("25", page.Change("TextBox4", "5000").Text("TextBox14"));
        }

        [Fact]
        public void CustomersShareOfNewPurchase()
        {
            Shop.AddCurrency("دينار");
            Shop.AddCustomer("كريم", "5000", "10");
            string customer = Shop.Customer("كريم")[0];
            // The shares below attach to this page's purchase, not to the one added after it.
            Browser page = Shop.AddPurchase("دينار", "10", "1500");
            Shop.AddPurchase("دينار", "20", "2500"); // another clerk's purchase in between
            page.Click("Button_goto_new_custmer").CheckRow("GridView2", "كريم");
            Assert.Equal("كريم", page.Text("TextBox2"));
            page.Set("TextBox1", "1200").Click("Button2");
            page.CheckRow("GridView2", "كريم").Set("TextBox1", "300").Click("Button2");
            // Both shares from the same page, 1200 then 300, land on the first purchase (the one
            // whose currency_amount is 1500) and lower the customer's 5000 balance to 5000 − 1200
            // − 300 = 3500.
            Assert.Equal(new[] { new object[] { int.Parse(customer), 1200m }, new object[] { int.Parse(customer), 300m } },
                Shop.Query("select id_user, money from _nsbet_el3amel where id_process = (select id_process from _process_buying where _currency = @p0 and currency_amount = 1500) order by id", "دينار"));
            Assert.Equal("3500.0000", Shop.Customer("كريم")[2]);
        }

        [Fact]
        public void EditAndDeleteShowForOneCheckedPurchaseOnly()
        {
            Shop.AddCurrency("ليرة");
            Shop.AddPurchase("ليرة", "11", "111");
            Shop.AddPurchase("ليرة", "22", "222");
            // Checking one row shows edit and delete and copies currency, price, amount and month
            // into the edit fields; checking a second row hides both buttons again.
            Browser page = new Browser().Open("buying_procces.aspx").CheckRow("GridView_buying_process", "111.0000");
            Assert.True(page.Shown("Button_Edit_View") && page.Shown("Button_Delete_View"));
            Assert.Equal(new[] { "ليرة", "111.0000", "11.0000", "3" }, new[] { page.Text("TextBox11"), page.Text("TextBox7"), page.Text("TextBox8"), page.Text("TextBox13") });
            page.CheckRow("GridView_buying_process", "222.0000");
            Assert.False(page.Shown("Button_Edit_View") || page.Shown("Button_Delete_View"));
        }

        [Fact]
        public void DeletesCheckedPurchase()
        {
            Shop.AddCurrency("روبل");
            Shop.AddCustomer("نادر", "100", "10");
            Shop.AddPurchase("روبل", "7", "70");
            Browser page = new Browser().Open("buying_procces.aspx").CheckRow("GridView_buying_process", "روبل").Click("Button_Delete_View");
            Assert.Null(page.Row("GridView_buying_process", "روبل"));
            // a customer checked for a new purchase's share doesn't change which purchase Button4 deletes
            Shop.AddPurchase("روبل", "8", "80");
            // The 80 purchase is checked before a new 9 purchase is added and a customer row is
            // checked for its share. Button4 still deletes the 80 purchase, so only amount 9
            // remains in _buying.
            new Browser().Open("buying_procces.aspx").CheckRow("GridView_buying_process", "روبل").Click("Button_Add_Buying").Set("DropDownList1", "روبل")
                .Set("TextBox3", "9").Set("TextBox4", "90").Click("Button1").Click("Button_goto_new_custmer").CheckRow("GridView2", "نادر").Click("Button4");
            Assert.Equal(new object[] { 9m }, Shop.Query("select _buying from _process_buying where _currency = @p0", "روبل").Select(r => r[0]));
        }

        [Fact]
        public void FiltersByMonthAndYear()
        {
            Shop.AddCurrency("بيزو");
            // The three purchases differ only in month or year, so a filter on month 3 of 2023
            // must keep just the first.
            Shop.AddPurchase("بيزو", "3", "30", "2023");
            Shop.AddPurchase("بيزو", "4", "40", "2024");
            Shop.AddPurchase("بيزو", "5", "50", "2023", "4");
            Browser page = new Browser().Open("buying_procces.aspx").Set("DropDownList4", "3").Set("DropDownList5", "2023").Click("Button5");
            Assert.Contains(page.Rows("GridView1"), r => r.Contains("بيزو"));
            // Skip(1) drops the grid's first row; cells 4 and 5 of the remaining rows hold month
            // and year.
            Assert.All(page.Rows("GridView1").Skip(1), r => Assert.Equal(new[] { "3", "2023" }, r.GetRange(4, 2)));
        }
    }
}
