/*
 * Checks pages that answer with something other than a form: a report button returning a PDF, a
 * master-page button redirecting to the purchases page, and cached report wrappers that build
 * reports sited in the same container.
 */
using System.ComponentModel;
using System.Text;
using CrystalDecisions.ReportSource;
using WebApplication1;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public class ReportTests
    {
        [Fact]
        public void ReportButtonAnswersWithPdf()
        {
            Browser page = new Browser().Open("WebForm2.aspx").Click("Button1");
            Assert.Equal("application/pdf", page.Response.Content.Headers.ContentType.MediaType);
            Assert.StartsWith("%PDF-", Encoding.ASCII.GetString(page.Body));
        }

        [Fact]
        public void Site2ButtonGoesToPurchases()
        {
            Browser page = new Browser().Open("test.aspx").Click("ctl00_Button1");
            Assert.Equal("/buying_procces.aspx", page.Response.Headers.Location.OriginalString);
        }

        [Fact]
        public void CachedReportsCreateSitedReports()
        {
            Container container = new Container();
            ICachedReport cached1 = new CachedCrystalReport1(), cached3 = new CachedCrystalReport3();
            container.Add((IComponent)cached1);
            container.Add((IComponent)cached3);
            Assert.IsType<CrystalReport1>(cached1.CreateReport());
            Assert.IsType<CrystalReport3>(cached3.CreateReport());
            // Each created report takes its cached wrapper's site, which the wrapper only has
            // after being added to the container.
            Assert.Same(((IComponent)cached3).Site, cached3.CreateReport().Site);
            Assert.Same(((IComponent)cached1).Site, cached1.CreateReport().Site);
        }
    }
}
