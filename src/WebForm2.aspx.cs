/*
 * Loads CrystalReport3.rpt from the application folder and streams it to the browser as a PDF
 * named buying prosess. Passing false for the attachment flag sends it to be shown inline rather
 * than downloaded.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
namespace WebApplication1
{
    public partial class WebForm2 : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            ReportDocument rd = new ReportDocument();

            rd.Load(Server.MapPath("CrystalReport3.rpt"));

            CrystalReportViewer1.ReportSource = rd;
            rd.ExportToHttpResponse(ExportFormatType.PortableDocFormat, Response, false, "buying prosess");



        }
    }
}
