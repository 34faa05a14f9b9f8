using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Spreadsheet;
using ObbeLia.Model;

namespace ObbeLia.Service
{
    /// <summary>
    /// Reads the reference tables that the Logic classes share: the quantity sheets (reference
    /// capacities in row 3 from column C, a line's catalogue code in column B of its row) and the
    /// price tables (명칭, 규격, 단위, 양정 and the reference capacities from column E in row 2,
    /// one line per row from row 3).
    /// </summary>
    internal static class 수량표
    {
        private static readonly string[] CapacityColumns = { "C", "D", "E", "F", "G" };
        private static readonly string[] PriceColumns = { "E", "F", "G", "H", "I" };

        /// <summary>
        /// Calls fix with the index of the reference capacity that 시설용량 equals, or of the
        /// nearest one when it lies outside them, and mid with the indexes of the two around it.
        /// Given low, a 시설용량 below the smallest goes to low with the two smallest instead.
        /// </summary>
        public static void Pick(IList<double> capacities, double 시설용량, Action<int> fix, Action<int, int> mid, Action<int, int> low = null)
        {
            var k = capacities.ToList().FindIndex(n => 시설용량 <= n);
            if (low != null && 시설용량 < capacities[0])
                low(0, 1);
            else if (k < 0)
                fix(capacities.Count - 1);
            else if (k == 0 || capacities[k] == 시설용량)
                fix(k);
            else
                mid(k - 1, k);
        }

        /// <summary>
        /// Calls fix with the capacity column of a quantity sheet, or mid (or low) with the two
        /// columns and their capacities, as Pick chooses.
        /// </summary>
        public static void Pick(Worksheet sheet, double 시설용량, Action<string> fix, Action<string, string, double, double> mid, Action<string, string, double, double> low = null)
        {
            var columns = CapacityColumns.Where(c => sheet.Cells[c + "3"].HasData).ToArray();
            var capacities = columns.Select(c => sheet.Cells[c + "3"].Value.NumericValue).ToArray();
            Pick(capacities, 시설용량, k => fix(columns[k]), (s, e) => mid(columns[s], columns[e], capacities[s], capacities[e]),
                low == null ? null : (Action<int, int>)((s, e) => low(columns[s], columns[e], capacities[s], capacities[e])));
        }

        /// <summary>
        /// One catalogue line per row, by the code in column B; the caller's helper fills the
        /// quantities.
        /// </summary>
        public static List<OrderItem> Lines(Worksheet sheet, IQtyDbService qty, double 제비율, double 노무비할증, IEnumerable<int> rows)
        {
            return rows.Select(i => sheet.Cells[$"B{i}"].DisplayText.Trim())
                .Select(code => new OrderItem { Item = qty.Items.FirstOrDefault(n => n.Code == code), 제비율 = 제비율, 노무비할증 = 노무비할증 })
                .ToList();
        }

        /// <summary>
        /// A percentage line: percent of the amount basis.
        /// </summary>
        public static OrderItem Percent(string name, double percent, double basis)
        {
            return new OrderItem { Name = name, Unit = "%", Qty = percent, Price = basis, Amount = basis * percent / 100 };
        }

        /// <summary>
        /// One lump-sum line per row of a price table, priced by capacity with byCapacity
        /// (시설용량, min, max, price at min, price at max). A row with a head in column D holds the
        /// prices at that head and the row below them at its own head; the line is priced between
        /// the two with byHead (양정, min, max, price at min, price at max).
        /// </summary>
        public static List<OrderItem> Priced(Worksheet sheet, double 시설용량, double 양정, Func<double, double, double, double, double, double> byCapacity, Func<double, double, double, double, double, double> byHead)
        {
            var columns = PriceColumns.Where(c => sheet.Cells[c + "2"].HasData).ToArray();
            var capacities = columns.Select(c => sheet.Cells[c + "2"].Value.NumericValue).ToArray();
            Func<int, double> price = row =>
            {
                var result = 0d;
                Pick(capacities, 시설용량, k => result = sheet.Cells[columns[k] + row].Value.NumericValue,
                    (s, e) => result = byCapacity(시설용량, capacities[s], capacities[e], sheet.Cells[columns[s] + row].Value.NumericValue, sheet.Cells[columns[e] + row].Value.NumericValue));
                return result;
            };

            var list = new List<OrderItem>();
            for (var i = 3; sheet.Cells[$"A{i}"].HasData; i++)
            {
                var line = new OrderItem { Name = sheet.Cells[$"A{i}"].DisplayText, Standard = sheet.Cells[$"B{i}"].DisplayText, Unit = sheet.Cells[$"C{i}"].DisplayText, Qty = 1 };
                var amount = price(i);
                if (sheet.Cells[$"D{i}"].HasData)
                {
                    amount = byHead(양정, sheet.Cells[$"D{i}"].Value.NumericValue, sheet.Cells[$"D{i + 1}"].Value.NumericValue, amount, price(i + 1));
                    i++;
                }
                line.Price = line.Amount = amount;
                list.Add(line);
            }
            return list;
        }
    }
}
