/*
 * Lays out every sheet as absolutely placed labels in one detail band. A running top offset is
 * threaded through Heading and Row, each of which adds its labels and returns where the next line
 * starts. Per sheet that is three heading lines, a bold header row, a row per item and a one-row
 * gap, and the band is then made as tall as the final offset.
 */
using System.Collections.Generic;
using System.Drawing;
using DevExpress.XtraReports.UI;
using ObbeLia.Model;

namespace ObbeLia.Report
{
    /// <summary>
    /// The printed estimate: per sheet its title, subtitle and summary, then a row per print row
    /// (번호, 명칭, 규격, 수량, 단위, 단가, 금액, 비고). Every text cell is shrunk to fit its width.
    /// </summary>
    public class OrderReport : XtraReport
    {
        private const float RowHeight = 20;
        private static readonly string[] Headers = { "번호", "명칭", "규격", "수량", "단위", "단가", "금액", "비고" };
        /// <summary>
        /// Widths pair with Headers by index and add up to 710, the width Heading gives a full-line
        /// cell. Row reads Widths[i] for each text, so a row takes at most eight texts.
        /// </summary>
        private static readonly float[] Widths = { 50, 150, 130, 60, 40, 90, 110, 80 };

        private readonly DetailBand _detail = new DetailBand();

        public OrderReport(List<OrderInfo> infos)
        {
            Bands.Add(_detail);
            var top = 0f;
            foreach (var info in infos)
            {
                top = Heading(top, info.TitleText, 14, FontStyle.Bold);
                top = Heading(top, info.SubTitleText, 10, FontStyle.Regular);
                top = Heading(top, info.SummaryText, 9, FontStyle.Regular);
                top = Row(top, Headers, FontStyle.Bold);
                foreach (var item in info.Items)
                {
                    // A missing quantity prints as an empty cell; otherwise IsFloatQty picks two
                    // decimals or none, so 3.25 shows as 3.25 or as 3.
                    var qty = item.Qty.HasValue ? item.Qty.Value.ToString(info.IsFloatQty ? "N2" : "N0") : string.Empty;
                    top = Row(top, new[] { item.Num, item.Name, item.Standard, qty, item.Unit, item.Price?.ToString("N0"), item.Amount?.ToString("N0"), item.Note }, FontStyle.Regular);
                }
                top += RowHeight;
            }
            // The labels sit at absolute offsets, so the band must be at least as tall as the last
            // offset to hold them all.
            _detail.HeightF = top;
        }

        private float Heading(float top, string text, float size, FontStyle style)
        {
            Cell(0, top, 710, text, size, style);
            // The advance grows with the font size while the label stays 20 high, so a 14-point
            // title moves the next line down 34 and a 9-point summary moves it 29.
            return top + RowHeight + size;
        }

        private float Row(float top, string[] texts, FontStyle style)
        {
            var left = 0f;
            for (var i = 0; i < texts.Length; i++)
            {
                Cell(left, top, Widths[i], texts[i], 8, style);
                left += Widths[i];
            }
            return top + RowHeight;
        }

        private void Cell(float left, float top, float width, string text, float size, FontStyle style)
        {
            var label = new XRLabel { LeftF = left, TopF = top, SizeF = new SizeF(width, RowHeight), Text = text ?? string.Empty, Font = new Font("Malgun Gothic", size, style) };
            _detail.Controls.Add(label);
            ReportHelper.AutoscaleControlText(label);
        }
    }
}
