/*
 * Reads the first worksheet of a workbook supplied by the database service and turns qualifying
 * rows into ItemPrice entries collected in Items. The constructor resolves the database service,
 * and Load must then be called to fill the list. The list is never cleared, so a later Load call
 * appends to it, and rows matching an entry already there by name and standard are skipped. Load
 * disposes the workbook once every row has been read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CommonServiceLocator;
using DevExpress.Spreadsheet;
using ObbeLia.Model;

// ReSharper disable InconsistentNaming

namespace ObbeLia.Service
{
    public class QtyDbService : IQtyDbService
    {
        /// <summary>
        /// Resolved once in the constructor through the service locator, so the locator must be
        /// configured before this class is constructed.
        /// </summary>
        private IDbService _dbService;
        private readonly List<ItemPrice> _items;
        /// <summary>
        /// Returns the backing list itself rather than a copy, so callers see entries as Load adds
        /// them.
        /// </summary>
        public List<ItemPrice> Items => _items;

        public QtyDbService()
        {
            _dbService = ServiceLocator.Current.GetInstance<IDbService>();
            _items = new List<ItemPrice>();
        }

        public void Load()
        {
            var workbook = _dbService.토목.단가및비율.x단위내역;
            var sheet = workbook.Worksheets[0];
            var rowCount = sheet.GetUsedRange().RowCount;
            // Cell addresses are A1-style, so i is the sheet row number itself, e.g. i = 5 reads
            // R5, A5 to L5, up to and including the last used row.
            for (var i = 1; i <= rowCount; i++)
            {
                var R열 = $"R{i}";
                var A열 = $"A{i}";
                var B열 = $"B{i}";
                var C열 = $"C{i}";
                var D열 = $"D{i}";
                var E열 = $"E{i}";
                var F열 = $"F{i}";
                var G열 = $"G{i}";
                var H열 = $"H{i}";
                var I열 = $"I{i}";
                var J열 = $"J{i}";
                var K열 = $"K{i}";
                var L열 = $"L{i}";

                // Text columns fall back to an empty string and numeric columns fall back to 0
                // when a cell has no data, so a blank E cell yields a material unit price of 0.
                var 코드 = sheet.Cells[R열].HasData ? sheet.Cells[R열].DisplayText.Trim() : string.Empty;
                var 명칭 = sheet.Cells[A열].HasData ? sheet.Cells[A열].DisplayText.Trim() : string.Empty;
                var 규격 = sheet.Cells[B열].HasData ? sheet.Cells[B열].DisplayText.Trim() : string.Empty;
                var 수량 = sheet.Cells[C열].HasData ? sheet.Cells[C열].DisplayText.Trim() : string.Empty;
                var 단위 = sheet.Cells[D열].HasData ? sheet.Cells[D열].DisplayText.Trim() : string.Empty;
                var 재료비단가 = sheet.Cells[E열].HasData ? sheet.Cells[E열].Value.NumericValue : 0;
                var 재료비금액 = sheet.Cells[F열].HasData ? sheet.Cells[F열].Value.NumericValue : 0;
                var 노무비단가 = sheet.Cells[G열].HasData ? sheet.Cells[G열].Value.NumericValue : 0;
                var 노무비금액 = sheet.Cells[H열].HasData ? sheet.Cells[H열].Value.NumericValue : 0;
                var 경비단가 = sheet.Cells[I열].HasData ? sheet.Cells[I열].Value.NumericValue : 0;
                var 경비금액 = sheet.Cells[J열].HasData ? sheet.Cells[J열].Value.NumericValue : 0;
                var 합계단가 = sheet.Cells[K열].HasData ? sheet.Cells[K열].Value.NumericValue : 0;
                var 합계금액 = sheet.Cells[L열].HasData ? sheet.Cells[L열].Value.NumericValue : 0;

                // A row is kept only with non-empty R and A text and a C column showing exactly
                // "1"; a cell displaying "2" or "1.0" is skipped.
                if (!string.IsNullOrEmpty(코드) && !string.IsNullOrEmpty(명칭) && 수량 == "1")
                {
                    // The first row with a given name and standard wins, including entries added
                    // by earlier Load calls.
                    if (_items.Any(n => n.Name == 명칭 && n.Standard == 규격)) continue;
                    _items.Add(new ItemPrice
                    {
                        Code = 코드,
                        Name = 명칭,
                        Standard = 규격,
                        Qty = Convert.ToInt32(수량),
                        Unit = 단위,
                        MaterialUnitPrice = 재료비단가,
                        MaterialAmount = 재료비금액,
                        LaborUnitPrice = 노무비단가,
                        LaborAmount = 노무비금액,
                        OutgoUnitPrice = 경비단가,
                        OutgoAmount = 경비금액,
                        TotalUnitPrice = 합계단가,
                        TotalAmount = 합계금액
                    });
                }
            }

            // Not reached if an exception escapes the loop, so the workbook is then left
            // undisposed.
            workbook.Dispose();
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }
    }
}
