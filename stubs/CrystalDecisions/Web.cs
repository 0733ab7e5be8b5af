// Stand-in for the Crystal Reports runtime (CrystalDecisions.Web): a viewer control that holds its
// report source and renders nothing (the report renderer is not rebuilt).
using System.Web.UI.WebControls;

namespace CrystalDecisions.Web
{
    public class CrystalReportViewer : WebControl
    {
        public object ReportSource { get; set; }
    }
}
