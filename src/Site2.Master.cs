/*
 * Master page with no load logic whose one handler sends the browser to buying_procces.aspx.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace WebApplication1
{
    public partial class Site2 : System.Web.UI.MasterPage
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
        protected void Buttion1(object sender, EventArgs e)
        {
            Response.Redirect("buying_procces.aspx");
        }
    }
}
