/*
 * Builds the cost lines of a 배수지 from spreadsheet workbooks held by db. 토공비율 writes two rock
 * ratios and a 방수종류 into the 수량집계 sheet and then recalculates that workbook. 토공, 구조물토공 and 구조물공
 * each let 수량표.Lines create one OrderItem per sheet row. They then hand 수량표.Pick a reader for a
 * single column and a reader for two columns, which interpolates by 시설용량 through MidCalc, and both
 * readers fill each item's Qty in place. 건축, 기계 and 계측 price the first sheet of their own
 * workbooks through 수량표.Priced, with ByCapacity as the interpolation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Spreadsheet;
using ObbeLia.Model;

namespace ObbeLia.Service
{
    /// <summary>
    /// Holds no state beyond the three services, and every method reads live workbook cells, so
    /// results follow whatever the workbooks hold at the time of the call.
    /// </summary>
    public class Logic배수지
    {
        /// <summary>
        /// Supplies the 토목, 건축, 기계 and 계측제어 workbooks. It must be set before any method runs,
        /// because none checks it for null.
        /// </summary>
        public IDbService db { get; set; }
        /// <summary>
        /// Passed unchanged into 수량표.Lines for each earthwork and structure list.
        /// </summary>
        public IQtyDbService qty { get; set; }
        /// <summary>
        /// Supplies 제비율 to 수량표.Lines and the 배수지 percentages for the 구체배관공 and 기타공 lines.
        /// </summary>
        public IRateDbService rate { get; set; }

        public void 토공비율(double 풍화암, double 연암, string 방수종류)
        {
            // Percent inputs are stored as fractions: a 풍화암 of 30 is written to T6 as 0.3.
            db.토목.배수지.x배수지.Worksheets["수량집계"].Cells["T6"].SetValue(풍화암 / 100);
            db.토목.배수지.x배수지.Worksheets["수량집계"].Cells["T7"].SetValue(연암 / 100);
            db.토목.배수지.x배수지.Worksheets["수량집계"].Cells["T8"].SetValue(방수종류);
            // Recalculates the whole workbook so that any formula using T6 to T8 is up to date
            // before the next cell read.
            db.토목.배수지.x배수지.Calculate();
        }

        /// <summary>
        /// Fills items by linear interpolation between column s, taken as the value at min, and
        /// column e, taken as the value at max, row by row. The row block must match the one 구조물토공
        /// gave 수량표.Lines. Items needs at least eight entries for rows 36 to 43, or seven for rows
        /// 26 to 32 when 가시설사면 is "없음"; fewer throws ArgumentOutOfRangeException.
        /// </summary>
        private void 구조물토공_mid(Worksheet sheet, double 시설용량, double min, double max, string s, string e, string 가시설사면, List<OrderItem> items)
        {
            // Any value other than exactly "없음", including null, selects the eight-row block.
            if (가시설사면 != "없음")
            {
                items[0].Qty = MidCalc(min, 시설용량, max, sheet.Cells[$"{s}36"].Value.NumericValue, sheet.Cells[$"{e}36"].Value.NumericValue);
                items[1].Qty = MidCalc(min, 시설용량, max, sheet.Cells[$"{s}37"].Value.NumericValue, sheet.Cells[$"{e}37"].Value.NumericValue);
                items[2].Qty = MidCalc(min, 시설용량, max, sheet.Cells[$"{s}38"].Value.NumericValue, sheet.Cells[$"{e}38"].Value.NumericValue);
                items[3].Qty = MidCalc(min, 시설용량, max, sheet.Cells[$"{s}39"].Value.NumericValue, sheet.Cells[$"{e}39"].Value.NumericValue);
                items[4].Qty = MidCalc(min, 시설용량, max, sheet.Cells[$"{s}40"].Value.NumericValue, sheet.Cells[$"{e}40"].Value.NumericValue);
                items[5].Qty = MidCalc(min, 시설용량, max, sheet.Cells[$"{s}41"].Value.NumericValue, sheet.Cells[$"{e}41"].Value.NumericValue);
                items[6].Qty = MidCalc(min, 시설용량, max, sheet.Cells[$"{s}42"].Value.NumericValue, sheet.Cells[$"{e}42"].Value.NumericValue);
                items[7].Qty = MidCalc(min, 시설용량, max, sheet.Cells[$"{s}43"].Value.NumericValue, sheet.Cells[$"{e}43"].Value.NumericValue);
            }
            else
            {
                items[0].Qty = MidCalc(min, 시설용량, max, sheet.Cells[$"{s}26"].Value.NumericValue, sheet.Cells[$"{e}26"].Value.NumericValue);
                items[1].Qty = MidCalc(min, 시설용량, max, sheet.Cells[$"{s}27"].Value.NumericValue, sheet.Cells[$"{e}27"].Value.NumericValue);
                items[2].Qty = MidCalc(min, 시설용량, max, sheet.Cells[$"{s}28"].Value.NumericValue, sheet.Cells[$"{e}28"].Value.NumericValue);
                items[3].Qty = MidCalc(min, 시설용량, max, sheet.Cells[$"{s}29"].Value.NumericValue, sheet.Cells[$"{e}29"].Value.NumericValue);
                items[4].Qty = MidCalc(min, 시설용량, max, sheet.Cells[$"{s}30"].Value.NumericValue, sheet.Cells[$"{e}30"].Value.NumericValue);
                items[5].Qty = MidCalc(min, 시설용량, max, sheet.Cells[$"{s}31"].Value.NumericValue, sheet.Cells[$"{e}31"].Value.NumericValue);
                items[6].Qty = MidCalc(min, 시설용량, max, sheet.Cells[$"{s}32"].Value.NumericValue, sheet.Cells[$"{e}32"].Value.NumericValue);
            }

        }

        /// <summary>
        /// Uses the same row choice as 구조물토공_mid but copies column s as it stands, with no
        /// interpolation.
        /// </summary>
        private void 구조물토공_fix(Worksheet sheet, string s, string 가시설사면, List<OrderItem> items)
        {
            if (가시설사면 != "없음")
            {
                items[0].Qty = (sheet.Cells[$"{s}36"].Value.NumericValue);
                items[1].Qty = (sheet.Cells[$"{s}37"].Value.NumericValue);
                items[2].Qty = (sheet.Cells[$"{s}38"].Value.NumericValue);
                items[3].Qty = (sheet.Cells[$"{s}39"].Value.NumericValue);
                items[4].Qty = (sheet.Cells[$"{s}40"].Value.NumericValue);
                items[5].Qty = (sheet.Cells[$"{s}41"].Value.NumericValue);
                items[6].Qty = (sheet.Cells[$"{s}42"].Value.NumericValue);
                items[7].Qty = (sheet.Cells[$"{s}43"].Value.NumericValue);
            }
            else
            {
                items[0].Qty = (sheet.Cells[$"{s}26"].Value.NumericValue);
                items[1].Qty = (sheet.Cells[$"{s}27"].Value.NumericValue);
                items[2].Qty = (sheet.Cells[$"{s}28"].Value.NumericValue);
                items[3].Qty = (sheet.Cells[$"{s}29"].Value.NumericValue);
                items[4].Qty = (sheet.Cells[$"{s}30"].Value.NumericValue);
                items[5].Qty = (sheet.Cells[$"{s}31"].Value.NumericValue);
                items[6].Qty = (sheet.Cells[$"{s}32"].Value.NumericValue);
            }
        }

        /// <summary>
        /// Rows 47 to 59, optionally 60 and 61, then 62 to 64 go to consecutive items through the
        /// counter c. Without 말뚝기초, row 62 lands in items[13] and the list needs 16 entries; with
        /// it, row 62 lands in items[15] and the list needs 18. This matches the Where filter in
        /// 구조물공.
        /// </summary>
        private void 구조물공_mid(Worksheet sheet, double 시설용량, double min, double max, string s, string e, bool 말뚝기초, List<OrderItem> items)
        {
            int c = 0;
            items[c++].Qty = MidCalc(min, 시설용량, max, sheet.Cells[$"{s}47"].Value.NumericValue, sheet.Cells[$"{e}47"].Value.NumericValue);
            items[c++].Qty = MidCalc(min, 시설용량, max, sheet.Cells[$"{s}48"].Value.NumericValue, sheet.Cells[$"{e}48"].Value.NumericValue);
            items[c++].Qty = MidCalc(min, 시설용량, max, sheet.Cells[$"{s}49"].Value.NumericValue, sheet.Cells[$"{e}49"].Value.NumericValue);
            items[c++].Qty = MidCalc(min, 시설용량, max, sheet.Cells[$"{s}50"].Value.NumericValue, sheet.Cells[$"{e}50"].Value.NumericValue);
            items[c++].Qty = MidCalc(min, 시설용량, max, sheet.Cells[$"{s}51"].Value.NumericValue, sheet.Cells[$"{e}51"].Value.NumericValue);
            items[c++].Qty = MidCalc(min, 시설용량, max, sheet.Cells[$"{s}52"].Value.NumericValue, sheet.Cells[$"{e}52"].Value.NumericValue);
            items[c++].Qty = MidCalc(min, 시설용량, max, sheet.Cells[$"{s}53"].Value.NumericValue, sheet.Cells[$"{e}53"].Value.NumericValue);
            items[c++].Qty = MidCalc(min, 시설용량, max, sheet.Cells[$"{s}54"].Value.NumericValue, sheet.Cells[$"{e}54"].Value.NumericValue);
            items[c++].Qty = MidCalc(min, 시설용량, max, sheet.Cells[$"{s}55"].Value.NumericValue, sheet.Cells[$"{e}55"].Value.NumericValue);
            items[c++].Qty = MidCalc(min, 시설용량, max, sheet.Cells[$"{s}56"].Value.NumericValue, sheet.Cells[$"{e}56"].Value.NumericValue);
            items[c++].Qty = MidCalc(min, 시설용량, max, sheet.Cells[$"{s}57"].Value.NumericValue, sheet.Cells[$"{e}57"].Value.NumericValue);
            items[c++].Qty = MidCalc(min, 시설용량, max, sheet.Cells[$"{s}58"].Value.NumericValue, sheet.Cells[$"{e}58"].Value.NumericValue);
            items[c++].Qty = MidCalc(min, 시설용량, max, sheet.Cells[$"{s}59"].Value.NumericValue, sheet.Cells[$"{e}59"].Value.NumericValue);

            // Skipping these two rows without advancing c keeps the later rows aligned with items
            // built from the filtered range.
            if (말뚝기초)
            {
                items[c++].Qty = MidCalc(min, 시설용량, max, sheet.Cells[$"{s}60"].Value.NumericValue, sheet.Cells[$"{e}60"].Value.NumericValue);
                items[c++].Qty = MidCalc(min, 시설용량, max, sheet.Cells[$"{s}61"].Value.NumericValue, sheet.Cells[$"{e}61"].Value.NumericValue);
            }

            items[c++].Qty = MidCalc(min, 시설용량, max, sheet.Cells[$"{s}62"].Value.NumericValue, sheet.Cells[$"{e}62"].Value.NumericValue);
            items[c++].Qty = MidCalc(min, 시설용량, max, sheet.Cells[$"{s}63"].Value.NumericValue, sheet.Cells[$"{e}63"].Value.NumericValue);
            items[c++].Qty = MidCalc(min, 시설용량, max, sheet.Cells[$"{s}64"].Value.NumericValue, sheet.Cells[$"{e}64"].Value.NumericValue);
            

        }

        /// <summary>
        /// Counterpart of 구조물공_mid for a single column, with the same counter alignment and the
        /// same list sizes of 16 or 18.
        /// </summary>
        private void 구조물공_fix(Worksheet sheet, string s, bool 말뚝기초, List<OrderItem> items)
        {
            int c = 0;
            items[c++].Qty = sheet.Cells[$"{s}47"].Value.NumericValue;
            items[c++].Qty = sheet.Cells[$"{s}48"].Value.NumericValue;
            items[c++].Qty = sheet.Cells[$"{s}49"].Value.NumericValue;
            items[c++].Qty = sheet.Cells[$"{s}50"].Value.NumericValue;
            items[c++].Qty = sheet.Cells[$"{s}51"].Value.NumericValue;
            items[c++].Qty = sheet.Cells[$"{s}52"].Value.NumericValue;
            items[c++].Qty = sheet.Cells[$"{s}53"].Value.NumericValue;
            items[c++].Qty = sheet.Cells[$"{s}54"].Value.NumericValue;
            items[c++].Qty = sheet.Cells[$"{s}55"].Value.NumericValue;
            items[c++].Qty = sheet.Cells[$"{s}56"].Value.NumericValue;
            items[c++].Qty = sheet.Cells[$"{s}57"].Value.NumericValue;
            items[c++].Qty = sheet.Cells[$"{s}58"].Value.NumericValue;
            items[c++].Qty = sheet.Cells[$"{s}59"].Value.NumericValue;

            if (말뚝기초)
            {
                items[c++].Qty = (sheet.Cells[$"{s}60"].Value.NumericValue);
                items[c++].Qty = (sheet.Cells[$"{s}61"].Value.NumericValue);
            }
            
            items[c++].Qty = (sheet.Cells[$"{s}62"].Value.NumericValue);
            items[c++].Qty = (sheet.Cells[$"{s}63"].Value.NumericValue);
            items[c++].Qty = (sheet.Cells[$"{s}64"].Value.NumericValue);
        }

        /// <summary>
        /// Rows 5 to 16 map to items[0] to items[11], so items must hold at least twelve entries.
        /// </summary>
        private void 토공_mid(Worksheet sheet, double 시설용량, double min, double max, string s, string e, List<OrderItem> items)
        {
            items[0].Qty = MidCalc(min, 시설용량, max, sheet.Cells[$"{s}5"].Value.NumericValue, sheet.Cells[$"{e}5"].Value.NumericValue);
            items[1].Qty = MidCalc(min, 시설용량, max, sheet.Cells[$"{s}6"].Value.NumericValue, sheet.Cells[$"{e}6"].Value.NumericValue);
            items[2].Qty = MidCalc(min, 시설용량, max, sheet.Cells[$"{s}7"].Value.NumericValue, sheet.Cells[$"{e}7"].Value.NumericValue);
            items[3].Qty = MidCalc(min, 시설용량, max, sheet.Cells[$"{s}8"].Value.NumericValue, sheet.Cells[$"{e}8"].Value.NumericValue);
            items[4].Qty = MidCalc(min, 시설용량, max, sheet.Cells[$"{s}9"].Value.NumericValue, sheet.Cells[$"{e}9"].Value.NumericValue);
            items[5].Qty = MidCalc(min, 시설용량, max, sheet.Cells[$"{s}10"].Value.NumericValue, sheet.Cells[$"{e}10"].Value.NumericValue);
            items[6].Qty = MidCalc(min, 시설용량, max, sheet.Cells[$"{s}11"].Value.NumericValue, sheet.Cells[$"{e}11"].Value.NumericValue);
            items[7].Qty = MidCalc(min, 시설용량, max, sheet.Cells[$"{s}12"].Value.NumericValue, sheet.Cells[$"{e}12"].Value.NumericValue);
            items[8].Qty = MidCalc(min, 시설용량, max, sheet.Cells[$"{s}13"].Value.NumericValue, sheet.Cells[$"{e}13"].Value.NumericValue);
            items[9].Qty = MidCalc(min, 시설용량, max, sheet.Cells[$"{s}14"].Value.NumericValue, sheet.Cells[$"{e}14"].Value.NumericValue);
            items[10].Qty = MidCalc(min, 시설용량, max, sheet.Cells[$"{s}15"].Value.NumericValue, sheet.Cells[$"{e}15"].Value.NumericValue);
            items[11].Qty = MidCalc(min, 시설용량, max, sheet.Cells[$"{s}16"].Value.NumericValue, sheet.Cells[$"{e}16"].Value.NumericValue);

        }

        /// <summary>
        /// Copies the same twelve rows from column s alone, with no interpolation.
        /// </summary>
        private void 토공_fix(Worksheet sheet, string s, List<OrderItem> items)
        {
            items[0].Qty = (sheet.Cells[$"{s}5"].Value.NumericValue);
            items[1].Qty = (sheet.Cells[$"{s}6"].Value.NumericValue);
            items[2].Qty = (sheet.Cells[$"{s}7"].Value.NumericValue);
            items[3].Qty = (sheet.Cells[$"{s}8"].Value.NumericValue);
            items[4].Qty = (sheet.Cells[$"{s}9"].Value.NumericValue);
            items[5].Qty = (sheet.Cells[$"{s}10"].Value.NumericValue);
            items[6].Qty = (sheet.Cells[$"{s}11"].Value.NumericValue);
            items[7].Qty = (sheet.Cells[$"{s}12"].Value.NumericValue);
            items[8].Qty = (sheet.Cells[$"{s}13"].Value.NumericValue);
            items[9].Qty = (sheet.Cells[$"{s}14"].Value.NumericValue);
            items[10].Qty = (sheet.Cells[$"{s}15"].Value.NumericValue);
            items[11].Qty = (sheet.Cells[$"{s}16"].Value.NumericValue);
        }

        /// <summary>
        /// Linear interpolation. With min 1000, max 2000, mid 1500, minQty 10 and maxQty 30, it
        /// returns (20 / 1000) * 500 + 10 = 20. A mid outside min to max extrapolates along the
        /// same line. If max equals min, the double division yields infinity or NaN instead of
        /// throwing.
        /// </summary>
        public double MidCalc(double min, double mid, double max, double minQty, double maxQty)
        {
            return ((maxQty - minQty) / (max - min)) * (mid - min) + minQty;
        }

        /// <summary>
        /// Looked up again on every access rather than cached.
        /// </summary>
        private Worksheet 수량집계 => db.토목.배수지.x배수지.Worksheets["수량집계"];

        /// <summary>
        /// The twelve site earthwork lines of rows 5 to 16.
        /// </summary>
        public List<OrderItem> 토공(double 시설용량, double 할증비율)
        {
            // One sheet reference is shared by Lines, Pick and both callbacks, so all of them read
            // the same worksheet.
            var sheet = 수량집계;
            var items = 수량표.Lines(sheet, qty, rate.제비율, 할증비율, Enumerable.Range(5, 12));
            // Both callbacks write into the list that Lines returned. The row order in the readers
            // must match Enumerable.Range(5, 12), or quantities land on the wrong lines.
            수량표.Pick(sheet, 시설용량, s => 토공_fix(sheet, s, items), (s, e, min, max) => 토공_mid(sheet, 시설용량, min, max, s, e, items));
            return items;
        }

        /// <summary>
        /// Seven lines from rows 26 to 32 with 가시설 "없음", otherwise eight from rows 36 to 43.
        /// </summary>
        public List<OrderItem> 구조물토공(double 시설용량, string 가시설, double 할증비율)
        {
            var sheet = 수량집계;
            // This 가시설 test and the one in the two readers must agree; otherwise items would hold
            // seven entries while a reader writes eight.
            var items = 수량표.Lines(sheet, qty, rate.제비율, 할증비율, 가시설 != "없음" ? Enumerable.Range(36, 8) : Enumerable.Range(26, 7));
            수량표.Pick(sheet, 시설용량, s => 구조물토공_fix(sheet, s, 가시설, items), (s, e, min, max) => 구조물토공_mid(sheet, 시설용량, min, max, s, e, 가시설, items));
            return items;
        }

        /// <summary>
        /// The structure lines of rows 47 to 64 (the piles of rows 60 and 61 only with 말뚝기초),
        /// then 구체배관공 and 기타공 as percentages of their amount.
        /// </summary>
        public List<OrderItem> 구조물공(double 시설용량, bool 말뚝기초, double 할증비율)
        {
            var sheet = 수량집계;
            // Range(47, 18) covers rows 47 to 64. Without 말뚝기초 the filter drops 60 and 61, leaving
            // 16 rows; with it, all 18 remain.
            var items = 수량표.Lines(sheet, qty, rate.제비율, 할증비율, Enumerable.Range(47, 18).Where(n => 말뚝기초 || n < 60 || n > 61));
            수량표.Pick(sheet, 시설용량, s => 구조물공_fix(sheet, s, 말뚝기초, items), (s, e, min, max) => 구조물공_mid(sheet, 시설용량, min, max, s, e, 말뚝기초, items));
            // Summed after Pick and before the two Add calls, so neither percentage line is part
            // of its own base.
            var amount = items.Sum(n => n.Amount);
            // Both percentages take the same amount, so the 기타공 line does not include 구체배관공.
            items.Add(수량표.Percent("구체배관공", rate.배수지.취수펌프장_구체배관공, amount));
            items.Add(수량표.Percent("기타공", rate.배수지.취수펌프장_기타공, amount));
            return items;
        }

        /// <summary>
        /// MidCalc in the argument order 수량표.Priced hands a price: 시설용량, min, max, then the
        /// prices at min and max.
        /// </summary>
        private double ByCapacity(double 시설용량, double min, double max, double price1, double price2) => MidCalc(min, 시설용량, max, price1, price2);

        public List<OrderItem> 건축(double 시설용량)
        {
            // Unlike the earthwork methods, this reads the first worksheet through 수량표.Priced and
            // not through Lines and Pick.
            var items = 수량표.Priced(db.건축.x배수지.Worksheets[0], 시설용량, 0, ByCapacity, null);
            // The 기타공 base is the sum of every priced line, taken before the 기타공 line itself is
            // appended.
            items.Add(수량표.Percent("기타공", rate.배수지.건축공사_기타공, items.Sum(n => n.Amount)));
            return items;
        }

        public List<OrderItem> 기계(double 시설용량)
        {
            // Same pricing as 건축 on the 기계 workbook, with no 기타공 line added.
            return 수량표.Priced(db.기계.x배수지.Worksheets[0], 시설용량, 0, ByCapacity, null);
        }

        public List<OrderItem> 계측(double 시설용량)
        {
            // Same pricing as 기계 on the first sheet of the 계측제어 workbook, with no percentage line
            // added.
            return 수량표.Priced(db.계측제어.x배수지.Worksheets[0], 시설용량, 0, ByCapacity, null);
        }
    }
}
