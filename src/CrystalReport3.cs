/*
 * Another report class with no members beyond its ReportDocument base.
 */
using CrystalDecisions.CrystalReports.Engine;

namespace WebApplication1
{
    public class CrystalReport3 : ReportDocument
    {
    }
}
