using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using DevExpress.Spreadsheet;
using ObbeLia.Model;

namespace ObbeLia.Service
{
    /// <summary>
    /// Builds priced OrderItem lists for each part of the intake facilities. Spreadsheet setters
    /// push user choices into the workbooks held by db and recalculate them. The list builders then
    /// read rows of those sheets, or look up catalog items in qty by Code, and close each list with
    /// percentage lines computed from the amounts of the lines before them.
    /// </summary>
    public class Logic취수시설
    {
        /// <summary>
        /// Source of the workbooks read and written here; it must be set before any method that
        /// touches a sheet is called, or the member access throws NullReferenceException.
        /// </summary>
        public IDbService db { get; set; }
        /// <summary>
        /// Item catalog searched by Code; a code that is not present gives a null Item through
        /// FirstOrDefault instead of an error.
        /// </summary>
        public IQtyDbService qty { get; set; }
        /// <summary>
        /// Supplies 제비율 for every catalog line and the percentages behind each trailing percentage
        /// line.
        /// </summary>
        public IRateDbService rate { get; set; }

        #region 침사지
        /// <summary>
        /// Both ratios arrive as percentages and are stored as fractions, so 30 is written as 0.3.
        /// 침사지 uses column U, while 취수펌프장 uses column V at the same rows.
        /// </summary>
        public void 침사지_토공비율(double 풍화암, double 연암)
        {
            db.토목.취수시설.x침사지.Worksheets["수량집계"].Cells["U7"].SetValue(풍화암 / 100);
            db.토목.취수시설.x침사지.Worksheets["수량집계"].Cells["U8"].SetValue(연암 / 100);
            // Recalculating after writing the inputs lets later reads of 수량집계, such as those in
            // 침사지_구조물토공, see values that depend on the new ratios. Reading before this call would
            // return stale results.
            db.토목.취수시설.x침사지.Calculate();
        }

        public void 침사지_방수종류(string 방수종류)
        {
            db.토목.취수시설.x침사지.Worksheets["수량집계"].Cells["U9"].SetValue(방수종류);
            db.토목.취수시설.x침사지.Calculate();
        }

        /// <summary>
        /// Fills items by interpolating between column s (quantity at min capacity) and column e
        /// (quantity at max capacity) for the given 시설용량. The rows must match the rows that 구조물토공
        /// used to build items, so that index i lines up with the i-th row.
        /// </summary>
        private void 침사지구조물토공_mid(double 시설용량, string 가시설사면, Worksheet sheet, List<OrderItem> items, double min, double max, string s, string e)
        {
            // Any value other than exactly "없음", including null, selects the eight rows 16 to 23.
            // "없음" selects the seven rows 6 to 12.
            if (가시설사면 != "없음")
            {
                items[0].Qty = MidCalc(min, 시설용량, max, sheet.Cells[$"{s}16"].Value.NumericValue, sheet.Cells[$"{e}16"].Value.NumericValue);
                items[1].Qty = MidCalc(min, 시설용량, max, sheet.Cells[$"{s}17"].Value.NumericValue, sheet.Cells[$"{e}17"].Value.NumericValue);
                items[2].Qty = MidCalc(min, 시설용량, max, sheet.Cells[$"{s}18"].Value.NumericValue, sheet.Cells[$"{e}18"].Value.NumericValue);
                items[3].Qty = MidCalc(min, 시설용량, max, sheet.Cells[$"{s}19"].Value.NumericValue, sheet.Cells[$"{e}19"].Value.NumericValue);
                items[4].Qty = MidCalc(min, 시설용량, max, sheet.Cells[$"{s}20"].Value.NumericValue, sheet.Cells[$"{e}20"].Value.NumericValue);
                items[5].Qty = MidCalc(min, 시설용량, max, sheet.Cells[$"{s}21"].Value.NumericValue, sheet.Cells[$"{e}21"].Value.NumericValue);
                items[6].Qty = MidCalc(min, 시설용량, max, sheet.Cells[$"{s}22"].Value.NumericValue, sheet.Cells[$"{e}22"].Value.NumericValue);
                items[7].Qty = MidCalc(min, 시설용량, max, sheet.Cells[$"{s}23"].Value.NumericValue, sheet.Cells[$"{e}23"].Value.NumericValue);
            }
            else
            {
                items[0].Qty = MidCalc(min, 시설용량, max, sheet.Cells[$"{s}6"].Value.NumericValue, sheet.Cells[$"{e}6"].Value.NumericValue);
                items[1].Qty = MidCalc(min, 시설용량, max, sheet.Cells[$"{s}7"].Value.NumericValue, sheet.Cells[$"{e}7"].Value.NumericValue);
                items[2].Qty = MidCalc(min, 시설용량, max, sheet.Cells[$"{s}8"].Value.NumericValue, sheet.Cells[$"{e}8"].Value.NumericValue);
                items[3].Qty = MidCalc(min, 시설용량, max, sheet.Cells[$"{s}9"].Value.NumericValue, sheet.Cells[$"{e}9"].Value.NumericValue);
                items[4].Qty = MidCalc(min, 시설용량, max, sheet.Cells[$"{s}10"].Value.NumericValue, sheet.Cells[$"{e}10"].Value.NumericValue);
                items[5].Qty = MidCalc(min, 시설용량, max, sheet.Cells[$"{s}11"].Value.NumericValue, sheet.Cells[$"{e}11"].Value.NumericValue);
                items[6].Qty = MidCalc(min, 시설용량, max, sheet.Cells[$"{s}12"].Value.NumericValue, sheet.Cells[$"{e}12"].Value.NumericValue);
            }
        }

        /// <summary>
        /// Copies the quantities of a single column unchanged, with no interpolation. The rows are
        /// the same as in 침사지구조물토공_mid, so both delegates handed to 수량표.Pick fill the same item
        /// positions.
        /// </summary>
        private static void 침사지구조물토공_fix(string 가시설사면, Worksheet sheet, List<OrderItem> items, string col)
        {
            if (가시설사면 != "없음")
            {
                items[0].Qty = sheet.Cells[$"{col}16"].Value.NumericValue;
                items[1].Qty = sheet.Cells[$"{col}17"].Value.NumericValue;
                items[2].Qty = sheet.Cells[$"{col}18"].Value.NumericValue;
                items[3].Qty = sheet.Cells[$"{col}19"].Value.NumericValue;
                items[4].Qty = sheet.Cells[$"{col}20"].Value.NumericValue;
                items[5].Qty = sheet.Cells[$"{col}21"].Value.NumericValue;
                items[6].Qty = sheet.Cells[$"{col}22"].Value.NumericValue;
                items[7].Qty = sheet.Cells[$"{col}23"].Value.NumericValue;
            }
            else
            {
                items[0].Qty = sheet.Cells[$"{col}6"].Value.NumericValue;
                items[1].Qty = sheet.Cells[$"{col}7"].Value.NumericValue;
                items[2].Qty = sheet.Cells[$"{col}8"].Value.NumericValue;
                items[3].Qty = sheet.Cells[$"{col}9"].Value.NumericValue;
                items[4].Qty = sheet.Cells[$"{col}10"].Value.NumericValue;
                items[5].Qty = sheet.Cells[$"{col}11"].Value.NumericValue;
                items[6].Qty = sheet.Cells[$"{col}12"].Value.NumericValue;
            }
        }

        /// <summary>
        /// Interpolates rows 27 to 39 into items 0 to 12, and rows 40 and 41 into items 13 and 14
        /// only when there is a pile foundation.
        /// </summary>
        private void 침사지구조물공_mid(double 시설용량, bool 말뚝기초, Worksheet sheet, List<OrderItem> items, double min, double max, string s, string e)
        {
            items[0].Qty = MidCalc(min, 시설용량, max, sheet.Cells[$"{s}27"].Value.NumericValue, sheet.Cells[$"{e}27"].Value.NumericValue);
            items[1].Qty = MidCalc(min, 시설용량, max, sheet.Cells[$"{s}28"].Value.NumericValue, sheet.Cells[$"{e}28"].Value.NumericValue);
            items[2].Qty = MidCalc(min, 시설용량, max, sheet.Cells[$"{s}29"].Value.NumericValue, sheet.Cells[$"{e}29"].Value.NumericValue);
            items[3].Qty = MidCalc(min, 시설용량, max, sheet.Cells[$"{s}30"].Value.NumericValue, sheet.Cells[$"{e}30"].Value.NumericValue);
            items[4].Qty = MidCalc(min, 시설용량, max, sheet.Cells[$"{s}31"].Value.NumericValue, sheet.Cells[$"{e}31"].Value.NumericValue);
            items[5].Qty = MidCalc(min, 시설용량, max, sheet.Cells[$"{s}32"].Value.NumericValue, sheet.Cells[$"{e}32"].Value.NumericValue);
            items[6].Qty = MidCalc(min, 시설용량, max, sheet.Cells[$"{s}33"].Value.NumericValue, sheet.Cells[$"{e}33"].Value.NumericValue);
            items[7].Qty = MidCalc(min, 시설용량, max, sheet.Cells[$"{s}34"].Value.NumericValue, sheet.Cells[$"{e}34"].Value.NumericValue);
            items[8].Qty = MidCalc(min, 시설용량, max, sheet.Cells[$"{s}35"].Value.NumericValue, sheet.Cells[$"{e}35"].Value.NumericValue);
            items[9].Qty = MidCalc(min, 시설용량, max, sheet.Cells[$"{s}36"].Value.NumericValue, sheet.Cells[$"{e}36"].Value.NumericValue);
            items[10].Qty = MidCalc(min, 시설용량, max, sheet.Cells[$"{s}37"].Value.NumericValue, sheet.Cells[$"{e}37"].Value.NumericValue);
            items[11].Qty = MidCalc(min, 시설용량, max, sheet.Cells[$"{s}38"].Value.NumericValue, sheet.Cells[$"{e}38"].Value.NumericValue);
            items[12].Qty = MidCalc(min, 시설용량, max, sheet.Cells[$"{s}39"].Value.NumericValue, sheet.Cells[$"{e}39"].Value.NumericValue);
            // Without 말뚝기초, 구조물공 builds only 13 lines, so indices 13 and 14 would be out of range.
            // This guard keeps the two pile rows tied to the longer list.
            if (말뚝기초)
            {
                items[13].Qty = MidCalc(min, 시설용량, max, sheet.Cells[$"{s}40"].Value.NumericValue, sheet.Cells[$"{e}40"].Value.NumericValue);
                items[14].Qty = MidCalc(min, 시설용량, max, sheet.Cells[$"{s}41"].Value.NumericValue, sheet.Cells[$"{e}41"].Value.NumericValue);
            }
        }

        /// <summary>
        /// Takes the quantities of one column directly and uses the same row-to-index mapping and
        /// pile guard as 침사지구조물공_mid.
        /// </summary>
        private static void 침사지구조물공_fix(bool 말뚝기초, Worksheet sheet, List<OrderItem> items, string s)
        {
            items[0].Qty = sheet.Cells[$"{s}27"].Value.NumericValue;
            items[1].Qty = sheet.Cells[$"{s}28"].Value.NumericValue;
            items[2].Qty = sheet.Cells[$"{s}29"].Value.NumericValue;
            items[3].Qty = sheet.Cells[$"{s}30"].Value.NumericValue;
            items[4].Qty = sheet.Cells[$"{s}31"].Value.NumericValue;
            items[5].Qty = sheet.Cells[$"{s}32"].Value.NumericValue;
            items[6].Qty = sheet.Cells[$"{s}33"].Value.NumericValue;
            items[7].Qty = sheet.Cells[$"{s}34"].Value.NumericValue;
            items[8].Qty = sheet.Cells[$"{s}35"].Value.NumericValue;
            items[9].Qty = sheet.Cells[$"{s}36"].Value.NumericValue;
            items[10].Qty = sheet.Cells[$"{s}37"].Value.NumericValue;
            items[11].Qty = sheet.Cells[$"{s}38"].Value.NumericValue;
            items[12].Qty = sheet.Cells[$"{s}39"].Value.NumericValue;
            if (말뚝기초)
            {
                items[13].Qty = sheet.Cells[$"{s}40"].Value.NumericValue;
                items[14].Qty = sheet.Cells[$"{s}41"].Value.NumericValue;
            }
        }

        /// <summary>
        /// Linear interpolation of the quantity at capacity mid. For example, min 1000, max 2000,
        /// mid 1500, minQty 10 and maxQty 30 give 20/1000*500+10 = 20. A mid outside min..max
        /// extrapolates along the same line. min and max must differ, because equal bounds divide
        /// by zero and yield infinity or NaN instead of throwing.
        /// </summary>
        public double MidCalc(double min, double mid, double max, double minQty, double maxQty)
        {
            return ((maxQty - minQty) / (max - min)) * (mid - min) + minQty;
        }


        #endregion

        #region 취수펌프장
        public void 취수펌프장_토공비율(double 풍화암, double 연암)
        {
            // Same scheme as 침사지_토공비율: percentages are stored as fractions, here in column V, and
            // then the workbook is recalculated.
            db.토목.취수시설.x취수펌프장.Worksheets["수량집계"].Cells["V7"].SetValue(풍화암 / 100);
            db.토목.취수시설.x취수펌프장.Worksheets["수량집계"].Cells["V8"].SetValue(연암 / 100);
            db.토목.취수시설.x취수펌프장.Calculate();
        }

        public void 취수펌프장_방수종류(string 방수종류)
        {
            db.토목.취수시설.x취수펌프장.Worksheets["수량집계"].Cells["V9"].SetValue(방수종류);
            db.토목.취수시설.x취수펌프장.Calculate();
        }

        /// <summary>
        /// Same straight-line formula as MidCalc, with prices along the pump head 양정. For example,
        /// min 10, max 30, price1 100 and price2 300 at 양정 20 give 200.
        /// </summary>
        private double CalcMach1(double 양정, double min, double max, double price1, double price2)
        {
            return (price2 - price1) / (max - min) * (양정 - min) + price1;
        }

        /// <summary>
        /// Identical arithmetic to CalcMach1, but driven by facility capacity. It is passed to
        /// 수량표.Priced as the capacity calculator.
        /// </summary>
        private double CalcMach2(double 시설용량, double min, double max, double price1, double price2)
        {
            return (price2 - price1) / (max - min) * (시설용량 - min) + price1;
        }
        #endregion

        #region 강변여과
        /// <summary>
        /// Each of the three groups adds at most one catalog line, chosen by exact string match. A
        /// spec or name that matches nothing adds no line for that group, so the list can start
        /// empty and all percentage lines then get a zero base.
        /// </summary>
        public List<OrderItem> 강변여과_방사형집수정(string 수직정규격, string 공사명, string 공사규격, string 자재명, string 자재규격, double 수직정수량, double 공사수량, double 자재수량)
        {
            List<OrderItem> list = new List<OrderItem>();
            if (수직정규격 == "D6.0m, H=10m")
            {
                var c = qty.Items.FirstOrDefault(n => n.Code == "GZZZZZ0101N");
                list.Add(new OrderItem() { Item = c, Qty = 수직정수량, 제비율 = rate.제비율 });
            }
            else if (수직정규격 == "D6.0m, H=20m")
            {
                var c = qty.Items.FirstOrDefault(n => n.Code == "GZZZZZ0102N");
                list.Add(new OrderItem() { Item = c, Qty = 수직정수량, 제비율 = rate.제비율 });
            }
            else if (수직정규격 == "D6.0m, H=30m")
            {
                var c = qty.Items.FirstOrDefault(n => n.Code == "GZZZZZ0103N");
                list.Add(new OrderItem() { Item = c, Qty = 수직정수량, 제비율 = rate.제비율 });
            }
            else if (수직정규격 == "D6.0m, H=40m")
            {
                var c = qty.Items.FirstOrDefault(n => n.Code == "GZZZZZ0104N");
                list.Add(new OrderItem() { Item = c, Qty = 수직정수량, 제비율 = rate.제비율 });
            }

            // The 공사규격 strings are shared by both 공사명 values. Only the name decides which code
            // series is used.
            if (공사명 == "수평착정(여재포함)")
            {
                if (공사규격 == "30m,10공 공사시")
                {
                    var c = qty.Items.FirstOrDefault(n => n.Code == "GZZZZZ0111N");
                    list.Add(new OrderItem() { Item = c, Qty = 공사수량, 제비율 = rate.제비율 });
                }
                else if (공사규격 == "50m,10공 공사시")
                {
                    var c = qty.Items.FirstOrDefault(n => n.Code == "GZZZZZ0112N");
                    list.Add(new OrderItem() { Item = c, Qty = 공사수량, 제비율 = rate.제비율 });
                }
                else if (공사규격 == "70m,10공 공사시")
                {
                    var c = qty.Items.FirstOrDefault(n => n.Code == "GZZZZZ0113N");
                    list.Add(new OrderItem() { Item = c, Qty = 공사수량, 제비율 = rate.제비율 });
                }
            }
            else if (공사명 == "수평착정(여재미포함)")
            {
                if (공사규격 == "30m,10공 공사시")
                {
                    var c = qty.Items.FirstOrDefault(n => n.Code == "GZZZZZ0114N");
                    list.Add(new OrderItem() { Item = c, Qty = 공사수량, 제비율 = rate.제비율 });
                }
                else if (공사규격 == "50m,10공 공사시")
                {
                    var c = qty.Items.FirstOrDefault(n => n.Code == "GZZZZZ0115N");
                    list.Add(new OrderItem() { Item = c, Qty = 공사수량, 제비율 = rate.제비율 });
                }
                else if (공사규격 == "70m,10공 공사시")
                {
                    var c = qty.Items.FirstOrDefault(n => n.Code == "GZZZZZ0116N");
                    list.Add(new OrderItem() { Item = c, Qty = 공사수량, 제비율 = rate.제비율 });
                }
            }

            if (자재명 == "수평착정(D300mm)")
            {
                if (자재규격 == "여재팩포함")
                {
                    var c = qty.Items.FirstOrDefault(n => n.Code == "MZZZZ112N");
                    list.Add(new OrderItem() { Item = c, Qty = 자재수량, 제비율 = rate.제비율 });
                }
                else if (자재규격 == "여재팩미포함")
                {
                    var c = qty.Items.FirstOrDefault(n => n.Code == "MZZZZ114N");
                    list.Add(new OrderItem() { Item = c, Qty = 자재수량, 제비율 = rate.제비율 });
                }
            }
            else if (자재명 == "수평착정(D200mm)")
            {
                if (자재규격 == "여재팩포함")
                {
                    var c = qty.Items.FirstOrDefault(n => n.Code == "MZZZZ111N");
                    list.Add(new OrderItem() { Item = c, Qty = 자재수량, 제비율 = rate.제비율 });
                }
                else if (자재규격 == "여재팩미포함")
                {
                    var c = qty.Items.FirstOrDefault(n => n.Code == "MZZZZ113N");
                    list.Add(new OrderItem() { Item = c, Qty = 자재수량, 제비율 = rate.제비율 });
                }
            }

            // The base is the sum of only the catalog lines above, taken before the percentage
            // lines are appended, so those lines never count toward each other.
            double 간접공사비 = list.Sum(n => n.Amount);

            // Each percentage line stores the percent as Qty and the base as Price, and divides by
            // 100 for Amount. For example, a base of 1,000,000 at a rate of 5 gives 50,000.
            list.Add(new OrderItem() { Name = "방사형 집수정 기계공사", Unit = "%", Qty = rate.강변여과_방사형집수정.기계공사, Price = 간접공사비, Amount = 간접공사비 * rate.강변여과_방사형집수정.기계공사 / 100 });
            list.Add(new OrderItem() { Name = "방사형 집수정 전기설비", Unit = "%", Qty = rate.강변여과_방사형집수정.전기공사, Price = 간접공사비, Amount = 간접공사비 * rate.강변여과_방사형집수정.전기공사 / 100 });
            list.Add(new OrderItem() { Name = "방사형 집수정 계측제어설비", Unit = "%", Qty = rate.강변여과_방사형집수정.계측제어공사, Price = 간접공사비, Amount = 간접공사비 * rate.강변여과_방사형집수정.계측제어공사 / 100 });
            list.Add(new OrderItem() { Name = "방사형 집수정 조경", Unit = "%", Qty = rate.강변여과_방사형집수정.조경공사, Price = 간접공사비, Amount = 간접공사비 * rate.강변여과_방사형집수정.조경공사 / 100 });
            return list;
        }

        /// <summary>
        /// One catalog line for the given quantity, then three percentage lines on its amount.
        /// Unlike the radial well, there is no 조경 line.
        /// </summary>
        public List<OrderItem> 강변여과_수직형집수정(double 수량)
        {
            List<OrderItem> list = new List<OrderItem>();

            var c = qty.Items.FirstOrDefault(n => n.Code == "GZZZZZ0011N");
            list.Add(new OrderItem() { Item = c, Qty = 수량, 제비율 = rate.제비율 });

            double 간접공사비 = list.Sum(n => n.Amount);
            list.Add(new OrderItem() { Name = "수직형 집수정 기계공사", Unit = "%", Qty = rate.강변여과_수직형집수정.기계공사, Price = 간접공사비, Amount = 간접공사비 * rate.강변여과_수직형집수정.기계공사 / 100 });
            list.Add(new OrderItem() { Name = "수직형 집수정 전기설비", Unit = "%", Qty = rate.강변여과_수직형집수정.전기공사, Price = 간접공사비, Amount = 간접공사비 * rate.강변여과_수직형집수정.전기공사 / 100 });
            list.Add(new OrderItem() { Name = "수직형 집수정 계측제어설비", Unit = "%", Qty = rate.강변여과_수직형집수정.계측제어공사, Price = 간접공사비, Amount = 간접공사비 * rate.강변여과_수직형집수정.계측제어공사 / 100 });
            return list;
        }
        #endregion

        /// <summary>
        /// Seven lines from rows 6 to 12 with 가시설 "없음", otherwise eight from rows 16 to 23, of
        /// a sheet with the 침사지 layout.
        /// </summary>
        private List<OrderItem> 구조물토공(Worksheet sheet, double 시설용량, string 가시설, double laborRate)
        {
            // The row range decides how many lines are built, 8 rows from 16 or 7 rows from 6.
            // This matches the rows the fix and mid helpers read, so their fixed indices stay
            // valid.
            var items = 수량표.Lines(sheet, qty, rate.제비율, laborRate, 가시설 != "없음" ? Enumerable.Range(16, 8) : Enumerable.Range(6, 7));
            // Both lambdas capture the same items list and overwrite its Qty values in place.
            // Whichever one Pick invokes changes the list that is returned below.
            수량표.Pick(sheet, 시설용량, s => 침사지구조물토공_fix(가시설, sheet, items, s), (s, e, min, max) => 침사지구조물토공_mid(시설용량, 가시설, sheet, items, min, max, s, e));
            return items;
        }

        /// <summary>
        /// The structure lines of rows 27 to 39, and the piles of rows 40 and 41 with 말뚝기초, of a
        /// sheet with the 침사지 layout.
        /// </summary>
        private List<OrderItem> 구조물공(Worksheet sheet, double 시설용량, bool 말뚝기초, double laborRate)
        {
            // Range(27, 15) covers rows 27 to 41 and Range(27, 13) covers rows 27 to 39. The count
            // must follow 말뚝기초 because the helpers write items 13 and 14 only in the pile case.
            var items = 수량표.Lines(sheet, qty, rate.제비율, laborRate, Enumerable.Range(27, 말뚝기초 ? 15 : 13));
            수량표.Pick(sheet, 시설용량, s => 침사지구조물공_fix(말뚝기초, sheet, items, s), (s, e, min, max) => 침사지구조물공_mid(시설용량, 말뚝기초, sheet, items, min, max, s, e));
            return items;
        }

        /// <summary>
        /// The parameter named rate is a labor rate passed on as laborRate, and it hides the rate
        /// field inside this method.
        /// </summary>
        public List<OrderItem> 취수펌프장_구조물토공(double 시설용량, string 가시설, double rate)
        {
            return 구조물토공(db.토목.취수시설.x취수펌프장.Worksheets["수량집계"], 시설용량, 가시설, rate);
        }

        /// <summary>
        /// The structure lines, then 구체배관공, 기타공, 구내배관공, 부대공 and 조경공사 as percentages
        /// of their amount.
        /// </summary>
        public List<OrderItem> 취수펌프장_구조물공(double 시설용량, bool 말뚝기초, double rate)
        {
            var items = 구조물공(db.토목.취수시설.x취수펌프장.Worksheets["수량집계"], 시설용량, 말뚝기초, rate);
            // The total is taken once before any additions, so each of the five percentage lines
            // uses the structure-line amount alone.
            var amount = items.Sum(n => n.Amount);
            // this.rate is required because the double parameter rate shadows the IRateDbService
            // field.
            items.Add(수량표.Percent("구체배관공", this.rate.취수펌프장.구체배관공, amount));
            items.Add(수량표.Percent("기타공", this.rate.취수펌프장.기타공_토목, amount));
            items.Add(수량표.Percent("구내배관공", this.rate.취수펌프장.구내배관공, amount));
            items.Add(수량표.Percent("부대공", this.rate.취수펌프장.부대공, amount));
            items.Add(수량표.Percent("조경공사", this.rate.취수펌프장.조경공사, amount));
            return items;
        }

        public List<OrderItem> 취수펌프장_건축(double 시설용량)
        {
            // The building table has no pump-head dependency, so the head is passed as 0 and no
            // head-based calculator is supplied.
            var items = 수량표.Priced(db.건축.x취수펌프장.Worksheets[0], 시설용량, 0, CalcMach2, null);
            // The sum is evaluated before Add runs, so the 기타공 line is not part of its own base.
            items.Add(수량표.Percent("기타공", rate.취수펌프장.기타공_건축, items.Sum(n => n.Amount)));
            return items;
        }

        public List<OrderItem> 취수펌프장_기계(double 시설용량, double 펌프양정)
        {
            // Capacity and pump head are both passed, with CalcMach2 for capacity and CalcMach1
            // for head.
            return 수량표.Priced(db.기계.x취수펌프장.Worksheets[0], 시설용량, 펌프양정, CalcMach2, CalcMach1);
        }

        /// <summary>
        /// The table's lines, the 인버터 line for 인버터개수 units, and 한전직영비 as given.
        /// </summary>
        public List<OrderItem> 취수펌프장_전기(double 시설용량, double 펌프양정, double 인버터개수, double 한전직영비)
        {
            var items = 수량표.Priced(db.전기.x취수펌프장.Worksheets[0], 시설용량, 펌프양정, CalcMach2, CalcMach1);
            // Single throws InvalidOperationException if the priced table has no line named "인버터"
            // or has more than one.
            var inverter = items.Single(n => n.Name == "인버터");
            inverter.Qty = 인버터개수;
            // The table's quantity and amount are replaced by the caller's count at the table's
            // unit price. For example, a price of 2,000,000 for 3 units gives 6,000,000.
            inverter.Amount = inverter.Price * 인버터개수;
            // The utility charge is added after the table lines as one lump-sum line with quantity
            // 1 and is not scaled by capacity.
            items.Add(new OrderItem { Name = "한전직영비", Unit = "식", Qty = 1, Price = 한전직영비, Amount = 한전직영비 });
            return items;
        }

        public List<OrderItem> 취수펌프장_계측제어(double 시설용량)
        {
            // Like the building table, this table is priced on capacity only, with a zero head and
            // no head calculator.
            return 수량표.Priced(db.계측제어.x취수펌프장.Worksheets[0], 시설용량, 0, CalcMach2, null);
        }

        public List<OrderItem> 침사지_구조물토공(double 시설용량, string 가시설, double laborRate)
        {
            // Reads the 침사지 workbook's 수량집계 sheet, so the ratio and 방수종류 setters for 침사지 should
            // run first for their values to take effect.
            return 구조물토공(db.토목.취수시설.x침사지.Worksheets["수량집계"], 시설용량, 가시설, laborRate);
        }

        /// <summary>
        /// The structure lines, then 기타공 and 부대공 as percentages of their amount.
        /// </summary>
        public List<OrderItem> 침사지_구조물공(double 시설용량, bool 말뚝기초, double laborRate)
        {
            var items = 구조물공(db.토목.취수시설.x침사지.Worksheets["수량집계"], 시설용량, 말뚝기초, laborRate);
            var amount = items.Sum(n => n.Amount);
            // Both percentages use the structure total computed before either line is appended.
            items.Add(수량표.Percent("기타공", rate.침사지.기타공, amount));
            items.Add(수량표.Percent("부대공", rate.침사지.부대공, amount));
            return items;
        }

        /// <summary>
        /// The collecting pipe of the 관경 (600, 1000 or 1500; any other adds no pipe) over 연장, the
        /// cofferdam over 가물막이, and 부대공 as a percentage of the two.
        /// </summary>
        public List<OrderItem> 집수매거(double 관경, double 연장, double 가물막이, double laborRate)
        {
            List<OrderItem> list = new List<OrderItem>();
            // The diameter is matched by exact double equality. A value such as 800, or 600.5,
            // maps to null and adds no pipe line.
            var code = 관경 == 600 ? "GZZZZZ0201N" : 관경 == 1000 ? "GZZZZZ0202N" : 관경 == 1500 ? "GZZZZZ0203N" : null;
            if (code != null)
            {
                // Unlike the riverbank filtration lines, these catalog lines carry the labor
                // surcharge in 노무비할증.
                list.Add(new OrderItem() { Item = qty.Items.FirstOrDefault(n => n.Code == code), Qty = 연장, 노무비할증 = laborRate, 제비율 = rate.제비율 });
            }
            // The cofferdam line is always added, even when 가물막이 is 0 or no pipe code was found.
            list.Add(new OrderItem() { Item = qty.Items.FirstOrDefault(n => n.Code == "XZ00000710N"), Qty = 가물막이, 노무비할증 = laborRate, 제비율 = rate.제비율 });
            // The 부대공 base is the pipe and cofferdam amounts summed before this line joins the
            // list.
            list.Add(수량표.Percent("부대공", rate.집수매거_부대공, list.Sum(n => n.Amount)));
            return list;
        }
    }
}
