/*
 * A report class that adds nothing to its ReportDocument base.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace WebApplication1
{
    public class CrystalReport1 : ReportDocument
    {
    }
}
