// Stand-in for DevExpress.XtraReports.UI (commercial, not served here): the members
// Report/ReportHelper.cs and Report/OrderReport.cs use. A report renderer is not rebuilt: the
// preview shows nothing.
using System.Collections.Generic;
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
        public float LeftF { get; set; }
        public float TopF { get; set; }
        public SizeF SizeF { get; set; }
        public string Text { get; set; }
        public Font Font { get; set; }
        public XtraReport Report { get; set; }
    }

    public class XRLabel : XRControl
    {
    }

    /// <summary>
    /// The controls of a band; an added control belongs to the band's report.
    /// </summary>
    public class XRControlCollection : List<XRControl>
    {
        private readonly XRControl _owner;

        public XRControlCollection(XRControl owner) { _owner = owner; }

        public new void Add(XRControl control)
        {
            control.Report = _owner.Report;
            base.Add(control);
        }
    }

    public class Band : XRControl
    {
        public float HeightF { get; set; }
        public XRControlCollection Controls { get; }

        public Band() { Controls = new XRControlCollection(this); }
    }

    public class DetailBand : Band
    {
    }

    /// <summary>
    /// The bands of a report; an added band belongs to the report.
    /// </summary>
    public class BandCollection : List<Band>
    {
        private readonly XtraReport _owner;

        public BandCollection(XtraReport owner) { _owner = owner; }

        public new void Add(Band band)
        {
            band.Report = _owner;
            base.Add(band);
        }
    }

    public class XtraReport : XRControl
    {
        public ReportUnit ReportUnit { get; set; }
        public BandCollection Bands { get; }

        public XtraReport()
        {
            Report = this;
            Bands = new BandCollection(this);
        }
    }

    /// <summary>
    /// The print preview of a report. The renderer is not rebuilt, so the preview shows nothing.
    /// </summary>
    public class ReportPrintTool
    {
        public ReportPrintTool(XtraReport report) { }

        public void ShowPreviewDialog() { }
    }
}
