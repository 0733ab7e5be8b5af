/*
 * Master page shared by the site's pages. On every request, postbacks included, it reads the
 * _admin table and shows a value from it in Label1. Its four button handlers each redirect to a
 * fixed page.
 */
using System;
using System.Linq;

using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Data.SqlClient;


namespace WebApplication1
{
    public partial class Site1 : System.Web.UI.MasterPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            SqlConnection CnnString = new SqlConnection(@"Data Source=.;Initial Catalog=ma5zen;Integrated Security=True");
            using (SqlCommand cmd = new SqlCommand(" SELECT *  from _admin", CnnString))
            {
                CnnString.Open();
                SqlDataReader rdr = cmd.ExecuteReader();

                if (rdr.HasRows)
                {

                    while (rdr.Read())
                    {
                       // Each row read overwrites Label1, so the fifth column of the last row
                       // wins. With no rows, Label1 keeps its markup text; the same column seeds
                       // admin_balance in selling_process.
                       Label1.Text = (rdr[4].ToString());
                    }
                }
                CnnString.Close();


              }
        }

        /// <summary>
        /// Response.Redirect with one argument ends the current request after sending the browser
        /// to the target page, so code placed after it would not run.
        /// </summary>
        protected void Buttion1(object sender, EventArgs e)
        {
            Response.Redirect("WebForm1.aspx");
        }
        protected void Buttion3(object sender, EventArgs e)
        {
            Response.Redirect("buying_procces.aspx");
        }
        protected void Buttion4(object sender, EventArgs e)
        {
            Response.Redirect("Custmer.aspx");
        }
        protected void Buttion5(object sender, EventArgs e)
        {
            Response.Redirect("selling_process.aspx");
        }

      
    }
}
