// Stand-in for DevExpress.XtraReports.UI (commercial, not served here): the members
// Report/ReportHelper.cs uses. A report renderer is not rebuilt.
using System.Drawing;

namespace DevExpress.XtraReports.UI
{
    public enum ReportUnit
    {
        HundredthsOfAnInch,
        TenthsOfAMillimeter
    }

    public class XRControl
    {
        public SizeF SizeF { get; set; }
        public string Text { get; set; }
        public Font Font { get; set; }
        public XtraReport Report { get; set; }
    }

    public class XtraReport : XRControl
    {
        public ReportUnit ReportUnit { get; set; }

        public XtraReport()
        {
            Report = this;
        }
    }
}
