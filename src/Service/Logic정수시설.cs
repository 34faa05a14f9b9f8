/*
 * Builds priced bills of quantities as lists of OrderItem for several water-treatment process
 * layouts: 표준정수공정, 완속여과공정 and F/A개량. Each public method picks a workbook held by db and hands it
 * to a private builder. The builder creates the lines, then fills each quantity or price from
 * reference sheets or columns laid out by capacity. It copies the value when the requested
 * capacity matches a reference, and otherwise interpolates linearly between the two neighbouring
 * references, using the low flag below the smallest one. The ratio setters write inputs into the
 * shared workbooks and recalculate them, so they must run before the matching quantity methods for
 * those inputs to show in the read cells. db, qty and rate must be assigned before any call.
 */
using System;
using DevExpress.Spreadsheet;
using ObbeLia.Model;
using System.Collections.Generic;
using System.Linq;

namespace ObbeLia.Service
{
    /// <summary>
    /// Holds no state of its own beyond the three service properties, so one instance can be reused
    /// across calls; the workbooks it reads and writes belong to db and are shared with whatever
    /// else uses db.
    /// </summary>
    public class Logic정수시설
    {
        /// <summary>
        /// Source of every workbook read here, grouped by discipline (토목, 건축, 기계, 전기, 계측제어) and
        /// then by process; the ratio setters write into these workbooks in place.
        /// </summary>
        public IDbService db { get; set; }

        /// <summary>
        /// Passed through unchanged to 수량표.Lines whenever lines are built from a sheet's rows.
        /// </summary>
        public IQtyDbService qty { get; set; }

        /// <summary>
        /// Supplies 제비율 for 수량표.Lines and, per process, the percentage properties read for 기타공 and
        /// 구체배관공 lines.
        /// </summary>
        public IRateDbService rate { get; set; }



        /// <summary>
        /// Fills the twelve earthwork quantities by interpolating between the same cell of two
        /// reference sheets whose capacities are min and max. items must hold at least twelve lines
        /// in the order of rows E5 to E16; fewer throws ArgumentOutOfRangeException from the List
        /// indexer.
        /// </summary>
        private void 토공_mid(Worksheet sheet1, Worksheet sheet2, double 시설용량, double min, double max, List<OrderItem> items, bool low = false)
        {
            // Both branches read identical cells. low only switches the formula to MidCalcL, which
            // is algebraically the same straight line as MidCalc, so a capacity below min extends
            // the line downward.
            if (low)
            {
                // items[k] always pairs with row 5 + k of column E in both sheets; inserting a row
                // in the sheet means shifting every index below it.
                items[00].Qty = MidCalcL(min, 시설용량, max, sheet1.Cells["E5"].Value.NumericValue, sheet2.Cells["E5"].Value.NumericValue);
                items[01].Qty = MidCalcL(min, 시설용량, max, sheet1.Cells["E6"].Value.NumericValue, sheet2.Cells["E6"].Value.NumericValue);
                items[02].Qty = MidCalcL(min, 시설용량, max, sheet1.Cells["E7"].Value.NumericValue, sheet2.Cells["E7"].Value.NumericValue);
                items[03].Qty = MidCalcL(min, 시설용량, max, sheet1.Cells["E8"].Value.NumericValue, sheet2.Cells["E8"].Value.NumericValue);
                items[04].Qty = MidCalcL(min, 시설용량, max, sheet1.Cells["E9"].Value.NumericValue, sheet2.Cells["E9"].Value.NumericValue);
                items[05].Qty = MidCalcL(min, 시설용량, max, sheet1.Cells["E10"].Value.NumericValue, sheet2.Cells["E10"].Value.NumericValue);
                items[06].Qty = MidCalcL(min, 시설용량, max, sheet1.Cells["E11"].Value.NumericValue, sheet2.Cells["E11"].Value.NumericValue);
                items[07].Qty = MidCalcL(min, 시설용량, max, sheet1.Cells["E12"].Value.NumericValue, sheet2.Cells["E12"].Value.NumericValue);
                items[08].Qty = MidCalcL(min, 시설용량, max, sheet1.Cells["E13"].Value.NumericValue, sheet2.Cells["E13"].Value.NumericValue);
                items[09].Qty = MidCalcL(min, 시설용량, max, sheet1.Cells["E14"].Value.NumericValue, sheet2.Cells["E14"].Value.NumericValue);
                items[10].Qty = MidCalcL(min, 시설용량, max, sheet1.Cells["E15"].Value.NumericValue, sheet2.Cells["E15"].Value.NumericValue);
                items[11].Qty = MidCalcL(min, 시설용량, max, sheet1.Cells["E16"].Value.NumericValue, sheet2.Cells["E16"].Value.NumericValue);
            }
            else
            {
                // Example: min 1000, max 2000, 시설용량 1500, E5 values 10 and 30 give (30 - 10) /
                // 1000 * 500 + 10 = 20.
                items[00].Qty = MidCalc(min, 시설용량, max, sheet1.Cells["E5"].Value.NumericValue, sheet2.Cells["E5"].Value.NumericValue);
                items[01].Qty = MidCalc(min, 시설용량, max, sheet1.Cells["E6"].Value.NumericValue, sheet2.Cells["E6"].Value.NumericValue);
                items[02].Qty = MidCalc(min, 시설용량, max, sheet1.Cells["E7"].Value.NumericValue, sheet2.Cells["E7"].Value.NumericValue);
                items[03].Qty = MidCalc(min, 시설용량, max, sheet1.Cells["E8"].Value.NumericValue, sheet2.Cells["E8"].Value.NumericValue);
                items[04].Qty = MidCalc(min, 시설용량, max, sheet1.Cells["E9"].Value.NumericValue, sheet2.Cells["E9"].Value.NumericValue);
                items[05].Qty = MidCalc(min, 시설용량, max, sheet1.Cells["E10"].Value.NumericValue, sheet2.Cells["E10"].Value.NumericValue);
                items[06].Qty = MidCalc(min, 시설용량, max, sheet1.Cells["E11"].Value.NumericValue, sheet2.Cells["E11"].Value.NumericValue);
                items[07].Qty = MidCalc(min, 시설용량, max, sheet1.Cells["E12"].Value.NumericValue, sheet2.Cells["E12"].Value.NumericValue);
                items[08].Qty = MidCalc(min, 시설용량, max, sheet1.Cells["E13"].Value.NumericValue, sheet2.Cells["E13"].Value.NumericValue);
                items[09].Qty = MidCalc(min, 시설용량, max, sheet1.Cells["E14"].Value.NumericValue, sheet2.Cells["E14"].Value.NumericValue);
                items[10].Qty = MidCalc(min, 시설용량, max, sheet1.Cells["E15"].Value.NumericValue, sheet2.Cells["E15"].Value.NumericValue);
                items[11].Qty = MidCalc(min, 시설용량, max, sheet1.Cells["E16"].Value.NumericValue, sheet2.Cells["E16"].Value.NumericValue);
            }
        }

        /// <summary>
        /// Used when one reference sheet matches: the quantities are copied from E5:E16 without
        /// interpolation, with the same index-to-row pairing as 토공_mid.
        /// </summary>
        private void 토공_fix(Worksheet sheet, List<OrderItem> items)
        {
            items[00].Qty = sheet.Cells["E5"].Value.NumericValue;
            items[01].Qty = sheet.Cells["E6"].Value.NumericValue;
            items[02].Qty = sheet.Cells["E7"].Value.NumericValue;
            items[03].Qty = sheet.Cells["E8"].Value.NumericValue;
            items[04].Qty = sheet.Cells["E9"].Value.NumericValue;
            items[05].Qty = sheet.Cells["E10"].Value.NumericValue;
            items[06].Qty = sheet.Cells["E11"].Value.NumericValue;
            items[07].Qty = sheet.Cells["E12"].Value.NumericValue;
            items[08].Qty = sheet.Cells["E13"].Value.NumericValue;
            items[09].Qty = sheet.Cells["E14"].Value.NumericValue;
            items[10].Qty = sheet.Cells["E15"].Value.NumericValue;
            items[11].Qty = sheet.Cells["E16"].Value.NumericValue;
        }



        /// <summary>
        /// Straight-line interpolation of a price on pump head between two reference heads; handed
        /// to 수량표.Priced as the second interpolator in 전기, 표준_기계 and 완속_기계.
        /// </summary>
        private double CalcMach1(double 양정, double min, double max, double price1, double price2)
        {
            // Slope times distance from min, plus the price at min. Example: min 20, max 40,
            // prices 100 and 200, head 30 give 5 * 10 + 100 = 150. When max equals min, the double
            // division yields infinity or NaN rather than throwing.
            return (price2 - price1) / (max - min) * (양정 - min) + price1;
        }

        /// <summary>
        /// Same line as CalcMach1, written from the low end: price1 minus slope times (min - 양정),
        /// which equals slope times (양정 - min) plus price1.
        /// </summary>
        private double CalcMach1L(double 양정, double min, double max, double price1, double price2)
        {
            // Example: min 20, max 40, prices 100 and 200, head 10 give 100 - 5 * 10 = 50.
            return price1 - (price2 - price1) / (max - min) * (min - 양정);
        }

        /// <summary>
        /// Interpolates a price on facility capacity; handed to 수량표.Priced as the first
        /// interpolator by every priced table in this class.
        /// </summary>
        private double CalcMach2(double 시설용량, double min, double max, double price1, double price2)
        {
            // Example: min 1000, max 3000, prices 2,000 and 4,000, capacity 2000 give 1 * 1000 +
            // 2000 = 3000.
            return (price2 - price1) / (max - min) * (시설용량 - min) + price1;
        }

        /// <summary>
        /// Low-end form of CalcMach2; for any capacity it returns the same value as CalcMach2.
        /// </summary>
        private double CalcMach2L(double 시설용량, double min, double max, double price1, double price2)
        {
            return price1 - (price2 - price1) / (max - min) * (min - 시설용량);
        }

        /// <summary>
        /// Core interpolation behind every _mid helper: quantity at mid on the line through (min,
        /// minQty) and (max, maxQty). Above max it extrapolates upward.
        /// </summary>
        public double MidCalc(double min, double mid, double max, double minQty, double maxQty)
        {
            // Integer capacities still divide as double because every parameter is double. For
            // example, min 1000 and max 2000 with quantities 0 and 50 give a slope of 0.05 per
            // unit.
            return (maxQty - minQty) / (max - min) * (mid - min) + minQty;
        }

        /// <summary>
        /// Used by the low branches when mid is below min. It returns the same value as MidCalc, so
        /// results can go negative when the quantities rise with capacity.
        /// </summary>
        public double MidCalcL(double min, double mid, double max, double minQty, double maxQty)
        {
            // Example: min 1000, max 2000, minQty 10, maxQty 30, mid 500 give 10 - 0.02 * 500 = 0.
            return minQty - (maxQty - minQty) / (max - min) * (min - mid);
        }

        /// <summary>
        /// Interpolates one unit's structure earthwork. c is the column letter of the unit, so
        /// cells are built as column plus row. The row block depends on 가시설, and it must match the
        /// rows 구조물토공 gave to 수량표.Lines.
        /// </summary>
        private void 구조물토공_mid(Worksheet sheet1, Worksheet sheet2, string c, double 시설용량, double min, double max, string 가시설, List<OrderItem> items, bool low = false)
        {
            if (low)
            {
                // Any 가시설 text other than exactly "없음" selects the eight rows 36 to 43; the
                // comparison is ordinal and case-sensitive, so surrounding spaces also select this
                // block.
                if (가시설 != "없음")
                {
                    // items[k] pairs with row 36 + k here; the seven-row block below pairs
                    // items[k] with row 26 + k.
                    items[00].Qty = MidCalcL(min, 시설용량, max, sheet1.Cells[c + "36"].Value.NumericValue, sheet2.Cells[c + "36"].Value.NumericValue);
                    items[01].Qty = MidCalcL(min, 시설용량, max, sheet1.Cells[c + "37"].Value.NumericValue, sheet2.Cells[c + "37"].Value.NumericValue);
                    items[02].Qty = MidCalcL(min, 시설용량, max, sheet1.Cells[c + "38"].Value.NumericValue, sheet2.Cells[c + "38"].Value.NumericValue);
                    items[03].Qty = MidCalcL(min, 시설용량, max, sheet1.Cells[c + "39"].Value.NumericValue, sheet2.Cells[c + "39"].Value.NumericValue);
                    items[04].Qty = MidCalcL(min, 시설용량, max, sheet1.Cells[c + "40"].Value.NumericValue, sheet2.Cells[c + "40"].Value.NumericValue);
                    items[05].Qty = MidCalcL(min, 시설용량, max, sheet1.Cells[c + "41"].Value.NumericValue, sheet2.Cells[c + "41"].Value.NumericValue);
                    items[06].Qty = MidCalcL(min, 시설용량, max, sheet1.Cells[c + "42"].Value.NumericValue, sheet2.Cells[c + "42"].Value.NumericValue);
                    items[07].Qty = MidCalcL(min, 시설용량, max, sheet1.Cells[c + "43"].Value.NumericValue, sheet2.Cells[c + "43"].Value.NumericValue);
                }
                else
                {
                    // Only items 0 to 6 are written in this block; a list built for the eight-row
                    // block would keep its eighth line untouched.
                    items[00].Qty = MidCalcL(min, 시설용량, max, sheet1.Cells[c + "26"].Value.NumericValue, sheet2.Cells[c + "26"].Value.NumericValue);
                    items[01].Qty = MidCalcL(min, 시설용량, max, sheet1.Cells[c + "27"].Value.NumericValue, sheet2.Cells[c + "27"].Value.NumericValue);
                    items[02].Qty = MidCalcL(min, 시설용량, max, sheet1.Cells[c + "28"].Value.NumericValue, sheet2.Cells[c + "28"].Value.NumericValue);
                    items[03].Qty = MidCalcL(min, 시설용량, max, sheet1.Cells[c + "29"].Value.NumericValue, sheet2.Cells[c + "29"].Value.NumericValue);
                    items[04].Qty = MidCalcL(min, 시설용량, max, sheet1.Cells[c + "30"].Value.NumericValue, sheet2.Cells[c + "30"].Value.NumericValue);
                    items[05].Qty = MidCalcL(min, 시설용량, max, sheet1.Cells[c + "31"].Value.NumericValue, sheet2.Cells[c + "31"].Value.NumericValue);
                    items[06].Qty = MidCalcL(min, 시설용량, max, sheet1.Cells[c + "32"].Value.NumericValue, sheet2.Cells[c + "32"].Value.NumericValue);
                }
            }
            else
            {
                // Same row selection as the low branch, with the MidCalc form of the formula.
                if (가시설 != "없음")
                {
                    items[00].Qty = MidCalc(min, 시설용량, max, sheet1.Cells[c + "36"].Value.NumericValue, sheet2.Cells[c + "36"].Value.NumericValue);
                    items[01].Qty = MidCalc(min, 시설용량, max, sheet1.Cells[c + "37"].Value.NumericValue, sheet2.Cells[c + "37"].Value.NumericValue);
                    items[02].Qty = MidCalc(min, 시설용량, max, sheet1.Cells[c + "38"].Value.NumericValue, sheet2.Cells[c + "38"].Value.NumericValue);
                    items[03].Qty = MidCalc(min, 시설용량, max, sheet1.Cells[c + "39"].Value.NumericValue, sheet2.Cells[c + "39"].Value.NumericValue);
                    items[04].Qty = MidCalc(min, 시설용량, max, sheet1.Cells[c + "40"].Value.NumericValue, sheet2.Cells[c + "40"].Value.NumericValue);
                    items[05].Qty = MidCalc(min, 시설용량, max, sheet1.Cells[c + "41"].Value.NumericValue, sheet2.Cells[c + "41"].Value.NumericValue);
                    items[06].Qty = MidCalc(min, 시설용량, max, sheet1.Cells[c + "42"].Value.NumericValue, sheet2.Cells[c + "42"].Value.NumericValue);
                    items[07].Qty = MidCalc(min, 시설용량, max, sheet1.Cells[c + "43"].Value.NumericValue, sheet2.Cells[c + "43"].Value.NumericValue);
                }
                else
                {
                    // Example for column D: D26 holding 4 and 8 on sheets with capacities 1000 and
                    // 3000 gives 6 at capacity 2000.
                    items[00].Qty = MidCalc(min, 시설용량, max, sheet1.Cells[c + "26"].Value.NumericValue, sheet2.Cells[c + "26"].Value.NumericValue);
                    items[01].Qty = MidCalc(min, 시설용량, max, sheet1.Cells[c + "27"].Value.NumericValue, sheet2.Cells[c + "27"].Value.NumericValue);
                    items[02].Qty = MidCalc(min, 시설용량, max, sheet1.Cells[c + "28"].Value.NumericValue, sheet2.Cells[c + "28"].Value.NumericValue);
                    items[03].Qty = MidCalc(min, 시설용량, max, sheet1.Cells[c + "29"].Value.NumericValue, sheet2.Cells[c + "29"].Value.NumericValue);
                    items[04].Qty = MidCalc(min, 시설용량, max, sheet1.Cells[c + "30"].Value.NumericValue, sheet2.Cells[c + "30"].Value.NumericValue);
                    items[05].Qty = MidCalc(min, 시설용량, max, sheet1.Cells[c + "31"].Value.NumericValue, sheet2.Cells[c + "31"].Value.NumericValue);
                    items[06].Qty = MidCalc(min, 시설용량, max, sheet1.Cells[c + "32"].Value.NumericValue, sheet2.Cells[c + "32"].Value.NumericValue);
                }
            }
        }

        /// <summary>
        /// Exact-match counterpart of 구조물토공_mid: it copies the unit's column cells from the one
        /// matching sheet, with the same 가시설 row choice.
        /// </summary>
        private void 구조물토공_fix(Worksheet sheet, string c, string 가시설, List<OrderItem> items)
        {
            // Must use the same "없음" test as 구조물토공 so that the lines built and the rows copied
            // line up.
            if (가시설 != "없음")
            {
                items[00].Qty = sheet.Cells[c + "36"].Value.NumericValue;
                items[01].Qty = sheet.Cells[c + "37"].Value.NumericValue;
                items[02].Qty = sheet.Cells[c + "38"].Value.NumericValue;
                items[03].Qty = sheet.Cells[c + "39"].Value.NumericValue;
                items[04].Qty = sheet.Cells[c + "40"].Value.NumericValue;
                items[05].Qty = sheet.Cells[c + "41"].Value.NumericValue;
                items[06].Qty = sheet.Cells[c + "42"].Value.NumericValue;
                items[07].Qty = sheet.Cells[c + "43"].Value.NumericValue;
            }
            else
            {
                items[00].Qty = sheet.Cells[c + "26"].Value.NumericValue;
                items[01].Qty = sheet.Cells[c + "27"].Value.NumericValue;
                items[02].Qty = sheet.Cells[c + "28"].Value.NumericValue;
                items[03].Qty = sheet.Cells[c + "29"].Value.NumericValue;
                items[04].Qty = sheet.Cells[c + "30"].Value.NumericValue;
                items[05].Qty = sheet.Cells[c + "31"].Value.NumericValue;
                items[06].Qty = sheet.Cells[c + "32"].Value.NumericValue;
            }
        }

        /// <summary>
        /// Interpolates the eighteen structure rows 47 to 64 for unit column c. 말뚝기초 gates the two
        /// rows 60 and 61, which become zero when it is false.
        /// </summary>
        private void 구조물공_mid(Worksheet sheet1, Worksheet sheet2, string c, double 시설용량, double min, double max, bool 말뚝기초, List<OrderItem> items, bool low = false)
        {
            if (low)
            {
                // items[k] pairs with row 47 + k throughout, so items 13 and 14 are rows 60 and
                // 61.
                items[00].Qty = MidCalcL(min, 시설용량, max, sheet1.Cells[c + "47"].Value.NumericValue, sheet2.Cells[c + "47"].Value.NumericValue);
                items[01].Qty = MidCalcL(min, 시설용량, max, sheet1.Cells[c + "48"].Value.NumericValue, sheet2.Cells[c + "48"].Value.NumericValue);
                items[02].Qty = MidCalcL(min, 시설용량, max, sheet1.Cells[c + "49"].Value.NumericValue, sheet2.Cells[c + "49"].Value.NumericValue);
                items[03].Qty = MidCalcL(min, 시설용량, max, sheet1.Cells[c + "50"].Value.NumericValue, sheet2.Cells[c + "50"].Value.NumericValue);
                items[04].Qty = MidCalcL(min, 시설용량, max, sheet1.Cells[c + "51"].Value.NumericValue, sheet2.Cells[c + "51"].Value.NumericValue);
                items[05].Qty = MidCalcL(min, 시설용량, max, sheet1.Cells[c + "52"].Value.NumericValue, sheet2.Cells[c + "52"].Value.NumericValue);
                items[06].Qty = MidCalcL(min, 시설용량, max, sheet1.Cells[c + "53"].Value.NumericValue, sheet2.Cells[c + "53"].Value.NumericValue);
                items[07].Qty = MidCalcL(min, 시설용량, max, sheet1.Cells[c + "54"].Value.NumericValue, sheet2.Cells[c + "54"].Value.NumericValue);
                items[08].Qty = MidCalcL(min, 시설용량, max, sheet1.Cells[c + "55"].Value.NumericValue, sheet2.Cells[c + "55"].Value.NumericValue);
                items[09].Qty = MidCalcL(min, 시설용량, max, sheet1.Cells[c + "56"].Value.NumericValue, sheet2.Cells[c + "56"].Value.NumericValue);
                items[10].Qty = MidCalcL(min, 시설용량, max, sheet1.Cells[c + "57"].Value.NumericValue, sheet2.Cells[c + "57"].Value.NumericValue);
                items[11].Qty = MidCalcL(min, 시설용량, max, sheet1.Cells[c + "58"].Value.NumericValue, sheet2.Cells[c + "58"].Value.NumericValue);
                items[12].Qty = MidCalcL(min, 시설용량, max, sheet1.Cells[c + "59"].Value.NumericValue, sheet2.Cells[c + "59"].Value.NumericValue);
                // When 말뚝기초 is false the sheets are not read for these rows; the float literal 0f
                // widens to double 0.
                items[13].Qty = 말뚝기초 ? MidCalcL(min, 시설용량, max, sheet1.Cells[c + "60"].Value.NumericValue, sheet2.Cells[c + "60"].Value.NumericValue) : 0f;
                items[14].Qty = 말뚝기초 ? MidCalcL(min, 시설용량, max, sheet1.Cells[c + "61"].Value.NumericValue, sheet2.Cells[c + "61"].Value.NumericValue) : 0f;
                items[15].Qty = MidCalcL(min, 시설용량, max, sheet1.Cells[c + "62"].Value.NumericValue, sheet2.Cells[c + "62"].Value.NumericValue);
                items[16].Qty = MidCalcL(min, 시설용량, max, sheet1.Cells[c + "63"].Value.NumericValue, sheet2.Cells[c + "63"].Value.NumericValue);
                items[17].Qty = MidCalcL(min, 시설용량, max, sheet1.Cells[c + "64"].Value.NumericValue, sheet2.Cells[c + "64"].Value.NumericValue);
            }
            else
            {
                // Same pairing as the low branch with MidCalc; the 말뚝기초 gate on items 13 and 14 is
                // repeated below.
                items[00].Qty = MidCalc(min, 시설용량, max, sheet1.Cells[c + "47"].Value.NumericValue, sheet2.Cells[c + "47"].Value.NumericValue);
                items[01].Qty = MidCalc(min, 시설용량, max, sheet1.Cells[c + "48"].Value.NumericValue, sheet2.Cells[c + "48"].Value.NumericValue);
                items[02].Qty = MidCalc(min, 시설용량, max, sheet1.Cells[c + "49"].Value.NumericValue, sheet2.Cells[c + "49"].Value.NumericValue);
                items[03].Qty = MidCalc(min, 시설용량, max, sheet1.Cells[c + "50"].Value.NumericValue, sheet2.Cells[c + "50"].Value.NumericValue);
                items[04].Qty = MidCalc(min, 시설용량, max, sheet1.Cells[c + "51"].Value.NumericValue, sheet2.Cells[c + "51"].Value.NumericValue);
                items[05].Qty = MidCalc(min, 시설용량, max, sheet1.Cells[c + "52"].Value.NumericValue, sheet2.Cells[c + "52"].Value.NumericValue);
                items[06].Qty = MidCalc(min, 시설용량, max, sheet1.Cells[c + "53"].Value.NumericValue, sheet2.Cells[c + "53"].Value.NumericValue);
                items[07].Qty = MidCalc(min, 시설용량, max, sheet1.Cells[c + "54"].Value.NumericValue, sheet2.Cells[c + "54"].Value.NumericValue);
                items[08].Qty = MidCalc(min, 시설용량, max, sheet1.Cells[c + "55"].Value.NumericValue, sheet2.Cells[c + "55"].Value.NumericValue);
                items[09].Qty = MidCalc(min, 시설용량, max, sheet1.Cells[c + "56"].Value.NumericValue, sheet2.Cells[c + "56"].Value.NumericValue);
                items[10].Qty = MidCalc(min, 시설용량, max, sheet1.Cells[c + "57"].Value.NumericValue, sheet2.Cells[c + "57"].Value.NumericValue);
                items[11].Qty = MidCalc(min, 시설용량, max, sheet1.Cells[c + "58"].Value.NumericValue, sheet2.Cells[c + "58"].Value.NumericValue);
                items[12].Qty = MidCalc(min, 시설용량, max, sheet1.Cells[c + "59"].Value.NumericValue, sheet2.Cells[c + "59"].Value.NumericValue);
                // Pile rows stay at zero quantity without 말뚝기초; the lines themselves remain in the
                // list.
                items[13].Qty = 말뚝기초 ? MidCalc(min, 시설용량, max, sheet1.Cells[c + "60"].Value.NumericValue, sheet2.Cells[c + "60"].Value.NumericValue) : 0f;
                items[14].Qty = 말뚝기초 ? MidCalc(min, 시설용량, max, sheet1.Cells[c + "61"].Value.NumericValue, sheet2.Cells[c + "61"].Value.NumericValue) : 0f;
                items[15].Qty = MidCalc(min, 시설용량, max, sheet1.Cells[c + "62"].Value.NumericValue, sheet2.Cells[c + "62"].Value.NumericValue);
                items[16].Qty = MidCalc(min, 시설용량, max, sheet1.Cells[c + "63"].Value.NumericValue, sheet2.Cells[c + "63"].Value.NumericValue);
                items[17].Qty = MidCalc(min, 시설용량, max, sheet1.Cells[c + "64"].Value.NumericValue, sheet2.Cells[c + "64"].Value.NumericValue);
            }
        }

        /// <summary>
        /// Exact-match copy of the eighteen structure rows from one reference sheet, applying the
        /// same 말뚝기초 gate.
        /// </summary>
        private void 구조물공_fix(Worksheet sheet, string c, bool 말뚝기초, List<OrderItem> items)
        {
            items[00].Qty = sheet.Cells[c + "47"].Value.NumericValue;
            items[01].Qty = sheet.Cells[c + "48"].Value.NumericValue;
            items[02].Qty = sheet.Cells[c + "49"].Value.NumericValue;
            items[03].Qty = sheet.Cells[c + "50"].Value.NumericValue;
            items[04].Qty = sheet.Cells[c + "51"].Value.NumericValue;
            items[05].Qty = sheet.Cells[c + "52"].Value.NumericValue;
            items[06].Qty = sheet.Cells[c + "53"].Value.NumericValue;
            items[07].Qty = sheet.Cells[c + "54"].Value.NumericValue;
            items[08].Qty = sheet.Cells[c + "55"].Value.NumericValue;
            items[09].Qty = sheet.Cells[c + "56"].Value.NumericValue;
            items[10].Qty = sheet.Cells[c + "57"].Value.NumericValue;
            items[11].Qty = sheet.Cells[c + "58"].Value.NumericValue;
            items[12].Qty = sheet.Cells[c + "59"].Value.NumericValue;
            // Pile rows 60 and 61 are zeroed instead of read when 말뚝기초 is false.
            items[13].Qty = 말뚝기초 ? sheet.Cells[c + "60"].Value.NumericValue : 0f;
            items[14].Qty = 말뚝기초 ? sheet.Cells[c + "61"].Value.NumericValue : 0f;
            items[15].Qty = sheet.Cells[c + "62"].Value.NumericValue;
            items[16].Qty = sheet.Cells[c + "63"].Value.NumericValue;
            items[17].Qty = sheet.Cells[c + "64"].Value.NumericValue;
        }

        /// <summary>
        /// Building lines use one sheet with one column per reference capacity, so s and e are the
        /// column letters of the lower and upper reference. Results go to Price and Amount, not
        /// Qty, because 건축 fixes every Qty at 1.
        /// </summary>
        private void 건축_mid(Worksheet sheet, string s, string e, double 시설용량, double min, double max, List<OrderItem> items, bool low = false)
        {
            // Rows 4 to 25 map to items 0 to 21; items must hold at least 22 lines.
            if (low)
            {
                // The chained assignment stores the value in Price and then assigns the same value
                // to Amount, so the lump-sum line's amount equals its price.
                items[00].Amount = items[00].Price = MidCalcL(min, 시설용량, max, sheet.Cells[s + "4"].Value.NumericValue, sheet.Cells[e + "4"].Value.NumericValue);
                items[01].Amount = items[01].Price = MidCalcL(min, 시설용량, max, sheet.Cells[s + "5"].Value.NumericValue, sheet.Cells[e + "5"].Value.NumericValue);
                items[02].Amount = items[02].Price = MidCalcL(min, 시설용량, max, sheet.Cells[s + "6"].Value.NumericValue, sheet.Cells[e + "6"].Value.NumericValue);
                items[03].Amount = items[03].Price = MidCalcL(min, 시설용량, max, sheet.Cells[s + "7"].Value.NumericValue, sheet.Cells[e + "7"].Value.NumericValue);
                items[04].Amount = items[04].Price = MidCalcL(min, 시설용량, max, sheet.Cells[s + "8"].Value.NumericValue, sheet.Cells[e + "8"].Value.NumericValue);
                items[05].Amount = items[05].Price = MidCalcL(min, 시설용량, max, sheet.Cells[s + "9"].Value.NumericValue, sheet.Cells[e + "9"].Value.NumericValue);
                items[06].Amount = items[06].Price = MidCalcL(min, 시설용량, max, sheet.Cells[s + "10"].Value.NumericValue, sheet.Cells[e + "10"].Value.NumericValue);
                items[07].Amount = items[07].Price = MidCalcL(min, 시설용량, max, sheet.Cells[s + "11"].Value.NumericValue, sheet.Cells[e + "11"].Value.NumericValue);
                items[08].Amount = items[08].Price = MidCalcL(min, 시설용량, max, sheet.Cells[s + "12"].Value.NumericValue, sheet.Cells[e + "12"].Value.NumericValue);
                items[09].Amount = items[09].Price = MidCalcL(min, 시설용량, max, sheet.Cells[s + "13"].Value.NumericValue, sheet.Cells[e + "13"].Value.NumericValue);
                items[10].Amount = items[10].Price = MidCalcL(min, 시설용량, max, sheet.Cells[s + "14"].Value.NumericValue, sheet.Cells[e + "14"].Value.NumericValue);
                items[11].Amount = items[11].Price = MidCalcL(min, 시설용량, max, sheet.Cells[s + "15"].Value.NumericValue, sheet.Cells[e + "15"].Value.NumericValue);
                items[12].Amount = items[12].Price = MidCalcL(min, 시설용량, max, sheet.Cells[s + "16"].Value.NumericValue, sheet.Cells[e + "16"].Value.NumericValue);
                items[13].Amount = items[13].Price = MidCalcL(min, 시설용량, max, sheet.Cells[s + "17"].Value.NumericValue, sheet.Cells[e + "17"].Value.NumericValue);
                items[14].Amount = items[14].Price = MidCalcL(min, 시설용량, max, sheet.Cells[s + "18"].Value.NumericValue, sheet.Cells[e + "18"].Value.NumericValue);
                items[15].Amount = items[15].Price = MidCalcL(min, 시설용량, max, sheet.Cells[s + "19"].Value.NumericValue, sheet.Cells[e + "19"].Value.NumericValue);
                items[16].Amount = items[16].Price = MidCalcL(min, 시설용량, max, sheet.Cells[s + "20"].Value.NumericValue, sheet.Cells[e + "20"].Value.NumericValue);
                items[17].Amount = items[17].Price = MidCalcL(min, 시설용량, max, sheet.Cells[s + "21"].Value.NumericValue, sheet.Cells[e + "21"].Value.NumericValue);
                items[18].Amount = items[18].Price = MidCalcL(min, 시설용량, max, sheet.Cells[s + "22"].Value.NumericValue, sheet.Cells[e + "22"].Value.NumericValue);
                items[19].Amount = items[19].Price = MidCalcL(min, 시설용량, max, sheet.Cells[s + "23"].Value.NumericValue, sheet.Cells[e + "23"].Value.NumericValue);
                items[20].Amount = items[20].Price = MidCalcL(min, 시설용량, max, sheet.Cells[s + "24"].Value.NumericValue, sheet.Cells[e + "24"].Value.NumericValue);
                items[21].Amount = items[21].Price = MidCalcL(min, 시설용량, max, sheet.Cells[s + "25"].Value.NumericValue, sheet.Cells[e + "25"].Value.NumericValue);
            }
            else
            {
                // Example: s-column value 100,000,000, e-column value 150,000,000, references 5000
                // and 10000, capacity 7500 give 125,000,000 in both Price and Amount.
                items[00].Amount = items[00].Price = MidCalc(min, 시설용량, max, sheet.Cells[s + "4"].Value.NumericValue, sheet.Cells[e + "4"].Value.NumericValue);
                items[01].Amount = items[01].Price = MidCalc(min, 시설용량, max, sheet.Cells[s + "5"].Value.NumericValue, sheet.Cells[e + "5"].Value.NumericValue);
                items[02].Amount = items[02].Price = MidCalc(min, 시설용량, max, sheet.Cells[s + "6"].Value.NumericValue, sheet.Cells[e + "6"].Value.NumericValue);
                items[03].Amount = items[03].Price = MidCalc(min, 시설용량, max, sheet.Cells[s + "7"].Value.NumericValue, sheet.Cells[e + "7"].Value.NumericValue);
                items[04].Amount = items[04].Price = MidCalc(min, 시설용량, max, sheet.Cells[s + "8"].Value.NumericValue, sheet.Cells[e + "8"].Value.NumericValue);
                items[05].Amount = items[05].Price = MidCalc(min, 시설용량, max, sheet.Cells[s + "9"].Value.NumericValue, sheet.Cells[e + "9"].Value.NumericValue);
                items[06].Amount = items[06].Price = MidCalc(min, 시설용량, max, sheet.Cells[s + "10"].Value.NumericValue, sheet.Cells[e + "10"].Value.NumericValue);
                items[07].Amount = items[07].Price = MidCalc(min, 시설용량, max, sheet.Cells[s + "11"].Value.NumericValue, sheet.Cells[e + "11"].Value.NumericValue);
                items[08].Amount = items[08].Price = MidCalc(min, 시설용량, max, sheet.Cells[s + "12"].Value.NumericValue, sheet.Cells[e + "12"].Value.NumericValue);
                items[09].Amount = items[09].Price = MidCalc(min, 시설용량, max, sheet.Cells[s + "13"].Value.NumericValue, sheet.Cells[e + "13"].Value.NumericValue);
                items[10].Amount = items[10].Price = MidCalc(min, 시설용량, max, sheet.Cells[s + "14"].Value.NumericValue, sheet.Cells[e + "14"].Value.NumericValue);
                items[11].Amount = items[11].Price = MidCalc(min, 시설용량, max, sheet.Cells[s + "15"].Value.NumericValue, sheet.Cells[e + "15"].Value.NumericValue);
                items[12].Amount = items[12].Price = MidCalc(min, 시설용량, max, sheet.Cells[s + "16"].Value.NumericValue, sheet.Cells[e + "16"].Value.NumericValue);
                items[13].Amount = items[13].Price = MidCalc(min, 시설용량, max, sheet.Cells[s + "17"].Value.NumericValue, sheet.Cells[e + "17"].Value.NumericValue);
                items[14].Amount = items[14].Price = MidCalc(min, 시설용량, max, sheet.Cells[s + "18"].Value.NumericValue, sheet.Cells[e + "18"].Value.NumericValue);
                items[15].Amount = items[15].Price = MidCalc(min, 시설용량, max, sheet.Cells[s + "19"].Value.NumericValue, sheet.Cells[e + "19"].Value.NumericValue);
                items[16].Amount = items[16].Price = MidCalc(min, 시설용량, max, sheet.Cells[s + "20"].Value.NumericValue, sheet.Cells[e + "20"].Value.NumericValue);
                items[17].Amount = items[17].Price = MidCalc(min, 시설용량, max, sheet.Cells[s + "21"].Value.NumericValue, sheet.Cells[e + "21"].Value.NumericValue);
                items[18].Amount = items[18].Price = MidCalc(min, 시설용량, max, sheet.Cells[s + "22"].Value.NumericValue, sheet.Cells[e + "22"].Value.NumericValue);
                items[19].Amount = items[19].Price = MidCalc(min, 시설용량, max, sheet.Cells[s + "23"].Value.NumericValue, sheet.Cells[e + "23"].Value.NumericValue);
                items[20].Amount = items[20].Price = MidCalc(min, 시설용량, max, sheet.Cells[s + "24"].Value.NumericValue, sheet.Cells[e + "24"].Value.NumericValue);
                items[21].Amount = items[21].Price = MidCalc(min, 시설용량, max, sheet.Cells[s + "25"].Value.NumericValue, sheet.Cells[e + "25"].Value.NumericValue);
            }
        }

        /// <summary>
        /// Exact-match form: column s is the reference capacity equal to, or the largest below, the
        /// requested one, as chosen by 수량표.Pick.
        /// </summary>
        private void 건축_fix(Worksheet sheet, string s, List<OrderItem> items)
        {
            // Same row-to-index pairing as 건축_mid: items[k] is row 4 + k.
            items[00].Amount = items[00].Price = sheet.Cells[s + "4"].Value.NumericValue;
            items[01].Amount = items[01].Price = sheet.Cells[s + "5"].Value.NumericValue;
            items[02].Amount = items[02].Price = sheet.Cells[s + "6"].Value.NumericValue;
            items[03].Amount = items[03].Price = sheet.Cells[s + "7"].Value.NumericValue;
            items[04].Amount = items[04].Price = sheet.Cells[s + "8"].Value.NumericValue;
            items[05].Amount = items[05].Price = sheet.Cells[s + "9"].Value.NumericValue;
            items[06].Amount = items[06].Price = sheet.Cells[s + "10"].Value.NumericValue;
            items[07].Amount = items[07].Price = sheet.Cells[s + "11"].Value.NumericValue;
            items[08].Amount = items[08].Price = sheet.Cells[s + "12"].Value.NumericValue;
            items[09].Amount = items[09].Price = sheet.Cells[s + "13"].Value.NumericValue;
            items[10].Amount = items[10].Price = sheet.Cells[s + "14"].Value.NumericValue;
            items[11].Amount = items[11].Price = sheet.Cells[s + "15"].Value.NumericValue;
            items[12].Amount = items[12].Price = sheet.Cells[s + "16"].Value.NumericValue;
            items[13].Amount = items[13].Price = sheet.Cells[s + "17"].Value.NumericValue;
            items[14].Amount = items[14].Price = sheet.Cells[s + "18"].Value.NumericValue;
            items[15].Amount = items[15].Price = sheet.Cells[s + "19"].Value.NumericValue;
            items[16].Amount = items[16].Price = sheet.Cells[s + "20"].Value.NumericValue;
            items[17].Amount = items[17].Price = sheet.Cells[s + "21"].Value.NumericValue;
            items[18].Amount = items[18].Price = sheet.Cells[s + "22"].Value.NumericValue;
            items[19].Amount = items[19].Price = sheet.Cells[s + "23"].Value.NumericValue;
            items[20].Amount = items[20].Price = sheet.Cells[s + "24"].Value.NumericValue;
            items[21].Amount = items[21].Price = sheet.Cells[s + "25"].Value.NumericValue;
        }



        #region ======== 개량CASE (도막방수) 토공_비율 설정 ========

        /// <summary>
        /// 도막방수 유무에 따라 토공수량 계산 비율을 개량CASE에 적용
        /// </summary>
        public void 개량_토공비율(string 도막방수)
        {
            // The string is written as is; the formulas of 수량집계 that depend on Q4 only change
            // after the recalculation below.
            db.토목.정수시설.xFA개량.Worksheets["수량집계"].Cells["Q4"].SetValue(도막방수);
            // Recalculates the whole F/A개량 workbook; 개량_토공 reads the same sheet and reflects this
            // value only if this runs first.
            db.토목.정수시설.xFA개량.Calculate();
        }

        /// <summary>
        /// Unlike 토공_mid, both references are columns s and e of one sheet, rows 5 to 10; items
        /// must hold at least six lines.
        /// </summary>
        private void 개량토공_mid(Worksheet sheet, double 시설용량, double min, double max, string s, string e, List<OrderItem> items, bool low = false)
        {
            if (low)
            {
                // items[k] pairs with row 5 + k in both columns.
                items[00].Qty = MidCalcL(min, 시설용량, max, sheet.Cells[s + "5"].Value.NumericValue, sheet.Cells[e + "5"].Value.NumericValue);
                items[01].Qty = MidCalcL(min, 시설용량, max, sheet.Cells[s + "6"].Value.NumericValue, sheet.Cells[e + "6"].Value.NumericValue);
                items[02].Qty = MidCalcL(min, 시설용량, max, sheet.Cells[s + "7"].Value.NumericValue, sheet.Cells[e + "7"].Value.NumericValue);
                items[03].Qty = MidCalcL(min, 시설용량, max, sheet.Cells[s + "8"].Value.NumericValue, sheet.Cells[e + "8"].Value.NumericValue);
                items[04].Qty = MidCalcL(min, 시설용량, max, sheet.Cells[s + "9"].Value.NumericValue, sheet.Cells[e + "9"].Value.NumericValue);
                items[05].Qty = MidCalcL(min, 시설용량, max, sheet.Cells[s + "10"].Value.NumericValue, sheet.Cells[e + "10"].Value.NumericValue);
            }
            else
            {
                // Example: columns with 12 and 18 at capacities 1000 and 2000 give 15 at 1500.
                items[00].Qty = MidCalc(min, 시설용량, max, sheet.Cells[s + "5"].Value.NumericValue, sheet.Cells[e + "5"].Value.NumericValue);
                items[01].Qty = MidCalc(min, 시설용량, max, sheet.Cells[s + "6"].Value.NumericValue, sheet.Cells[e + "6"].Value.NumericValue);
                items[02].Qty = MidCalc(min, 시설용량, max, sheet.Cells[s + "7"].Value.NumericValue, sheet.Cells[e + "7"].Value.NumericValue);
                items[03].Qty = MidCalc(min, 시설용량, max, sheet.Cells[s + "8"].Value.NumericValue, sheet.Cells[e + "8"].Value.NumericValue);
                items[04].Qty = MidCalc(min, 시설용량, max, sheet.Cells[s + "9"].Value.NumericValue, sheet.Cells[e + "9"].Value.NumericValue);
                items[05].Qty = MidCalc(min, 시설용량, max, sheet.Cells[s + "10"].Value.NumericValue, sheet.Cells[e + "10"].Value.NumericValue);
            }
        }

        /// <summary>
        /// Exact-match copy of rows 5 to 10 from column c.
        /// </summary>
        private void 개량토공_fix(Worksheet sheet, string c, List<OrderItem> items)
        {
            items[00].Qty = sheet.Cells[c + "5"].Value.NumericValue;
            items[01].Qty = sheet.Cells[c + "6"].Value.NumericValue;
            items[02].Qty = sheet.Cells[c + "7"].Value.NumericValue;
            items[03].Qty = sheet.Cells[c + "8"].Value.NumericValue;
            items[04].Qty = sheet.Cells[c + "9"].Value.NumericValue;
            items[05].Qty = sheet.Cells[c + "10"].Value.NumericValue;
        }

        #endregion

        /// <summary>
        /// Calls fix with the reference sheet of 시설용량 (the largest above them all), or mid with
        /// the two sheets around it and their capacities; below the smallest, mid gets the two
        /// smallest and low. Sheet 0 holds the inputs, every other sheet one reference capacity in
        /// B1, in rising order.
        /// </summary>
        private static void 기준(Workbook book, double 시설용량, Action<Worksheet> fix, Action<Worksheet, Worksheet, double, double, bool> mid)
        {
            // Sheet 0 is skipped, so a workbook with n sheets yields n - 1 references; with only
            // sheet 0 both lists are empty.
            var sheets = Enumerable.Range(1, book.Worksheets.Count - 1).Select(i => book.Worksheets[i]).ToList();
            // Capacities are read in sheet order and never sorted, so the workbook's sheet order
            // is what defines the ranges.
            var capacities = sheets.Select(n => n.Cells["B1"].Value.NumericValue).ToList();
            // The two range callbacks differ only in the last argument passed to mid, so helpers
            // receive low = true only through the third callback.
            수량표.Pick(capacities, 시설용량, k => fix(sheets[k]), (s, e) => mid(sheets[s], sheets[e], capacities[s], capacities[e], false),
                (s, e) => mid(sheets[s], sheets[e], capacities[s], capacities[e], true));
        }

        /// <summary>
        /// The ratios arrive as percentages and are stored as fractions on the 입력값 sheet, whose
        /// cells the earthwork and waterproofing rows of every reference sheet read.
        /// </summary>
        private static void 토공비율(Workbook book, double 풍화암, double 연암, string 방수종류)
        {
            // Throws if the workbook has no sheet named 입력값; the builders read the values only
            // through this sheet's formulas.
            var sheet = book.Worksheets["입력값"];
            // Example: 풍화암 30 is stored as 0.3.
            sheet.Cells["B2"].SetValue(풍화암 / 100);
            sheet.Cells["B3"].SetValue(연암 / 100);
            // 방수종류 is stored as text, so the sheet formulas compare it as a string.
            sheet.Cells["B4"].SetValue(방수종류);
            // Recalculation makes the reference sheets' cells show the new ratios before 표준토공 or
            // 완속토공 read them.
            book.Calculate();
        }

        /// <summary>
        /// The twelve site earthwork lines of E5:E16.
        /// </summary>
        private List<OrderItem> 토공(Workbook book, double 시설용량, double labor)
        {
            // labor is passed as the ratio argument of 수량표.Lines; rows 5 to 16 of the first
            // reference sheet supply the lines, in row order.
            var items = 수량표.Lines(book.Worksheets[1], qty, rate.제비율, labor, Enumerable.Range(5, 12));
            // 기준 overwrites the Qty of those same line objects, so the list returned below already
            // carries the capacity-based quantities.
            기준(book, 시설용량, sheet => 토공_fix(sheet, items), (s1, s2, min, max, low) => 토공_mid(s1, s2, 시설용량, min, max, items, low));
            return items;
        }

        /// <summary>
        /// The unit's earthwork: seven lines from rows 26 to 32 with 가시설 "없음", otherwise eight
        /// from rows 36 to 43.
        /// </summary>
        private List<OrderItem> 구조물토공(Workbook book, double 시설용량, string 가시설, double labor, string column)
        {
            // The row range chosen here must agree with the 가시설 test in 구조물토공_fix and 구조물토공_mid,
            // which index the lines by position.
            var items = 수량표.Lines(book.Worksheets[1], qty, rate.제비율, labor, 가시설 != "없음" ? Enumerable.Range(36, 8) : Enumerable.Range(26, 7));
            // column is the unit's column letter and is passed on to both helpers unchanged.
            기준(book, 시설용량, sheet => 구조물토공_fix(sheet, column, 가시설, items), (s1, s2, min, max, low) => 구조물토공_mid(s1, s2, column, 시설용량, min, max, 가시설, items, low));
            return items;
        }

        /// <summary>
        /// The unit's 18 structure lines of rows 47 to 64, then the equipment lines of rows 65 and
        /// 66 that hold a quantity in the column (막여과지's two), then 구체배관공 and 기타공 as
        /// percentages of the 18 lines' amount, at the rates that rates holds for the unit row 3
        /// names in the column.
        /// </summary>
        private List<OrderItem> 구조물공(Workbook book, object rates, double 시설용량, bool 말뚝기초, double labor, string column)
        {
            // Lines for rows 47 to 64 come from the first reference sheet, so that sheet's rows
            // set names and order for every capacity.
            var items = 수량표.Lines(book.Worksheets[1], qty, rate.제비율, labor, Enumerable.Range(47, 18));
            // Fills the eighteen quantities before the amount is summed below.
            기준(book, 시설용량, sheet => 구조물공_fix(sheet, column, 말뚝기초, items), (s1, s2, min, max, low) => 구조물공_mid(s1, s2, column, 시설용량, min, max, 말뚝기초, items, low));
            // A row is kept only if the unit's cell on the first reference sheet has data, so
            // units with blank cells get no equipment lines.
            var rows = Enumerable.Range(65, 2).Where(i => book.Worksheets[1].Cells[column + i].HasData).ToList();
            // equipment[k] corresponds to rows[k]; the loop relies on that order.
            var equipment = 수량표.Lines(book.Worksheets[1], qty, rate.제비율, labor, rows);
            for (var k = 0; k < rows.Count; k++)
            {
                // cell and line are declared inside the loop, so each lambda captures its own row.
                var cell = column + rows[k];
                var line = equipment[k];
                // One 기준 call per equipment line; the inline lambdas repeat the fix and
                // interpolation logic for a single cell.
                기준(book, 시설용량, sheet => line.Qty = sheet.Cells[cell].Value.NumericValue,
                    (s1, s2, min, max, low) => line.Qty = low ? MidCalcL(min, 시설용량, max, s1.Cells[cell].Value.NumericValue, s2.Cells[cell].Value.NumericValue)
                        : MidCalc(min, 시설용량, max, s1.Cells[cell].Value.NumericValue, s2.Cells[cell].Value.NumericValue));
            }
            // Row 3's display text becomes part of a property name. For example, a unit named X-1
            // yields X_1, and the property looked up is X_1_구체배관공.
            var unit = book.Worksheets[1].Cells[column + "3"].DisplayText.Replace('-', '_');
            // Reflection on the rates object's runtime type. A missing property makes GetProperty
            // return null and GetValue throw NullReferenceException, and a non-double value fails
            // the cast.
            Func<string, double> percent = name => (double)rates.GetType().GetProperty($"{unit}_{name}").GetValue(rates);
            // Summed before the equipment lines are added, so the two percentage lines apply only
            // to the eighteen structure lines.
            var amount = items.Sum(n => n.Amount);
            // Equipment lines come after the structure lines and before the percentage lines in
            // the returned order.
            items.AddRange(equipment);
            // Both percentage lines use the same base amount captured above.
            items.Add(수량표.Percent("구체배관공", percent("구체배관공"), amount));
            items.Add(수량표.Percent("기타공", percent("기타공"), amount));
            return items;
        }

        /// <summary>
        /// The 22 building lines of rows 4 to 25 (a column per reference capacity from C, the
        /// capacities in row 3), the chosen ones named, then 기타공 as a percentage of their amount.
        /// </summary>
        private List<OrderItem> 건축(Worksheet sheet, double 시설용량, double 기타공, params string[] chosen)
        {
            // Every line starts as a lump sum with Unit 식 and Qty 1, named from column A of rows 4
            // to 25.
            var items = Enumerable.Range(4, 22).Select(i => new OrderItem { Name = sheet.Cells[$"A{i}"].DisplayText, Unit = "식", Qty = 1 }).ToList();
            // This 수량표.Pick overload works on the one sheet and passes column letters instead of
            // sheets.
            수량표.Pick(sheet, 시설용량, c => 건축_fix(sheet, c, items),
                (s, e, min, max) => 건축_mid(sheet, s, e, 시설용량, min, max, items),
                (s, e, min, max) => 건축_mid(sheet, s, e, 시설용량, min, max, items, true));
            // The return value is ignored because 선택 mutates the line objects in place.
            선택(items, chosen);
            // Summed after 선택 has zeroed the unchosen lines, so 기타공 applies only to the chosen
            // buildings. Example: two chosen lines of 100 and 50 with 기타공 10 give a base of 150.
            items.Add(수량표.Percent("기타공", 기타공, items.Sum(n => n.Amount)));
            return items;
        }

        /// <summary>
        /// The lines whose name is not among chosen keep their place, unnamed and at zero.
        /// </summary>
        private static List<OrderItem> 선택(List<OrderItem> items, params string[] chosen)
        {
            // chosen may contain null entries for unselected options. A line whose Name is already
            // null matches such an entry and is kept, which leaves it unchanged in effect. Several
            // lines with the same chosen name are all kept.
            foreach (var item in items.Where(n => !chosen.Contains(n.Name)))
            {
                // The line stays in the list so indexes and positions match across options.
                item.Name = null;
                // Zeroes Amount, then assigns the same zero to Price; Qty is left as it was.
                item.Price = item.Amount = 0;
            }
            // Returns the same list so calls can be chained, as in 전기 and the 기계 methods.
            return items;
        }

        /// <summary>
        /// Of the 소독설비 rows, one a kind (its 규격), keeps the chosen kind's in the place of the
        /// first, or the first when no kind is chosen.
        /// </summary>
        private static List<OrderItem> 소독(List<OrderItem> items, string 소독설비)
        {
            // Throws ArgumentOutOfRangeException on the next line if the table has no 소독설비 row.
            var kinds = items.Where(n => n.Name == "소독설비").ToList();
            // The position is taken before removal; every row before the first 소독설비 row stays, so
            // the index is still valid for the insert.
            var first = items.IndexOf(kinds[0]);
            // kinds.Contains is used as a predicate, so only those exact objects are removed.
            items.RemoveAll(kinds.Contains);
            // A 소독설비 value such as "없음" that matches no 규격 falls back to the first kind; 선택 later
            // blanks it when the caller does not name 소독설비.
            items.Insert(first, kinds.FirstOrDefault(n => n.Standard == 소독설비) ?? kinds[0]);
            return items;
        }

        /// <summary>
        /// 변전소설비; 동력제어설비 by capacity and head, with 인버터개수 inverters when a 정수지 (its
        /// 송수펌프) is chosen; 건축전기설비 with 배관길이 m of 전력간선; then 한전직영비 as given. An
        /// option not chosen keeps its place, unnamed and at zero.
        /// </summary>
        private List<OrderItem> 전기(Worksheet sheet, double 시설용량, bool 변전소설비, bool 동력제어설비, bool 건축전기설비, string 정수지, double 송수펌프양정, double 인버터개수, double 배관길이, double 한전직영비)
        {
            // Prices the table by capacity through CalcMach2 and by pump head through CalcMach1,
            // then keys amounts by name. A duplicate name throws ArgumentException, and each table
            // lookup below throws KeyNotFoundException if its row is missing.
            var table = 수량표.Priced(sheet, 시설용량, 송수펌프양정, CalcMach2, CalcMach1).ToDictionary(n => n.Name, n => n.Amount);
            // Builds a lump-sum line whose Price and Amount are both the given amount, with Qty 1.
            Func<string, double, OrderItem> lump = (name, amount) => new OrderItem { Name = name, Unit = "식", Qty = 1, Price = amount, Amount = amount };
            // The four lines are always built in this order; 선택 only blanks unchosen ones.
            var items = new List<OrderItem>
            {
                lump("변전소설비", table["변전소설비"]),
                lump("동력제어설비", table["동력제어설비"] + (정수지 != "없음" ? 인버터개수 * table["인버터"] : 0)),
                lump("건축전기설비", table["건축전기설비"] + 배관길이 * table["전력간선"]),
                lump("한전직영비", 한전직영비)
            };
            // 한전직영비 is always kept. Example: 인버터개수 2 with an 인버터 amount of 5,000,000 adds
            // 10,000,000 to 동력제어설비 when 정수지 is not "없음", and 배관길이 100 times a 전력간선 amount of
            // 20,000 adds 2,000,000 to 건축전기설비.
            return 선택(items, 변전소설비 ? "변전소설비" : null, 동력제어설비 ? "동력제어설비" : null, 건축전기설비 ? "건축전기설비" : null, "한전직영비");
        }

        /// <summary>
        /// The six lines of rows 5 to 10 of 수량집계 (the waterproofing code follows Q4), then
        /// 기타공 as a percentage of their amount at the 급속여과지 rate.
        /// </summary>
        public List<OrderItem> 개량_토공(double 시설용량, double ratio)
        {
            // Same sheet that 개량_토공비율 writes Q4 into; call that first for the waterproofing choice
            // to show here.
            var sheet = db.토목.정수시설.xFA개량.Worksheets["수량집계"];
            // ratio is the ratio argument of 수량표.Lines; rows 5 to 10 give six lines.
            var items = 수량표.Lines(sheet, qty, rate.제비율, ratio, Enumerable.Range(5, 6));
            // The Pick callbacks hand the lower and upper column letters to 개량토공_mid in the order
            // it expects: sheet, capacity, min, max, s, e.
            수량표.Pick(sheet, 시설용량, c => 개량토공_fix(sheet, c, items),
                (s, e, min, max) => 개량토공_mid(sheet, 시설용량, min, max, s, e, items),
                (s, e, min, max) => 개량토공_mid(sheet, 시설용량, min, max, s, e, items, true));
            // Uses the 표준정수공정 rate object's 급속여과지 percentage on the six lines' summed amount.
            items.Add(수량표.Percent("기타공", rate.표준정수공정.급속여과지_기타공, items.Sum(n => n.Amount)));
            return items;
        }

        /// <summary>
        /// Structure work for one unit column of the 표준정수공정 civil workbook.
        /// </summary>
        public List<OrderItem> 표준토공_구조물공(double 시설용량, bool 말뚝기초, double ratio, string column)
        {
            // The rate.표준정수공정 object supplies the unit percentage properties that 구조물공 looks up by
            // name.
            return 구조물공(db.토목.정수시설.x표준정수공정, rate.표준정수공정, 시설용량, 말뚝기초, ratio, column);
        }

        /// <summary>
        /// The lines of the F/A개량 table, the 역세펌프 line only when it is chosen.
        /// </summary>
        public List<OrderItem> FA_기계(double 시설용량, bool 역세펌프)
        {
            // Head is 0 and no head interpolator is given, so only capacity interpolation applies.
            // The filter drops the line by name instead of zeroing it, so this list can be one
            // shorter.
            return 수량표.Priced(db.기계.xFA개량.Worksheets[0], 시설용량, 0, CalcMach2, null).Where(n => 역세펌프 || n.Name != "역세펌프").ToList();
        }

        /// <summary>
        /// 시설용량 is accepted but not used; only the ratios and waterproofing kind reach the
        /// workbook.
        /// </summary>
        public void 표준_토공비율(double 시설용량, double 풍화암, double 연암, string 방수종류)
        {
            // Must run before 표준토공 and 표준토공_구조물토공 for the new ratios to show in their quantities.
            토공비율(db.토목.정수시설.x표준정수공정, 풍화암, 연암, 방수종류);
        }

        /// <summary>
        /// Site earthwork for the 표준정수공정 civil workbook; labor goes to 수량표.Lines as its ratio.
        /// </summary>
        public List<OrderItem> 표준토공(double 시설용량, double labor)
        {
            return 토공(db.토목.정수시설.x표준정수공정, 시설용량, labor);
        }

        /// <summary>
        /// column selects the unit's column letter in the reference sheets.
        /// </summary>
        public List<OrderItem> 표준토공_구조물토공(double 시설용량, string 가시설, double labor, string column)
        {
            return 구조물토공(db.토목.정수시설.x표준정수공정, 시설용량, 가시설, labor, column);
        }

        /// <summary>
        /// Boolean options become a fixed building name or null; string options pass their value as
        /// the building name directly, so it must equal a column A name to be kept.
        /// </summary>
        public List<OrderItem> 표준_건축(double 시설용량, bool 관리동, bool 창고경비실, bool 약품투입동, bool 염소투입동, bool 탈수기동, bool 주전기실, string 여과, string 고도산화, string 활성탄, string 정수지역세송수펌프, string 여과배출수, string GAC배출수, string 배슬러지)
        {
            // 송수펌프동 is kept whenever 정수지역세송수펌프 is anything other than exactly "없음".
            return 건축(db.건축.x표준정수공정.Worksheets[0], 시설용량, rate.표준정수공정.건축공사_기타공,
                관리동 ? "관리동" : null, 창고경비실 ? "창고경비실" : null, 약품투입동 ? "약품투입동" : null, 염소투입동 ? "염소투입동" : null,
                탈수기동 ? "탈수기동" : null, 주전기실 ? "주전기실" : null, 정수지역세송수펌프 != "없음" ? "송수펌프동" : null,
                여과, 고도산화, 활성탄, 여과배출수, GAC배출수, 배슬러지);
        }

        /// <summary>
        /// Mechanical lines of 표준정수공정, priced by capacity and pump head, reduced to one
        /// disinfection kind, then filtered by the chosen options.
        /// </summary>
        public List<OrderItem> 표준_기계(double 시설용량, bool 약품주입, string 소독설비, bool 탈수설비, double 송수펌프양정, string 착수, string 혼화, string 응집침전, string 여과, string 정수지역세송수펌프, string 여과배출수, string GAC배출수, string 배슬러지, string 농축, string 고도산화, string 활성탄)
        {
            // 소독 must run before 선택: it collapses the 소독설비 rows to the chosen kind, so keeping the
            // name 소독설비 keeps only that kind.
            return 선택(소독(수량표.Priced(db.기계.x표준정수공정.Worksheets[0], 시설용량, 송수펌프양정, CalcMach2, CalcMach1), 소독설비),
                약품주입 ? "약품주입설비" : null, 소독설비 != "없음" ? "소독설비" : null, 탈수설비 ? "탈수설비" : null, 정수지역세송수펌프 != "없음" ? "송수펌프" : null,
                착수, 혼화, 응집침전, 여과, 여과배출수, GAC배출수, 배슬러지, 농축, 고도산화, 활성탄);
        }

        /// <summary>
        /// Passes 정수지역세송수펌프 as the 정수지 argument of 전기, so it decides whether the inverter cost is
        /// added.
        /// </summary>
        public List<OrderItem> 표준_전기(double 시설용량, bool 변전소설비, bool 동력제어설비, bool 건축전기설비, string 정수지역세송수펌프, double 송수펌프양정, double 인버터개수, double 배관길이, double 한전직영비)
        {
            return 전기(db.전기.x표준정수공정.Worksheets[0], 시설용량, 변전소설비, 동력제어설비, 건축전기설비, 정수지역세송수펌프, 송수펌프양정, 인버터개수, 배관길이, 한전직영비);
        }

        /// <summary>
        /// Instrumentation lines priced by capacity only, with head 0 and no head interpolator;
        /// nothing is filtered.
        /// </summary>
        public List<OrderItem> 표준_계측제어(double 시설용량)
        {
            return 수량표.Priced(db.계측제어.x표준정수공정.Worksheets[0], 시설용량, 0, CalcMach2, null);
        }

        /// <summary>
        /// 시설용량 is ignored here as in 표준_토공비율.
        /// </summary>
        public void 완속_토공비율(double 시설용량, double 풍화암, double 연암, string 방수종류)
        {
            // Writes into the 완속여과공정 workbook, which 완속토공 and 완속토공_구조물토공 read.
            토공비율(db.토목.정수시설.x완속여과공정, 풍화암, 연암, 방수종류);
        }

        /// <summary>
        /// The parameter rate hides the rate property inside this method; it is only passed on as
        /// the ratio.
        /// </summary>
        public List<OrderItem> 완속토공(double 시설용량, double rate)
        {
            return 토공(db.토목.정수시설.x완속여과공정, 시설용량, rate);
        }

        /// <summary>
        /// rate here is the numeric ratio for 수량표.Lines, not the rate service.
        /// </summary>
        public List<OrderItem> 완속토공_구조물토공(double 시설용량, string 가시설, double rate, string column)
        {
            return 구조물토공(db.토목.정수시설.x완속여과공정, 시설용량, 가시설, rate, column);
        }

        /// <summary>
        /// The numeric parameter rate hides the property, so the rate service is reached through
        /// this.rate.
        /// </summary>
        public List<OrderItem> 완속토공_구조물공(double 시설용량, bool 말뚝기초, double rate, string column)
        {
            // this.rate.완속여과공정 is the object whose unit percentage properties 구조물공 reads by
            // reflection.
            return 구조물공(db.토목.정수시설.x완속여과공정, this.rate.완속여과공정, 시설용량, 말뚝기초, rate, column);
        }

        /// <summary>
        /// Only four building names can be kept, and 송수펌프동 depends on 정수지 not being "없음".
        /// </summary>
        public List<OrderItem> 완속_건축(double 시설용량, bool 관리동, bool 창고경비실, bool 염소투입동, string 정수지)
        {
            // The 기타공 percentage comes from the 완속여과공정 rates rather than the 표준정수공정 ones.
            return 건축(db.건축.x완속여과공정.Worksheets[0], 시설용량, rate.완속여과공정.건축공사_기타공,
                관리동 ? "관리동" : null, 창고경비실 ? "창고경비실" : null, 염소투입동 ? "염소투입동" : null, 정수지 != "없음" ? "송수펌프동" : null);
        }

        /// <summary>
        /// Mechanical lines of 완속여과공정, with the same 소독 then 선택 order as 표준_기계.
        /// </summary>
        public List<OrderItem> 완속_기계(double 시설용량, double 송수펌프양정, string 소독설비, string 착수, string 침전, string 여과, string 정수지)
        {
            // 모래세척설비 is kept only when 여과 is exactly "완속여과지"; the string options 착수, 침전 and 여과
            // keep the lines whose names equal them.
            return 선택(소독(수량표.Priced(db.기계.x완속여과공정.Worksheets[0], 시설용량, 송수펌프양정, CalcMach2, CalcMach1), 소독설비),
                소독설비 != "없음" ? "소독설비" : null, 정수지 != "없음" ? "송수펌프" : null, 착수, 침전, 여과, 여과 == "완속여과지" ? "모래세척설비" : null);
        }

        /// <summary>
        /// Same electrical build as 표준_전기, using the 완속여과공정 electrical sheet.
        /// </summary>
        public List<OrderItem> 완속_전기(double 시설용량, bool 변전소설비, bool 동력제어설비, bool 건축전기설비, string 정수지, double 송수펌프양정, double 인버터개수, double 배관길이, double 한전직영비)
        {
            // 정수지 decides whether the inverter cost is added to 동력제어설비.
            return 전기(db.전기.x완속여과공정.Worksheets[0], 시설용량, 변전소설비, 동력제어설비, 건축전기설비, 정수지, 송수펌프양정, 인버터개수, 배관길이, 한전직영비);
        }

        /// <summary>
        /// Instrumentation for 완속여과공정, priced by capacity alone.
        /// </summary>
        public List<OrderItem> 완속_계측제어(double 시설용량)
        {
            // Returns every priced line with no option filtering.
            return 수량표.Priced(db.계측제어.x완속여과공정.Worksheets[0], 시설용량, 0, CalcMach2, null);
        }
    }
}
