namespace WebApplication1
{
    public partial class Currency
    {
        protected global::System.Web.UI.WebControls.Label Label4;
        protected global::System.Web.UI.WebControls.DropDownList DropDownList4;
        protected global::System.Web.UI.WebControls.Label Label2;
    }
}
