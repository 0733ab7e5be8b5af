/*
 * Page for the _3mla table. On the first request it lists the names in DropDownList4. A selection
 * handler looks a name up through ret_3mla_by_name and shows its second column in Label2. Button1
 * adds a name from TextBox9 through add_3mla. Each handler opens its own connection to the ma5zen
 * database.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;
using System.Data;

namespace WebApplication1
{
    public partial class WebForm1 : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

            // Filling only on the first request stops the list from gaining duplicate items on
            // every postback, because view state restores the items already added.
            if (!IsPostBack)
            {
                SqlConnection CnnString = new SqlConnection(@"Data Source=.;Initial Catalog=ma5zen;Integrated Security=True");
                using (SqlCommand cmd = new SqlCommand("select * from _3mla ", CnnString))
                {
                    CnnString.Open();
                    using (IDataReader rdr = cmd.ExecuteReader())
                    {
                        while (rdr.Read())
                        {
                            
                            // The first column's text becomes both the item text and its value,
                            // and that value is what DropDownList1_SelectedIndexChanged sends as
                            // @name_3mla.
                            DropDownList4.Items.Add(rdr[0].ToString());

                        }

                    }
                    CnnString.Close();  
                }
                
            }

        }

        protected void DropDownList2_SelectedIndexChanged(object sender, EventArgs e)
        {
            SqlConnection CnnString = new SqlConnection(@"Data Source=.;Initial Catalog=ma5zen;Integrated Security=True");
            CnnString.Open();

            SqlCommand cmd = (new SqlCommand("ret_3mla_by_name", CnnString));
            cmd.CommandType = CommandType.StoredProcedure;

            SqlDataReader rdr = cmd.ExecuteReader();
            if (rdr.HasRows)
            {
                rdr.Read();
            }
            rdr.Close();
            CnnString.Close();
        }

        protected void DropDownList1_SelectedIndexChanged(object sender, EventArgs e)
        {
            SqlConnection CnnString = new SqlConnection(@"Data Source=.;Initial Catalog=ma5zen;Integrated Security=True");
            CnnString.Open();

            SqlCommand cmd = (new SqlCommand("ret_3mla_by_name", CnnString));
            cmd.CommandType = CommandType.StoredProcedure;
            // The name comes from DropDownList4's selected value, whichever list raised the event.
            cmd.Parameters.Add("@name_3mla", SqlDbType.NVarChar).Value = DropDownList4.SelectedValue.ToString();

            SqlDataReader rdr = cmd.ExecuteReader();
            if (rdr.HasRows)
            {

                // Only the first returned row is read, and its second column is shown. With no
                // rows, Label2 keeps its previous visibility and text.
                rdr.Read();
                Label2.Visible = true;
                Label2.Text = (rdr[1].ToString());
            }
            rdr.Close();
            CnnString.Close();
        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            using (SqlConnection CnnString = new SqlConnection(@"Data Source=.;Initial Catalog=ma5zen;Integrated Security=True"))
            {
                
                
                SqlCommand cmd1 = new SqlCommand("add_3mla", CnnString);
                cmd1.CommandType = System.Data.CommandType.StoredProcedure;
                cmd1.Parameters.Add("@name_3mla", SqlDbType.NVarChar).Value = (TextBox9.Text);
                // Every new entry starts with a balance of 0, whatever was typed elsewhere on the
                // page.
                cmd1.Parameters.Add("@_balance_3mla", SqlDbType.Money).Value = 0;
                CnnString.Open();
                cmd1.ExecuteNonQuery();
                CnnString.Close();
            }
        }
    }
}
