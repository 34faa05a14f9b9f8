/*
 * Turns spreadsheet tables into lists of OrderItem lines for one 가압장. The exact 종류 "인라인" selects
 * the 인라인 workbook, and any other value selects the 흡수정 workbook. 토공비율 writes rock ratios and a
 * 방수종류 into the 수량집계 sheet and recalculates, so the earthwork and structure methods that read that
 * sheet afterwards see the updated formulas. Quantities are copied from one table column, or
 * blended in a straight line between two columns weighted by 시설용량 through MidCalc. Some methods
 * then append lines priced as a share of the summed amount.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using ObbeLia.Model;
using DevExpress.Spreadsheet;

namespace ObbeLia.Service
{
    /// <summary>
    /// 토목 - 가압장
    /// </summary>
    public class Logic가압장
    {
        /// <summary>
        /// Source of every workbook used here; it must be set before any method runs, as nothing
        /// checks it for null.
        /// </summary>
        public IDbService db { get; set; }

        /// <summary>
        /// Only passed through to 수량표.Lines when 수량집계 rows become lines.
        /// </summary>
        public IQtyDbService qty { get; set; }

        /// <summary>
        /// Supplies 제비율 for 수량표.Lines and the 가압장 percentages behind the 구체배관공 and 기타공 lines.
        /// </summary>
        public IRateDbService rate { get; set; }

        /// <summary>
        /// Inputs are percentages: 풍화암 30 and 연암 15 are stored as 0.3 and 0.15 in V7 and V8, with
        /// 방수종류 in X7 of 수량집계.
        /// </summary>
        public void 토공비율(string 가압장종류, double 풍화암, double 연암, string 방수종류)
        {
            // Only the exact string "인라인" selects the inline workbook; any other 가압장종류, null
            // included, goes to 흡수정, the same rule 수량집계 below applies.
            if (가압장종류 == "인라인")
            {
                db.토목.가압장.x인라인가압장.Worksheets["수량집계"].Cells["V7"].SetValue(풍화암 / 100);
                db.토목.가압장.x인라인가압장.Worksheets["수량집계"].Cells["V8"].SetValue(연암 / 100);
                db.토목.가압장.x인라인가압장.Worksheets["수량집계"].Cells["X7"].SetValue(방수종류);
                // Recalculating after all three inputs lets formula cells depending on V7, V8 and
                // X7 update. 구조물토공 and 구조물공 read values without recalculating, so they reflect
                // these inputs only after this has run.
                db.토목.가압장.x인라인가압장.Calculate();
            }
            else
            {
                db.토목.가압장.x흡수정가압장.Worksheets["수량집계"].Cells["V7"].SetValue(풍화암 / 100);
                db.토목.가압장.x흡수정가압장.Worksheets["수량집계"].Cells["V8"].SetValue(연암 / 100);
                db.토목.가압장.x흡수정가압장.Worksheets["수량집계"].Cells["X7"].SetValue(방수종류);
                db.토목.가압장.x흡수정가압장.Calculate();
            }
        }

        /// <summary>
        /// Interpolates each row between column s, the quantity at capacity min, and column e, the
        /// quantity at capacity max. items must already hold an entry for every row read.
        /// </summary>
        private void 구조물토공_mid(Worksheet sheet, double 시설용량, double min, double max, string s, string e
            , string 가시설사면, List<OrderItem> items)
        {
            // Any 가시설사면 other than "없음" reads the eight rows 16 to 23 into items 0 to 7. "없음"
            // reads the seven rows 6 to 12 into items 0 to 6.
            if (가시설사면 != "없음")
            {
                items[0].Qty = MidCalc(min, 시설용량, max, sheet.Cells[s + "16"].Value.NumericValue, sheet.Cells[e + "16"].Value.NumericValue);
                items[1].Qty = MidCalc(min, 시설용량, max, sheet.Cells[s + "17"].Value.NumericValue, sheet.Cells[e + "17"].Value.NumericValue);
                items[2].Qty = MidCalc(min, 시설용량, max, sheet.Cells[s + "18"].Value.NumericValue, sheet.Cells[e + "18"].Value.NumericValue);
                items[3].Qty = MidCalc(min, 시설용량, max, sheet.Cells[s + "19"].Value.NumericValue, sheet.Cells[e + "19"].Value.NumericValue);
                items[4].Qty = MidCalc(min, 시설용량, max, sheet.Cells[s + "20"].Value.NumericValue, sheet.Cells[e + "20"].Value.NumericValue);
                items[5].Qty = MidCalc(min, 시설용량, max, sheet.Cells[s + "21"].Value.NumericValue, sheet.Cells[e + "21"].Value.NumericValue);
                items[6].Qty = MidCalc(min, 시설용량, max, sheet.Cells[s + "22"].Value.NumericValue, sheet.Cells[e + "22"].Value.NumericValue);
                items[7].Qty = MidCalc(min, 시설용량, max, sheet.Cells[s + "23"].Value.NumericValue, sheet.Cells[e + "23"].Value.NumericValue);
            }
            else
            {
                items[0].Qty = MidCalc(min, 시설용량, max, sheet.Cells[s + "6"].Value.NumericValue, sheet.Cells[e + "6"].Value.NumericValue);
                items[1].Qty = MidCalc(min, 시설용량, max, sheet.Cells[s + "7"].Value.NumericValue, sheet.Cells[e + "7"].Value.NumericValue);
                items[2].Qty = MidCalc(min, 시설용량, max, sheet.Cells[s + "8"].Value.NumericValue, sheet.Cells[e + "8"].Value.NumericValue);
                items[3].Qty = MidCalc(min, 시설용량, max, sheet.Cells[s + "9"].Value.NumericValue, sheet.Cells[e + "9"].Value.NumericValue);
                items[4].Qty = MidCalc(min, 시설용량, max, sheet.Cells[s + "10"].Value.NumericValue, sheet.Cells[e + "10"].Value.NumericValue);
                items[5].Qty = MidCalc(min, 시설용량, max, sheet.Cells[s + "11"].Value.NumericValue, sheet.Cells[e + "11"].Value.NumericValue);
                items[6].Qty = MidCalc(min, 시설용량, max, sheet.Cells[s + "12"].Value.NumericValue, sheet.Cells[e + "12"].Value.NumericValue);
            }
        }

        /// <summary>
        /// Same row choice as 구조물토공_mid, but copies column s unchanged instead of interpolating.
        /// </summary>
        private void 구조물토공_fix(Worksheet sheet, string s
            , string 가시설사면, List<OrderItem> items)
        {
            if (가시설사면 != "없음")
            {
                items[0].Qty = sheet.Cells[s + "16"].Value.NumericValue;
                items[1].Qty = sheet.Cells[s + "17"].Value.NumericValue;
                items[2].Qty = sheet.Cells[s + "18"].Value.NumericValue;
                items[3].Qty = sheet.Cells[s + "19"].Value.NumericValue;
                items[4].Qty = sheet.Cells[s + "20"].Value.NumericValue;
                items[5].Qty = sheet.Cells[s + "21"].Value.NumericValue;
                items[6].Qty = sheet.Cells[s + "22"].Value.NumericValue;
                items[7].Qty = sheet.Cells[s + "23"].Value.NumericValue;
            }
            else
            {
                items[0].Qty = sheet.Cells[s + "6"].Value.NumericValue;
                items[1].Qty = sheet.Cells[s + "7"].Value.NumericValue;
                items[2].Qty = sheet.Cells[s + "8"].Value.NumericValue;
                items[3].Qty = sheet.Cells[s + "9"].Value.NumericValue;
                items[4].Qty = sheet.Cells[s + "10"].Value.NumericValue;
                items[5].Qty = sheet.Cells[s + "11"].Value.NumericValue;
                items[6].Qty = sheet.Cells[s + "12"].Value.NumericValue;
            }
        }

        /// <summary>
        /// Reads rows 27 to 39 into the first 13 items, then rows 40 and 41 when 말뚝기초 is set. The
        /// counter i keeps item and row in step, so item k always takes row 27 + k.
        /// </summary>
        private void 구조물공_mid(Worksheet sheet, double 시설용량, double min, double max, string s, string e, bool 말뚝기초
            , List<OrderItem> items)
        {
            int i = 0;

            items[i++].Qty = MidCalc(min, 시설용량, max, sheet.Cells[s + "27"].Value.NumericValue, sheet.Cells[e + "27"].Value.NumericValue);
            items[i++].Qty = MidCalc(min, 시설용량, max, sheet.Cells[s + "28"].Value.NumericValue, sheet.Cells[e + "28"].Value.NumericValue);
            items[i++].Qty = MidCalc(min, 시설용량, max, sheet.Cells[s + "29"].Value.NumericValue, sheet.Cells[e + "29"].Value.NumericValue);
            items[i++].Qty = MidCalc(min, 시설용량, max, sheet.Cells[s + "30"].Value.NumericValue, sheet.Cells[e + "30"].Value.NumericValue);
            items[i++].Qty = MidCalc(min, 시설용량, max, sheet.Cells[s + "31"].Value.NumericValue, sheet.Cells[e + "31"].Value.NumericValue);
            items[i++].Qty = MidCalc(min, 시설용량, max, sheet.Cells[s + "32"].Value.NumericValue, sheet.Cells[e + "32"].Value.NumericValue);
            items[i++].Qty = MidCalc(min, 시설용량, max, sheet.Cells[s + "33"].Value.NumericValue, sheet.Cells[e + "33"].Value.NumericValue);
            items[i++].Qty = MidCalc(min, 시설용량, max, sheet.Cells[s + "34"].Value.NumericValue, sheet.Cells[e + "34"].Value.NumericValue);
            items[i++].Qty = MidCalc(min, 시설용량, max, sheet.Cells[s + "35"].Value.NumericValue, sheet.Cells[e + "35"].Value.NumericValue);
            items[i++].Qty = MidCalc(min, 시설용량, max, sheet.Cells[s + "36"].Value.NumericValue, sheet.Cells[e + "36"].Value.NumericValue);
            items[i++].Qty = MidCalc(min, 시설용량, max, sheet.Cells[s + "37"].Value.NumericValue, sheet.Cells[e + "37"].Value.NumericValue);
            items[i++].Qty = MidCalc(min, 시설용량, max, sheet.Cells[s + "38"].Value.NumericValue, sheet.Cells[e + "38"].Value.NumericValue);
            items[i++].Qty = MidCalc(min, 시설용량, max, sheet.Cells[s + "39"].Value.NumericValue, sheet.Cells[e + "39"].Value.NumericValue);
            // The pile rows come last, so items 13 and 14 are written only when 구조물공 built 15
            // lines.
            if (말뚝기초)
            {
                items[i++].Qty = MidCalc(min, 시설용량, max, sheet.Cells[s + "40"].Value.NumericValue, sheet.Cells[e + "40"].Value.NumericValue);
                items[i++].Qty = MidCalc(min, 시설용량, max, sheet.Cells[s + "41"].Value.NumericValue, sheet.Cells[e + "41"].Value.NumericValue);
            }
        }

        /// <summary>
        /// Column-copy form of 구조물공_mid, with the same row-to-item order and the same 말뚝기초 rule.
        /// </summary>
        private void 구조물공_fix(Worksheet sheet, string s, bool 말뚝기초
            , List<OrderItem> items)
        {
            int i = 0;

            items[i++].Qty = sheet.Cells[s + "27"].Value.NumericValue;
            items[i++].Qty = sheet.Cells[s + "28"].Value.NumericValue;
            items[i++].Qty = sheet.Cells[s + "29"].Value.NumericValue;
            items[i++].Qty = sheet.Cells[s + "30"].Value.NumericValue;
            items[i++].Qty = sheet.Cells[s + "31"].Value.NumericValue;
            items[i++].Qty = sheet.Cells[s + "32"].Value.NumericValue;
            items[i++].Qty = sheet.Cells[s + "33"].Value.NumericValue;
            items[i++].Qty = sheet.Cells[s + "34"].Value.NumericValue;
            items[i++].Qty = sheet.Cells[s + "35"].Value.NumericValue;
            items[i++].Qty = sheet.Cells[s + "36"].Value.NumericValue;
            items[i++].Qty = sheet.Cells[s + "37"].Value.NumericValue;
            items[i++].Qty = sheet.Cells[s + "38"].Value.NumericValue;
            items[i++].Qty = sheet.Cells[s + "39"].Value.NumericValue;
            if (말뚝기초)
            {
                items[i++].Qty = sheet.Cells[s + "40"].Value.NumericValue;
                items[i++].Qty = sheet.Cells[s + "41"].Value.NumericValue;
            }
        }
        /// <summary>
        /// Interpolates rows 5 to 16 into items 0 to 11, so items needs at least twelve entries.
        /// </summary>
        private void 토공_mid(Worksheet sheet, double 시설용량, double min, double max, string s, string e
            , List<OrderItem> items)
        {
            items[0].Qty = MidCalc(min, 시설용량, max, sheet.Cells[s + "5"].Value.NumericValue, sheet.Cells[e + "5"].Value.NumericValue);
            items[1].Qty = MidCalc(min, 시설용량, max, sheet.Cells[s + "6"].Value.NumericValue, sheet.Cells[e + "6"].Value.NumericValue);
            items[2].Qty = MidCalc(min, 시설용량, max, sheet.Cells[s + "7"].Value.NumericValue, sheet.Cells[e + "7"].Value.NumericValue);
            items[3].Qty = MidCalc(min, 시설용량, max, sheet.Cells[s + "8"].Value.NumericValue, sheet.Cells[e + "8"].Value.NumericValue);
            items[4].Qty = MidCalc(min, 시설용량, max, sheet.Cells[s + "9"].Value.NumericValue, sheet.Cells[e + "9"].Value.NumericValue);
            items[5].Qty = MidCalc(min, 시설용량, max, sheet.Cells[s + "10"].Value.NumericValue, sheet.Cells[e + "10"].Value.NumericValue);
            items[6].Qty = MidCalc(min, 시설용량, max, sheet.Cells[s + "11"].Value.NumericValue, sheet.Cells[e + "11"].Value.NumericValue);
            items[7].Qty = MidCalc(min, 시설용량, max, sheet.Cells[s + "12"].Value.NumericValue, sheet.Cells[e + "12"].Value.NumericValue);
            items[8].Qty = MidCalc(min, 시설용량, max, sheet.Cells[s + "13"].Value.NumericValue, sheet.Cells[e + "13"].Value.NumericValue);
            items[9].Qty = MidCalc(min, 시설용량, max, sheet.Cells[s + "14"].Value.NumericValue, sheet.Cells[e + "14"].Value.NumericValue);
            items[10].Qty = MidCalc(min, 시설용량, max, sheet.Cells[s + "15"].Value.NumericValue, sheet.Cells[e + "15"].Value.NumericValue);
            items[11].Qty = MidCalc(min, 시설용량, max, sheet.Cells[s + "16"].Value.NumericValue, sheet.Cells[e + "16"].Value.NumericValue);
        }

        /// <summary>
        /// Copies rows 5 to 16 of column s into items 0 to 11 without interpolation.
        /// </summary>
        private void 토공_fix(Worksheet sheet, string s
            , List<OrderItem> items)
        {
            items[0].Qty = sheet.Cells[s + "5"].Value.NumericValue;
            items[1].Qty = sheet.Cells[s + "6"].Value.NumericValue;
            items[2].Qty = sheet.Cells[s + "7"].Value.NumericValue;
            items[3].Qty = sheet.Cells[s + "8"].Value.NumericValue;
            items[4].Qty = sheet.Cells[s + "9"].Value.NumericValue;
            items[5].Qty = sheet.Cells[s + "10"].Value.NumericValue;
            items[6].Qty = sheet.Cells[s + "11"].Value.NumericValue;
            items[7].Qty = sheet.Cells[s + "12"].Value.NumericValue;
            items[8].Qty = sheet.Cells[s + "13"].Value.NumericValue;
            items[9].Qty = sheet.Cells[s + "14"].Value.NumericValue;
            items[10].Qty = sheet.Cells[s + "15"].Value.NumericValue;
            items[11].Qty = sheet.Cells[s + "16"].Value.NumericValue;
        }

        /// <summary>
        /// Straight line through the points (min, minQty) and (max, maxQty), evaluated at mid. For
        /// example, min 1000, max 2000, minQty 10, maxQty 20 and mid 1500 give 10 / 1000 * 500 + 10
        /// = 15.
        /// </summary>
        public double MidCalc(double min, double mid, double max, double minQty, double maxQty)
        {
            // Nothing clamps mid, so capacities outside min..max extrapolate along the same line.
            // Equal min and max divide by zero, which for doubles gives an infinite or NaN result
            // rather than an exception.
            return (maxQty - minQty) / (max - min) * (mid - min) + minQty;
        }

        /// <summary>
        /// Same line as MidCalc, applied to prices and keyed on 양정. For example, min 20, max 40,
        /// price1 100, price2 200 and 양정 25 give 5 * 5 + 100 = 125.
        /// </summary>
        private double CalcMach1(double 양정, double min, double max, double price1, double price2)
        {
            return (price2 - price1) / (max - min) * (양정 - min) + price1;
        }

        /// <summary>
        /// Capacity-keyed twin of CalcMach1; every pricing method here passes it to 수량표.Priced.
        /// </summary>
        private double CalcMach2(double 시설용량, double min, double max, double price1, double price2)
        {
            return (price2 - price1) / (max - min) * (시설용량 - min) + price1;
        }

        /// <summary>
        /// The quantity sheet of the 종류: "인라인", or 흡수정 for any other value, as 토공비율 writes.
        /// </summary>
        private Worksheet 수량집계(string 종류) => (종류 == "인라인" ? db.토목.가압장.x인라인가압장 : db.토목.가압장.x흡수정가압장).Worksheets["수량집계"];

        /// <summary>
        /// Maps 종류 to the worksheet name in the 건축 and 기계 workbooks, using the same "인라인"-or-else
        /// rule.
        /// </summary>
        private static string 종류Sheet(string 종류) => 종류 == "인라인" ? "인라인" : "흡수정";

        /// <summary>
        /// Seven lines from rows 6 to 12 with 가시설 "없음", otherwise eight from rows 16 to 23.
        /// </summary>
        public List<OrderItem> 구조물토공(string 종류, double 시설용량, string 가시설, double laborRate)
        {
            var sheet = 수량집계(종류);
            // The two ranges are rows 16 to 23 and rows 6 to 12, the same rows the helpers read,
            // so the built list has the indexes they write.
            var items = 수량표.Lines(sheet, qty, rate.제비율, laborRate, 가시설 != "없음" ? Enumerable.Range(16, 8) : Enumerable.Range(6, 7));
            // Pick receives two callbacks. One copies a single column s; the other interpolates
            // between columns s and e at the capacities min and max that Pick supplies. Either
            // way, quantities in items are overwritten in place.
            수량표.Pick(sheet, 시설용량, s => 구조물토공_fix(sheet, s, 가시설, items), (s, e, min, max) => 구조물토공_mid(sheet, 시설용량, min, max, s, e, 가시설, items));
            return items;
        }

        /// <summary>
        /// The structure lines of rows 27 to 39 (and the piles of rows 40 and 41 with 말뚝기초), then
        /// 구체배관공 and 기타공 as percentages of their amount.
        /// </summary>
        public List<OrderItem> 구조물공(string 종류, double 시설용량, bool 말뚝기초, double laborRate)
        {
            var sheet = 수량집계(종류);
            // Thirteen rows cover 27 to 39, and fifteen rows add 40 and 41, matching what 구조물공_fix
            // and 구조물공_mid fill.
            var items = 수량표.Lines(sheet, qty, rate.제비율, laborRate, Enumerable.Range(27, 말뚝기초 ? 15 : 13));
            수량표.Pick(sheet, 시설용량, s => 구조물공_fix(sheet, s, 말뚝기초, items), (s, e, min, max) => 구조물공_mid(sheet, 시설용량, min, max, s, e, 말뚝기초, items));
            // The base is summed before the two percentage lines are added, so neither is counted
            // in the other's amount.
            var amount = items.Sum(n => n.Amount);
            items.Add(수량표.Percent("구체배관공", rate.가압장.인라인가압장_구체배관공, amount));
            items.Add(수량표.Percent("기타공", rate.가압장.인라인가압장_기타공, amount));
            return items;
        }

        public List<OrderItem> 건축(string 종류, double 시설용량)
        {
            // Building cost has no 양정 dependence: 양정 is passed as 0 and no second interpolator is
            // given.
            var items = 수량표.Priced(db.건축.x가압장.Worksheets[종류Sheet(종류)], 시설용량, 0, CalcMach2, null);
            // 기타공 is a share of all priced building lines, summed before it is appended.
            items.Add(수량표.Percent("기타공", rate.가압장.건축공사_기타공, items.Sum(n => n.Amount)));
            return items;
        }

        public List<OrderItem> 기계(string 종류, double 시설용량, double 양정)
        {
            // Both capacity and 양정 interpolators go to Priced, and no percentage line is added.
            return 수량표.Priced(db.기계.x가압장.Worksheets[종류Sheet(종류)], 시설용량, 양정, CalcMach2, CalcMach1);
        }

        /// <summary>
        /// The table's lines, the 인버터 line for 인버터개수 units, and 한전직영비 as given.
        /// </summary>
        public List<OrderItem> 전기(double 시설용량, double 양정, double 인버터개수, double 한전직영비)
        {
            // Uses the first worksheet of the electrical workbook; this method takes no 종류.
            var items = 수량표.Priced(db.전기.x가압장.Worksheets[0], 시설용량, 양정, CalcMach2, CalcMach1);
            // Single throws unless exactly one line is named "인버터", so the table must contain that
            // line once.
            var inverter = items.Single(n => n.Name == "인버터");
            inverter.Qty = 인버터개수;
            // Amount is recomputed from the table price and the given count, and the tabled
            // quantity is dropped. For example, price 2,000,000 and 3 units give 6,000,000.
            inverter.Amount = inverter.Price * 인버터개수;
            // A lump-sum line of quantity 1 whose price and amount both equal the value given.
            items.Add(new OrderItem { Name = "한전직영비", Unit = "식", Qty = 1, Price = 한전직영비, Amount = 한전직영비 });
            return items;
        }

        public List<OrderItem> 계측제어(double 시설용량)
        {
            // Capacity alone drives this table: 양정 is 0 and no 양정 interpolator is passed.
            return 수량표.Priced(db.계측제어.x가압장.Worksheets[0], 시설용량, 0, CalcMach2, null);
        }
    }
}
