namespace WebApplication1
{
    public partial class WebForm2
    {
        protected global::System.Web.UI.WebControls.Button Button1;
        protected global::CrystalDecisions.Web.CrystalReportViewer CrystalReportViewer1;
    }
}
