// Stand-in for DevExpress.Spreadsheet (commercial, not served here): the members ObbeLia calls,
// handing the real work on to ClosedXML.
using System;
using System.IO;
using ClosedXML.Excel;

namespace DevExpress.Spreadsheet
{
    /// <summary>
    /// A workbook loaded from a file; Calculate recalculates every formula.
    /// </summary>
    public class Workbook : IDisposable
    {
        private XLWorkbook _book = new XLWorkbook();

        public WorksheetCollection Worksheets => new WorksheetCollection(_book);

        public void LoadDocument(string path)
        {
            _book.Dispose();
            using (var stream = File.OpenRead(path))
            {
                _book = new XLWorkbook(stream);
            }
        }

        public void Calculate() => _book.RecalculateAllFormulas();

        public void Dispose() => _book.Dispose();
    }

    /// <summary>
    /// The sheets of a workbook, by name (null when no sheet has that name) or by position.
    /// </summary>
    public class WorksheetCollection
    {
        private readonly XLWorkbook _book;

        internal WorksheetCollection(XLWorkbook book) { _book = book; }

        public Worksheet this[string name] => _book.TryGetWorksheet(name, out var sheet) ? new Worksheet(sheet) : null;

        public Worksheet this[int index] => new Worksheet(_book.Worksheet(index + 1));

        public int Count => _book.Worksheets.Count;
    }

    public class Worksheet
    {
        private readonly IXLWorksheet _sheet;

        internal Worksheet(IXLWorksheet sheet) { _sheet = sheet; }

        public CellCollection Cells => new CellCollection(_sheet);

        public CellRange GetUsedRange() => new CellRange(_sheet.RangeUsed()?.RowCount() ?? 0);
    }

    public class CellCollection
    {
        private readonly IXLWorksheet _sheet;

        internal CellCollection(IXLWorksheet sheet) { _sheet = sheet; }

        public Cell this[string a1Reference] => new Cell(_sheet.Cell(a1Reference));
    }

    public class CellRange
    {
        public int RowCount { get; }

        internal CellRange(int rowCount) { RowCount = rowCount; }
    }

    public class Cell
    {
        private readonly IXLCell _cell;

        internal Cell(IXLCell cell) { _cell = cell; }

        public bool HasData => _cell.HasFormula || !_cell.Value.IsBlank;

        /// <summary>
        /// The text as the cell's number format shows it.
        /// </summary>
        public string DisplayText => _cell.GetFormattedString();

        public CellValue Value => new CellValue(_cell.Value);

        public void SetValue(object value)
        {
            switch (value)
            {
                case null: _cell.Value = Blank.Value; break;
                case string text: _cell.Value = text; break;
                case bool flag: _cell.Value = flag; break;
                default: _cell.Value = Convert.ToDouble(value); break;
            }
        }
    }

    public class CellValue
    {
        private readonly XLCellValue _value;

        internal CellValue(XLCellValue value) { _value = value; }

        /// <summary>
        /// 0 for an empty or text cell.
        /// </summary>
        public double NumericValue => _value.IsNumber ? _value.GetNumber() : 0;

        /// <summary>
        /// Null unless the cell holds text.
        /// </summary>
        public string TextValue => _value.IsText ? _value.GetText() : null;
    }
}
