/*
 * Pairs a name with a DevExpress Spreadsheet Workbook object.
 */
using DevExpress.Spreadsheet;

namespace ObbeLia.Model
{
    public class WorkbookInfo
    {
        public string Name { get; set; }
        public Workbook Workbook { get; set; }
    }
}
