// Stand-in for the Crystal Reports runtime (CrystalDecisions.Shared): the types the site names.
namespace CrystalDecisions.Shared
{
    public class ExportOptions
    {
    }

    public enum ExportFormatType
    {
        PortableDocFormat
    }

    public class RequestContext
    {
    }
}
