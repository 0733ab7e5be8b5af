/*
 * Sets up test data by filling in and submitting the application's own pages, and reads values
 * back either from page fields or, through Query, straight from the database. Each page helper
 * opens a new Browser, so none depends on page state left by another. AddPurchase returns its page
 * so callers can keep clicking on it.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;

namespace Tests
{
    // What the tests set up through the pages, and the stored rows that no page shows.
    public static class Shop
    {
        public static void AddCurrency(string name) => new Browser().Open("WebForm1.aspx").Set("TextBox9", name).Click("Button3");

        /// <summary>
        /// Selecting the currency with Change makes the page show that currency's balance in
        /// Label2, returned as text such as 120.0000.
        /// </summary>
        public static string Balance(string currency) => new Browser().Open("Currency.aspx").Change("DropDownList4", currency).Text("Label2");

        public static void AddCustomer(string name, string balance, string officeShare)
        {
            new Browser().Open("Custmer.aspx").Click("Button_Add_custmer_View").Set("TextBox10", name).Set("TextBox7", balance)
                .Set("TextBox8", "user").Set("TextBox9", "secret").Set("TextBox11", officeShare).Click("Button6");
        }

        // The customer's grid row on the customers page: id, name, balance, user name, password, office share.
        public static List<string> Customer(string name) =>
            new Browser().Open("Custmer.aspx").Rows("GridView2").FirstOrDefault(r => r.Count > 2 && r[2] == name)?.Skip(1).ToList();

        // Adds a purchase on the purchases page and leaves that page open after it.
        public static Browser AddPurchase(string currency, string amount, string price, string year = "2026", string month = "3")
        {
            // The day is fixed and month and year have defaults, which callers override to place
            // purchases in different months.
            return new Browser().Open("buying_procces.aspx").Click("Button_Add_Buying").Set("DropDownList1", currency)
                .Set("TextBox3", amount).Set("TextBox4", price).Set("DropDownList_Day", "5").Set("DropDownList_Month", month)
                .Set("DropDownList_year", year).Click("Button1");
        }

        public static List<object[]> Query(string sql, params object[] values)
        {
            // Connects with Windows credentials, and the connection and command are disposed once
            // the rows are read.
            using (SqlConnection connection = new SqlConnection("Data Source=.;Initial Catalog=ma5zen;Integrated Security=True"))
            using (SqlCommand command = new SqlCommand(sql, connection))
            {
                for (int i = 0; i < values.Length; i++)
                    command.Parameters.AddWithValue("@p" + i, values[i]);
                connection.Open();
                var rows = new List<object[]>();
                using (SqlDataReader reader = command.ExecuteReader())
                    while (reader.Read())
                    {
                        object[] row = new object[reader.FieldCount];
                        // GetValues copies the whole row at once; database nulls come back as
                        // DBNull rather than null.
                        reader.GetValues(row);
                        rows.Add(row);
                    }
                return rows;
            }
        }
    }
}
