/*
 * Lists the rows of the _3mla table in DropDownList4 on the first request. When a selection
 * handler fires, it looks the chosen name up through the ret_3mla_by_name stored procedure and
 * shows the second column of the first returned row in Label2. Each handler opens its own
 * connection to the local ma5zen database and closes it before returning.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
namespace WebApplication1
{
    public partial class Currency : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                // The empty first entry means no real currency starts out selected. Items are
                // added only on the first request because view state restores them on postbacks.
                DropDownList4.Items.Add("");
                using (SqlCommand com = new SqlCommand("select * from _3mla ", new SqlConnection("Data Source=.;Initial Catalog=ma5zen;Integrated Security=True")))
                {
                    com.Connection.Open();
                    using (IDataReader reader = com.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            // Column 0 of each _3mla row becomes both the item's text and its
                            // value, which the lookup handler sends as @name_3mla.
                            DropDownList4.Items.Add(reader[0].ToString());
                           
                        }

                    }
                    com.Connection.Close();
                }
            }
        }

        protected void DropDownList2_SelectedIndexChanged(object sender, EventArgs e)
        {
            SqlConnection con2 = new SqlConnection("Data Source=.;Initial Catalog=ma5zen;Integrated Security=True");
            con2.Open();
            SqlCommand cmd = new SqlCommand("ret_3mla_by_name", con2);
            cmd.CommandType = CommandType.StoredProcedure;
            SqlDataReader dr = cmd.ExecuteReader();
            if (dr.HasRows)
            {
                dr.Read();

            }
            dr.Close();
            con2.Close();
        }

        protected void DropDownList1_SelectedIndexChanged(object sender, EventArgs e)
        {
            SqlConnection con2 = new SqlConnection("Data Source=.;Initial Catalog=ma5zen;Integrated Security=True");
            con2.Open();
            SqlCommand cmd = new SqlCommand("ret_3mla_by_name", con2);
            cmd.CommandType = CommandType.StoredProcedure;
            // The name comes from DropDownList4, not from the sender; choosing the blank entry
            // sends an empty string.
            cmd.Parameters.Add("@name_3mla", SqlDbType.NVarChar).Value = DropDownList4.SelectedValue.ToString();
            SqlDataReader dr = cmd.ExecuteReader();
            if (dr.HasRows)
            {
                // Only the first matching row is read; when nothing matches, Label2 keeps its
                // earlier visibility and text.
                dr.Read();
                Label2.Visible = true;
                Label2.Text = dr[1].ToString();

            }
            dr.Close();
            con2.Close();
        }
    }
}
