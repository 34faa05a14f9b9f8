using System;
using System.Drawing;
using DevExpress.XtraReports.UI;

namespace ObbeLia.Report
{
  public static class ReportHelper
  {
    public static void AutoscaleControlText(XRControl control)
    {
      float maxWidth = control.SizeF.Width;
      Font shrunk = null;
      while (control.Font.Size > 0.1F && MeasureTextWidthPixels(((XtraReport)control.Report.Report).ReportUnit, control.Text, control.Font) > maxWidth)
      {
        // Each pass shrinks the font by 0.1 point and remeasures until the text fits the control
        // width, or until the next step would leave no size. The font of the pass before, made
        // here, is disposed; the control's own first font is left alone.
        var font = new Font(control.Font.FontFamily, control.Font.Size - 0.1F, control.Font.Style);
        control.Font = font;
        shrunk?.Dispose();
        shrunk = font;
      }
    }


    private static float MeasureTextWidthPixels(ReportUnit unit, string text, Font font)
    {
      // A screen graphics context serves only for measuring.
      Graphics g = Graphics.FromHwnd(IntPtr.Zero);

      int scale;    // scale value to adapt the displayed length according to the report unit
      if (unit == ReportUnit.HundredthsOfAnInch)
      {
        g.PageUnit = GraphicsUnit.Inch;
        scale = 100;
      }
      else
      {
        g.PageUnit = GraphicsUnit.Millimeter;
        scale = 10;
      }

      SizeF sz = g.MeasureString(text, font);
      g.Dispose();

      // Graphics measures in inches or millimetres; multiplying by 100 or 10 gives the report
      // unit, e.g. 1.5 inches becomes 150.
      return sz.Width * scale;
    }
  }
}
