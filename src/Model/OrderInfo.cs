/*
 * Collects the header texts, a float-quantity flag and the PrintItem rows for one printout; Items
 * starts as an empty list, not null.
 */
using System.Collections.Generic;

namespace ObbeLia.Model
{
    public class OrderInfo
    {
        public string TitleText { get; set; }
        public string SubTitleText { get; set; }
        public string SummaryText { get; set; }
        public bool IsFloatQty { get; set; }
        public List<PrintItem> Items { get; set; }

        public OrderInfo()
        {
            Items = new List<PrintItem>();
        }
    }
}
