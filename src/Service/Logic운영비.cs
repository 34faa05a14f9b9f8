/*
 * Estimates a water facility's yearly operating costs by driving a spreadsheet model. 비용 writes
 * the caller's inputs into the 입력값 sheet of the workbook held by db, recalculates it, and reads
 * results back from the 운영비 총괄 and 1. 인건비 sheets as a list of OrderItem lines. The facility type
 * string picks one fixed row in each result sheet, and those rows are meaningful only after
 * Calculate has run on the new inputs. Money cells are scaled by 1,000,000 on the way out. MidCalc
 * is a separate linear interpolation helper.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ObbeLia.Model;

namespace ObbeLia.Service
{
    public partial class Logic운영비
    {
        /// <summary>
        /// Supplies the 운영비 workbook that 비용 writes its inputs into and reads its results from.
        /// </summary>
        public IDbService db { get; set; }
        public IQtyDbService qty { get; set; }
        public IRateDbService rate { get; set; }
        /// <summary>
        /// Builds the cost breakdown for one facility. The first item is the 계 total, then 인건비 and
        /// the staffing lines, then the per-category costs, with the optional pump and raw water
        /// lines last. A null 시설구분 throws at StartsWith. A type that matches no branch still
        /// recalculates the workbook but returns an empty list.
        /// </summary>
        public List<OrderItem> 비용(string 시설구분, double 시설용량, double 시설이용률, double 자동화운전수준단계, double 연간정수생산량, double 양정, string 송수펌프유무, string 원정수구입비유무)
        {

            // Capacity and utilization rate are written on every call. The other inputs are
            // written only under conditions, so a skipped cell keeps whatever value the workbook
            // already held.
            var 입력값 = db.운영비.x운영비.Worksheets["입력값"];
            입력값.Cells["E6"].SetValue(시설용량);
            입력값.Cells["E7"].SetValue(시설이용률);

            //정수 시설 일때만 자동화운전수준단계, 연간정수생산량을 입력함.
            if (시설구분.StartsWith("정수"))
            {
                입력값.Cells["E8"].SetValue(자동화운전수준단계);
                입력값.Cells["E9"].SetValue(연간정수생산량);
            }

            // The head goes into E11 only when a transfer pump exists. The pump cost line further
            // down gets 양정 as an argument to 펌프비용 rather than reading it back from the sheet.
            if (송수펌프유무 == "있음")
            {
                입력값.Cells["E11"].SetValue(양정);
            }
            // Any value other than "없음" counts as having a purchase, and the string itself is
            // stored in E12. The same test later decides whether the raw water purchase line from
            // column S is added.
            if (원정수구입비유무 != "없음")
            {
                입력값.Cells["E12"].SetValue(원정수구입비유무);
            }

            // This must come after every input write and before any result read. Without it, the
            // result cells would still reflect the workbook's previous inputs.
            db.운영비.x운영비.Calculate();

            var ret = new List<OrderItem>();

            // In the summary sheet, rows 5 to 11 hold one facility type each. Column T feeds the 계
            // line, L 인건비, M 제경비, N 전력비, O 약품비, P 경상수선비, Q 슬러지 처분비 and S 원정수 구입비. In the labor
            // sheet, rows 21 to 27 hold the matching base staff count in F and the automation
            // correction in G.
            var 결과 = db.운영비.x운영비.Worksheets["운영비 총괄"];
            var 입력지 = db.운영비.x운영비.Worksheets["1. 인건비"];

            // Branches are tested in order with Contains, and the first match wins. A type string
            // containing more than one keyword is therefore handled by the earliest branch.
            if (시설구분.Contains("완속여과"))
            {
                // Sheet amounts are multiplied by 1,000,000, so a cell value of 1.5 becomes an
                // Amount of 1,500,000.
                ret.Add(new OrderItem { Name = $"{시설구분} 계", Amount = 결과.Cells["T5"].Value.NumericValue * 1000000 });
                ret.Add(new OrderItem { Name = "인건비", Amount = 결과.Cells["L5"].Value.NumericValue * 1000000 });
                ret.Add(new OrderItem { Name = "기본 운영인력", Unit = "명", Qty = 입력지.Cells["F21"].Value.NumericValue });
                // The correction line multiplies the staff count by the per-person cost in D32,
                // which is shared by every facility row. For example, G21 = 2 and D32 = 45 give
                // Price 45,000,000 and Amount 90,000,000.
                ret.Add(new OrderItem { Name = "자동화 운전수준에 따른 인력보정", Unit = "명", Qty = 입력지.Cells["G21"].Value.NumericValue, Price = 입력지.Cells["D32"].Value.NumericValue * 1000000, Amount = 입력지.Cells["G21"].Value.NumericValue * 입력지.Cells["D32"].Value.NumericValue * 1000000 });
                ret.Add(new OrderItem { Name = "제경비", Unit = "원/년", Amount = 결과.Cells["M5"].Value.NumericValue * 1000000 });
                ret.Add(new OrderItem { Name = $"전력비", Unit = "원/년", Amount = 결과.Cells["N5"].Value.NumericValue * 1000000 });
                ret.Add(new OrderItem { Name = $"약품비", Unit = "원/년", Amount = 결과.Cells["O5"].Value.NumericValue * 1000000 });
                ret.Add(new OrderItem { Name = $"경상수선비", Unit = "원/년", Amount = 결과.Cells["P5"].Value.NumericValue * 1000000 });
                ret.Add(new OrderItem { Name = $"슬러지 처분비", Unit = "원/년", Amount = 결과.Cells["Q5"].Value.NumericValue * 1000000 });
                if (송수펌프유무 == "있음")
                {
                    // This amount comes from 펌프비용, computed from capacity, utilization rate and
                    // head, rather than from a summary sheet cell.
                    ret.Add(new OrderItem { Name = $"(부대사항) 펌프시설 전력비", Unit = "원/년", Amount = 펌프비용(시설용량, 시설이용률, 양정) });
                }
                if (원정수구입비유무 != "없음")
                {
                    ret.Add(new OrderItem { Name = $"(부대사항) 원정수 구입비", Unit = "원/년", Amount = 결과.Cells["S5"].Value.NumericValue * 1000000 });
                }
            }
            else if (시설구분.Contains("급속여과"))
            {
                // Same item layout as the slow filtration branch, read one row lower: summary row
                // 6 and labor row 22.
                ret.Add(new OrderItem { Name = $"{시설구분} 계", Unit = "원/년", Amount = 결과.Cells["T6"].Value.NumericValue * 1000000 });
                ret.Add(new OrderItem { Name = "인건비", Unit = "원/년", Amount = 결과.Cells["L6"].Value.NumericValue * 1000000 });
                ret.Add(new OrderItem { Name = "기본 운영인력", Unit = "명", Qty = 입력지.Cells["F22"].Value.NumericValue });
                ret.Add(new OrderItem { Name = "자동화 운전수준에 따른 인력보정", Unit = "명", Qty = 입력지.Cells["G22"].Value.NumericValue, Price = 입력지.Cells["D32"].Value.NumericValue * 1000000, Amount = 입력지.Cells["G22"].Value.NumericValue * 입력지.Cells["D32"].Value.NumericValue * 1000000 });
                ret.Add(new OrderItem { Name = "제경비", Unit = "원/년", Amount = 결과.Cells["M6"].Value.NumericValue * 1000000 });
                ret.Add(new OrderItem { Name = $"전력비", Unit = "원/년", Amount = 결과.Cells["N6"].Value.NumericValue * 1000000 });
                ret.Add(new OrderItem { Name = $"약품비", Unit = "원/년", Amount = 결과.Cells["O6"].Value.NumericValue * 1000000 });
                ret.Add(new OrderItem { Name = $"경상수선비", Unit = "원/년", Amount = 결과.Cells["P6"].Value.NumericValue * 1000000 });
                ret.Add(new OrderItem { Name = $"슬러지 처분비", Unit = "원/년", Amount = 결과.Cells["Q6"].Value.NumericValue * 1000000 });
                if (송수펌프유무 == "있음")
                {
                    ret.Add(new OrderItem { Name = $"(부대사항) 펌프시설 전력비", Unit = "원/년", Amount = 펌프비용(시설용량, 시설이용률, 양정) });
                }
                if (원정수구입비유무 != "없음")
                {
                    ret.Add(new OrderItem { Name = $"(부대사항) 원정수 구입비", Unit = "원/년", Amount = 결과.Cells["S6"].Value.NumericValue * 1000000 });
                }
            }
            else if (시설구분.Contains("고도정수"))
            {
                // Summary row 7 and labor row 23, with the same set of items.
                ret.Add(new OrderItem { Name = $"{시설구분} 계", Unit = "원/년", Amount = 결과.Cells["T7"].Value.NumericValue * 1000000 });
                ret.Add(new OrderItem { Name = "인건비", Unit = "원/년", Amount = 결과.Cells["L7"].Value.NumericValue * 1000000 });
                ret.Add(new OrderItem { Name = "기본 운영인력", Unit = "명", Qty = 입력지.Cells["F23"].Value.NumericValue });
                ret.Add(new OrderItem { Name = "자동화 운전수준에 따른 인력보정", Unit = "명", Qty = 입력지.Cells["G23"].Value.NumericValue, Price = 입력지.Cells["D32"].Value.NumericValue * 1000000, Amount = 입력지.Cells["G23"].Value.NumericValue * 입력지.Cells["D32"].Value.NumericValue * 1000000 });
                ret.Add(new OrderItem { Name = "제경비", Unit = "원/년", Amount = 결과.Cells["M7"].Value.NumericValue * 1000000 });
                ret.Add(new OrderItem { Name = $"전력비", Unit = "원/년", Amount = 결과.Cells["N7"].Value.NumericValue * 1000000 });
                ret.Add(new OrderItem { Name = $"약품비", Unit = "원/년", Amount = 결과.Cells["O7"].Value.NumericValue * 1000000 });
                ret.Add(new OrderItem { Name = $"경상수선비", Unit = "원/년", Amount = 결과.Cells["P7"].Value.NumericValue * 1000000 });
                ret.Add(new OrderItem { Name = $"슬러지 처분비", Unit = "원/년", Amount = 결과.Cells["Q7"].Value.NumericValue * 1000000 });
                if (송수펌프유무 == "있음")
                {
                    ret.Add(new OrderItem { Name = $"(부대사항) 펌프시설 전력비", Unit = "원/년", Amount = 펌프비용(시설용량, 시설이용률, 양정) });
                }
                if (원정수구입비유무 != "없음")
                {
                    ret.Add(new OrderItem { Name = $"(부대사항) 원정수 구입비", Unit = "원/년", Amount = 결과.Cells["S7"].Value.NumericValue * 1000000 });
                }
            }
            else if (시설구분.Contains("막여과"))
            {
                // Summary row 8 and labor row 24, with the same set of items.
                ret.Add(new OrderItem { Name = $"{시설구분} 계", Unit = "원/년", Amount = 결과.Cells["T8"].Value.NumericValue * 1000000 });
                ret.Add(new OrderItem { Name = "인건비", Unit = "원/년", Amount = 결과.Cells["L8"].Value.NumericValue * 1000000 });
                ret.Add(new OrderItem { Name = "기본 운영인력", Unit = "명", Qty = 입력지.Cells["F24"].Value.NumericValue });
                ret.Add(new OrderItem { Name = "자동화 운전수준에 따른 인력보정", Unit = "명", Qty = 입력지.Cells["G24"].Value.NumericValue, Price = 입력지.Cells["D32"].Value.NumericValue * 1000000, Amount = 입력지.Cells["G24"].Value.NumericValue * 입력지.Cells["D32"].Value.NumericValue * 1000000 });
                ret.Add(new OrderItem { Name = "제경비", Unit = "원/년", Amount = 결과.Cells["M8"].Value.NumericValue * 1000000 });
                ret.Add(new OrderItem { Name = $"전력비", Unit = "원/년", Amount = 결과.Cells["N8"].Value.NumericValue * 1000000 });
                ret.Add(new OrderItem { Name = $"약품비", Unit = "원/년", Amount = 결과.Cells["O8"].Value.NumericValue * 1000000 });
                ret.Add(new OrderItem { Name = $"경상수선비", Unit = "원/년", Amount = 결과.Cells["P8"].Value.NumericValue * 1000000 });
                ret.Add(new OrderItem { Name = $"슬러지 처분비", Unit = "원/년", Amount = 결과.Cells["Q8"].Value.NumericValue * 1000000 });
                if (송수펌프유무 == "있음")
                {
                    ret.Add(new OrderItem { Name = $"(부대사항) 펌프시설 전력비", Unit = "원/년", Amount = 펌프비용(시설용량, 시설이용률, 양정) });
                }
                if (원정수구입비유무 != "없음")
                {
                    ret.Add(new OrderItem { Name = $"(부대사항) 원정수 구입비", Unit = "원/년", Amount = 결과.Cells["S8"].Value.NumericValue * 1000000 });
                }
            }
            else if (시설구분.Contains("취수시설"))
            {
                // Summary row 9 and labor row 25. Besides labor, only 제경비 and 경상수선비 are listed,
                // with no 전력비, 약품비 or 슬러지 line.
                ret.Add(new OrderItem { Name = $"{시설구분} 계", Unit = "원/년", Amount = 결과.Cells["T9"].Value.NumericValue * 1000000 });
                ret.Add(new OrderItem { Name = "인건비", Unit = "원/년", Amount = 결과.Cells["L9"].Value.NumericValue * 1000000 });
                ret.Add(new OrderItem { Name = "기본 운영인력", Unit = "명", Qty = 입력지.Cells["F25"].Value.NumericValue });
                ret.Add(new OrderItem { Name = "자동화 운전수준에 따른 인력보정", Unit = "명", Qty = 입력지.Cells["G25"].Value.NumericValue, Price = 입력지.Cells["D32"].Value.NumericValue * 1000000, Amount = 입력지.Cells["G25"].Value.NumericValue * 입력지.Cells["D32"].Value.NumericValue * 1000000 });
                ret.Add(new OrderItem { Name = "제경비", Unit = "원/년", Amount = 결과.Cells["M9"].Value.NumericValue * 1000000 });
                ret.Add(new OrderItem { Name = $"경상수선비", Unit = "원/년", Amount = 결과.Cells["P9"].Value.NumericValue * 1000000 });
                if (송수펌프유무 == "있음")
                {
                    ret.Add(new OrderItem { Name = $"(부대사항) 펌프시설 전력비", Unit = "원/년", Amount = 펌프비용(시설용량, 시설이용률, 양정) });
                }
                if (원정수구입비유무 != "없음")
                {
                    ret.Add(new OrderItem { Name = $"(부대사항) 원정수 구입비", Unit = "원/년", Amount = 결과.Cells["S9"].Value.NumericValue * 1000000 });
                }
            }
            else if (시설구분.Contains("배수시설"))
            {
                // Summary row 10 and labor row 26. 전력비 is listed, but there is no chemical, sludge
                // or raw water line, whatever 원정수구입비유무 holds.
                ret.Add(new OrderItem { Name = $"{시설구분} 계", Unit = "원/년", Amount = 결과.Cells["T10"].Value.NumericValue * 1000000 });
                ret.Add(new OrderItem { Name = "인건비", Unit = "원/년", Amount = 결과.Cells["L10"].Value.NumericValue * 1000000 });
                ret.Add(new OrderItem { Name = "기본 운영인력", Unit = "명", Qty = 입력지.Cells["F26"].Value.NumericValue });
                ret.Add(new OrderItem { Name = "자동화 운전수준에 따른 인력보정", Unit = "명", Qty = 입력지.Cells["G26"].Value.NumericValue, Price = 입력지.Cells["D32"].Value.NumericValue * 1000000, Amount = 입력지.Cells["G26"].Value.NumericValue * 입력지.Cells["D32"].Value.NumericValue * 1000000 });
                ret.Add(new OrderItem { Name = "제경비", Unit = "원/년", Amount = 결과.Cells["M10"].Value.NumericValue * 1000000 });
                ret.Add(new OrderItem { Name = $"전력비", Unit = "원/년", Amount = 결과.Cells["N10"].Value.NumericValue * 1000000 });
                ret.Add(new OrderItem { Name = $"경상수선비", Unit = "원/년", Amount = 결과.Cells["P10"].Value.NumericValue * 1000000 });
                if (송수펌프유무 == "있음")
                {
                    ret.Add(new OrderItem { Name = $"(부대사항) 펌프시설 전력비", Unit = "원/년", Amount = 펌프비용(시설용량, 시설이용률, 양정) });
                }
            }
            else if (시설구분.Contains("가압장"))
            {
                // Summary row 11 and labor row 27. Like the intake branch, but with no raw water
                // purchase line.
                ret.Add(new OrderItem { Name = $"{시설구분} 계", Unit = "원/년", Amount = 결과.Cells["T11"].Value.NumericValue * 1000000 });
                ret.Add(new OrderItem { Name = "인건비", Unit = "원/년", Amount = 결과.Cells["L11"].Value.NumericValue * 1000000 });
                ret.Add(new OrderItem { Name = "기본 운영인력", Unit = "명", Qty = 입력지.Cells["F27"].Value.NumericValue });
                ret.Add(new OrderItem { Name = "자동화 운전수준에 따른 인력보정", Unit = "명", Qty = 입력지.Cells["G27"].Value.NumericValue, Price = 입력지.Cells["D32"].Value.NumericValue * 1000000, Amount = 입력지.Cells["G27"].Value.NumericValue * 입력지.Cells["D32"].Value.NumericValue * 1000000 });
                ret.Add(new OrderItem { Name = "제경비", Unit = "원/년", Amount = 결과.Cells["M11"].Value.NumericValue * 1000000 });
                ret.Add(new OrderItem { Name = $"경상수선비", Unit = "원/년", Amount = 결과.Cells["P11"].Value.NumericValue * 1000000 });
                if (송수펌프유무 == "있음")
                {
                    ret.Add(new OrderItem { Name = $"(부대사항) 펌프시설 전력비", Unit = "원/년", Amount = 펌프비용(시설용량, 시설이용률, 양정) });
                }
            }
            // Items appear in the order they were added, and the first one is the facility total.
            return ret;
        }

        /// <summary>
        /// Linear interpolation along the straight line through (min, minQty) and (max, maxQty),
        /// evaluated at mid. For min 10, max 20, minQty 100, maxQty 200 and mid 15, the slope is
        /// -100 / -10 = 10, times (15 - 20) gives -50, and adding 200 gives 150. A mid outside the
        /// range extrapolates. When min equals max, the double division by zero yields an infinite
        /// or NaN result rather than an exception.
        /// </summary>
        public double MidCalc(double min, double mid, double max, double minQty, double maxQty)
        {
            return
                ((minQty - maxQty)
                / (min - max))
                * (mid - max)
                + maxQty;
        }
    }
}
