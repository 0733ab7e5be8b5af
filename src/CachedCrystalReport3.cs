using System;
using System.ComponentModel;
using System.Drawing;
using CrystalDecisions.ReportSource;
using CrystalDecisions.Shared;

namespace WebApplication1
{
    /// <summary>
    /// Represents a cached version of a Crystal report.
    /// </summary>
    [ToolboxBitmap(typeof(ExportOptions), "report.bmp")]
    public class CachedCrystalReport3 : Component, ICachedReport
    {
       /// <summary>
       /// Default constructor (required by framework for any derived/wrapper class)
       /// </summary>
        public CachedCrystalReport3()
        {
        }

        /// <summary>
        /// Whether report caching is enabled.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsCacheable
        {
            // Always true; the setter discards any value, so designer or code assignments never
            // turn caching off.
            get { return true; }
            set {}
        }

        /// <summary>
        /// Whether caching of logon info is enabled.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool ShareDBLogonInfo
        {
            // Always false; assignments are discarded, so this report never opts in to sharing
            // database logon info.
            get { return false; }
            set { }
        }

        /// <summary>
        /// Return the suggested cache timeout value for ReportSource Cache Refreshing logic.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual TimeSpan CacheTimeOut
        {
            // Every report using the shared constant gets the same timeout, and the setter ignores
            // assigned values.
            get { return CachedReportConstants.DEFAULT_TIMEOUT; }
            set { }
        }

        /// <summary>
        /// Create a new instance of the report to be cached if one has not already been cached
        /// or refresh the one that is already cached.
        /// </summary>
        public virtual CrystalDecisions.CrystalReports.Engine.ReportDocument CreateReport()
        {
            CrystalReport3 rpt = new CrystalReport3();
            // Gives the new report this component's Site so both sit in the same container; Site
            // is null when the component is not sited.
            rpt.Site = Site;
            return rpt;
        }

        /// <summary>
        /// Return a unique string that will identify instances of this report document for caching.
        /// </summary>
        public virtual string GetCustomizedCacheKey(RequestContext request)
        {
            // Always null, so no per-request key is supplied and the request argument is never
            // read.
            string key = null;
            return key;
        }
    }
}
