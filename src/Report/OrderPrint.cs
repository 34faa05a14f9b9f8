using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraReports.UI;
using ObbeLia.Model;

namespace ObbeLia.Report
{
    /// <summary>
    /// Prints a screen's sheets at the depth its level buttons show.
    /// </summary>
    public static class OrderPrint
    {
        /// <summary>
        /// One OrderInfo per sheet: its title (its ViewName where it has none), the screen's name,
        /// its summary numbered by its place on the screen, and its print rows whose Level is
        /// below level.
        /// </summary>
        public static List<OrderInfo> Infos(IEnumerable<IOrder> orders, string screen, int level, bool isFloatQty)
        {
            return orders.Select((order, i) => new OrderInfo
            {
                TitleText = order.GetType().GetProperty("Title")?.GetValue(order) as string ?? order.ViewName,
                SubTitleText = screen,
                SummaryText = order.SummaryText(i + 1),
                IsFloatQty = isFloatQty,
                Items = order.PrintItems.Where(n => n.Level < level).ToList()
            }).ToList();
        }

        /// <summary>
        /// Opens the sheets' report in the print preview.
        /// </summary>
        public static void Show(IEnumerable<IOrder> orders, string screen, int level, bool isFloatQty)
        {
            new ReportPrintTool(new OrderReport(Infos(orders, screen, level, isFloatQty))).ShowPreviewDialog();
        }
    }
}
