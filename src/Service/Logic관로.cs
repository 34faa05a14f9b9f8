/*
 * Builds estimate lines (lists of OrderItem) for pipeline work items from labels the caller passes
 * in, such as pipe type, diameter, length and surcharge. Most methods turn an exact input string
 * into a fixed catalogue code, take the first match from qty.Items, and return lines whose Item is
 * null when no code or entry matched. 신설관로 and the 가배관 part of 부단수천공차단 instead read per-metre
 * prices from the shared x관로신설 workbook. Each first writes its own value into FRONT!B3 and
 * recalculates only when that input changed, so the two may be called in any order. 할증 and 제비율 are
 * usually attached to lines as fields; only methods that set Price and Amount themselves apply or
 * skip them directly.
 */
using System.Linq;
using System.Collections.Generic;
using DevExpress.Spreadsheet;
using ObbeLia.Model;

namespace ObbeLia.Service
{
    /// <summary>
    /// Holds no state of its own beyond the three service properties. Each public method builds and
    /// returns a new list, and none of them calls another, so results from different work items are
    /// never merged here.
    /// </summary>
    public class Logic관로
    {
        /// <summary>
        /// Gives access to the x관로신설 workbook through db.토목.관로. Only 신설관로 and 부단수천공차단 use it, and
        /// both write cells on its FRONT sheet, so the workbook keeps whatever input values the
        /// last of those calls left behind. It must be set before either of those methods runs.
        /// </summary>
        public IDbService db { get; set; }
        /// <summary>
        /// The catalogue searched by every method except 신설관로. Each lookup is
        /// Where(...).FirstOrDefault(), so a code present twice resolves to whichever entry comes
        /// first in Items, and a code absent from Items yields null rather than an exception.
        /// </summary>
        public IQtyDbService qty { get; set; }
        /// <summary>
        /// rate.제비율 is copied onto catalogue-based lines, while rate.제비율_신설관로.제비율 is a separate
        /// value that 신설관로 writes into FRONT!B5. The two are read independently and need not be
        /// equal.
        /// </summary>
        public IRateDbService rate { get; set; }

        /// <summary>
        /// Returns two lines, material then construction, both in metres of 관연장. Prices come from
        /// the recalculated cost workbook rather than the rate catalogue.
        /// </summary>
        public  List<Model.OrderItem> 신설관로(string 관종, string 관경, string 포장조건, string 터파기조건, double 관연장, double 암, double 할증)
        {
            // The list always ends with exactly two entries, 자재비 then 공사비, whether or not any
            // sheet row matched. Callers can rely on that order, but not on the prices being
            // non-zero.
            List< OrderItem>  list = new List<OrderItem>();

            // FRONT!B3 and B5 are inputs to the cost workbook. 공사비집계표 reads its prices from them,
            // so they must be set, and the workbook recalculated, before any price cell below is
            // read.
            DevExpress.Spreadsheet.Worksheet Worksheet = db.토목.관로.x관로신설.Worksheets["FRONT"];
            // Both current inputs are read before any write, so the comparison below sees whatever
            // the previous call left in the sheet, whether that call was this method or 부단수천공차단.
            double cellValue1 = Worksheet.Cells["B3"].Value.NumericValue;
            // B5 is compared against rate.제비율_신설관로 on every call, so a changed rate reaches the
            // sheet the next time this method runs, without any other step.
            double cellValue2 = Worksheet.Cells["B5"].Value.NumericValue;

            // The workbook is recalculated only when 암 or the current 제비율 differs from what is
            // already in the sheet. This skips a full Calculate() on repeated calls with the same
            // inputs. The workbook is shared with 부단수천공차단, which writes 10 into B3, so this
            // comparison is what restores B3 to the caller's 암 afterwards.
            if (cellValue1 != 암 || cellValue2 != rate.제비율_신설관로.제비율)
            {
                // Each cell is written only when it differs, but a single Calculate() covers both
                // writes. For example, if 부단수천공차단 left B3 at 10, 암 is 5 and B5 already equals the
                // rate, only B3 is written and the workbook is recalculated once.
                if (cellValue1 != 암) Worksheet.Cells["B3"].SetValue(암);
                // The comparison is exact double equality, so a rate that differs from the stored
                // value only in its last digits still counts as changed and triggers a write and a
                // recalculation.
                if (cellValue2 != rate.제비율_신설관로.제비율) Worksheet.Cells["B5"].SetValue(rate.제비율_신설관로.제비율);
                // Calculate() recomputes formulas across the whole workbook, so 공사비집계표 reflects
                // the new B3 and B5. Without it, the price cells read below would still hold
                // values computed from the old inputs.
                db.토목.관로.x관로신설.Calculate();
            }

            // Each 터파기조건 owns a block of 89 rows in 공사비집계표, for example 93 to 181. The bounds are
            // inclusive, so 181 - 93 + 1 = 89. If a sheet row is inserted or moved, every later
            // block shifts and these constants must change with it.
            DevExpress.Spreadsheet.Worksheet workSheet1 = db.토목.관로.x관로신설.Worksheets["공사비집계표"];
            // Both bounds start at 0 and are set only when 터파기조건 equals one of the seven exact
            // strings that follow.
            int startRow = 0;
            int endRow = 0;
            // Labels must match character for character, including parentheses and spacing. The
            // seven blocks are contiguous: 4–92, 93–181, 182–270, 271–359, 360–448, 449–537 and
            // 538–626, so each block starts one row after the previous one ends.
            if (터파기조건 == "일반터파기")
            {
                // The first block begins at row 4, so rows 1 to 3 of 공사비집계표 are never scanned,
                // whatever 터파기조건 is.
                startRow = 4;
                endRow = 92;
            }else if (터파기조건 == "가시설터파기(조립식간이흙막이)")
            {
                startRow = 93;
                endRow = 181;
            }else if (터파기조건 == "가시설터파기(조절식가설흙막이)")
            {
                startRow = 182;
                endRow = 270;
            }else if (터파기조건 == "가시설터파기(H-PILE(천공))")
            {
                startRow = 271;
                endRow = 359;
            }else if (터파기조건 == "가시설터파기(H-PILE(천공후항타))")
            {
                startRow = 360;
                endRow = 448;
            }else if (터파기조건 == "가시설터파기(SHEET PILE(천공))")
            {
                startRow = 449;
                endRow = 537;
            }else if (터파기조건 == "가시설터파기(SHEET PILE(천공후항타))")
            {
                startRow =538;
                endRow = 626;
            }
            // Both prices are set together inside the same matching branch, so the material and
            // construction prices always come from the same sheet row and from the same pair of
            // paving columns.
            double price1 = 0, price2 = 0;
            // Every row in the block is scanned without stopping at the first hit. If two rows
            // have the same 관종 and 관경, the last one wins. If no row matches, or 포장조건 is none of
            // the three strings, both prices stay 0 and the returned items have zero amounts.
            for (int i = startRow; i <= endRow; i++)
            {
                // DisplayText is trimmed so that stray spaces in the sheet do not prevent an exact
                // match against 관종 and 관경.
                string 종류비교 = workSheet1.Cells[string.Format("B{0}", i)].HasData ? workSheet1.Cells[string.Format("B{0}", i)].DisplayText.Trim() : string.Empty;
                // DisplayText is the cell's formatted text, so a diameter is compared as it
                // appears on the sheet, not as its raw stored value. An empty C cell becomes
                // string.Empty and so can only match an empty 관경.
                string 구경 = workSheet1.Cells[string.Format("C{0}", i)].HasData ? workSheet1.Cells[string.Format("C{0}", i)].DisplayText.Trim() : string.Empty;
                // Both conditions use C# string ==, an ordinal, case-sensitive comparison. The
                // sheet text is trimmed but the caller's 관종 and 관경 are not, so a stray space in an
                // argument prevents any match at all.
                if (구경 == 관경 && 종류비교 == 관종)
                {
                    // The columns come in pairs per paving type: D/G for 비포장, E/H for 아스팔트, F/I
                    // for 콘크리트. The first column of each pair is the material unit price and the
                    // second is the construction unit price.
                    if (포장조건 == "비포장")
                    {
                        // A cell without data gives 0 for that price alone. The other price of the
                        // pair is still read, so a matching row can yield a material price with a
                        // zero construction price, or the reverse.
                        price1 = workSheet1.Cells[string.Format("D{0}", i)].HasData ? workSheet1.Cells[string.Format("D{0}", i)].Value.NumericValue : 0;
                        // The construction price read here is the base figure; 할증 is applied to it
                        // only when the 공사비 line is built at the end.
                        price2 = workSheet1.Cells[string.Format("G{0}", i)].HasData ? workSheet1.Cells[string.Format("G{0}", i)].Value.NumericValue : 0;
                    }
                    else if (포장조건 == "아스팔트")
                    {
                        // Same pattern as 비포장, but with the 아스팔트 pair of columns. A later matching
                        // row in the block overwrites both values again.
                        price1 = workSheet1.Cells[string.Format("E{0}", i)].HasData ? workSheet1.Cells[string.Format("E{0}", i)].Value.NumericValue : 0;
                        price2 = workSheet1.Cells[string.Format("H{0}", i)].HasData ? workSheet1.Cells[string.Format("H{0}", i)].Value.NumericValue : 0;
                    }
                    else if (포장조건 == "콘크리트")
                    {
                        // Same pattern for the 콘크리트 pair of columns. Any other 포장조건 skips all
                        // three branches, even on a matching row.
                        price1 = workSheet1.Cells[string.Format("F{0}", i)].HasData ? workSheet1.Cells[string.Format("F{0}", i)].Value.NumericValue : 0;
                        price2 = workSheet1.Cells[string.Format("I{0}", i)].HasData ? workSheet1.Cells[string.Format("I{0}", i)].Value.NumericValue : 0;
                    }
                }
            }

            // Only the construction line is scaled by 할증; material cost never is. For example,
            // price1 = 500, price2 = 1000, 관연장 = 50 and 할증 = 1.2 give 자재비 Price 500 and Amount
            // 25000, and 공사비 Price 1200 and Amount 60000.
            list.Add(new OrderItem() { Name = "자재비", Price = price1, Amount = price1 * 관연장, Qty = 관연장, Unit = "m" });
            // 관연장 is used as Qty for both lines with Unit "m". 할증 is applied to both Price and
            // Amount of this line, so Amount still equals Price × Qty. With 할증 = 1 the
            // construction line is unscaled; with 할증 = 0 it becomes zero while the material line
            // keeps its value.
            list.Add(new OrderItem() { Name = "공사비", Price = price2 * 할증  , Amount = price2 * 관연장 * 할증, Qty = 관연장, Unit = "m" });
            // The workbook is left holding the B3 and B5 values set above, which the next call of
            // either workbook method compares against.
            return list;

        }

        /// <summary>
        /// A single catalogue line per diameter. An unlisted 관경 gives a line with a null Item.
        /// </summary>
        public List<OrderItem> 하천횡단구간(string 관경,double 연장, double 할증)
        {
            // Always receives exactly one entry below, whether or not 관경 matched any label.
            List<OrderItem> list = new List<OrderItem>();
            // Stays null unless one of the branches below matches and the catalogue contains that
            // code.
            ItemPrice price = null;
            // Labels use the Ø sign followed by millimetres, seventeen sizes from Ø300 to Ø2400,
            // mapped in order to -01N through -17N. A D-prefixed label such as "D300" matches none
            // of them, since no Ø-to-D conversion is done here.
            if(관경== "Ø300")
                price = qty.Items.Where(n => n.Code== "X100A060401-01N").FirstOrDefault();
            else if (관경 == "Ø400")
                price = qty.Items.Where(n => n.Code == "X100A060401-02N").FirstOrDefault();
            else if (관경 == "Ø500")
                price = qty.Items.Where(n => n.Code == "X100A060401-03N").FirstOrDefault();
            else if (관경 == "Ø600")
                price = qty.Items.Where(n => n.Code == "X100A060401-04N").FirstOrDefault();
            else if (관경 == "Ø700")
                price = qty.Items.Where(n => n.Code == "X100A060401-05N").FirstOrDefault();
            else if (관경 == "Ø800")
                price = qty.Items.Where(n => n.Code == "X100A060401-06N").FirstOrDefault();
            else if (관경 == "Ø900")
                price = qty.Items.Where(n => n.Code == "X100A060401-07N").FirstOrDefault();
            else if (관경 == "Ø1000")
                price = qty.Items.Where(n => n.Code == "X100A060401-08N").FirstOrDefault();
            else if (관경 == "Ø1100")
                price = qty.Items.Where(n => n.Code == "X100A060401-09N").FirstOrDefault();
            else if (관경 == "Ø1200")
                price = qty.Items.Where(n => n.Code == "X100A060401-10N").FirstOrDefault();
            else if (관경 == "Ø1350")
                price = qty.Items.Where(n => n.Code == "X100A060401-11N").FirstOrDefault();
            else if (관경 == "Ø1500")
                price = qty.Items.Where(n => n.Code == "X100A060401-12N").FirstOrDefault();
            else if (관경 == "Ø1650")
                price = qty.Items.Where(n => n.Code == "X100A060401-13N").FirstOrDefault();
            else if (관경 == "Ø1800")
                price = qty.Items.Where(n => n.Code == "X100A060401-14N").FirstOrDefault();
            else if (관경 == "Ø2000")
                price = qty.Items.Where(n => n.Code == "X100A060401-15N").FirstOrDefault();
            else if (관경 == "Ø2200")
                price = qty.Items.Where(n => n.Code == "X100A060401-16N").FirstOrDefault();
            else if (관경 == "Ø2400")
                price = qty.Items.Where(n => n.Code == "X100A060401-17N").FirstOrDefault();

            // 할증 is stored on the line as 노무비할증 rather than multiplied into a price here. Standard
            // keeps the caller's label, so the line records which size was asked for even when
            // Item is null.
            list.Add(new OrderItem() { Item = price, Qty = 연장, 노무비할증 = 할증, 제비율 = rate.제비율 ,Standard = 관경});

            return list;
        }
        /// <summary>
        /// Diameters up to Ø200 use the -409 codes and larger ones use the -410 codes.
        /// </summary>
        public List<OrderItem> 직관보호공구간(string 관경, double 연장, double 할증)
        {
            // Always receives exactly one entry below.
            List<OrderItem> list = new List<OrderItem>();
            ItemPrice price = null;
            // The -409 group has three sizes, -01N to -03N, and the -410 group restarts its
            // numbering at -01N for Ø300, so a suffix alone does not identify a size without its
            // group. Labels outside this list leave price null.
            if (관경 == "Ø80")
                price = qty.Items.Where(n => n.Code == "X100A060409-01N").FirstOrDefault();
            else if (관경 == "Ø100")
                price = qty.Items.Where(n => n.Code == "X100A060409-02N").FirstOrDefault();
            else if (관경 == "Ø200")
                price = qty.Items.Where(n => n.Code == "X100A060409-03N").FirstOrDefault();
            else if (관경 == "Ø300")
                price = qty.Items.Where(n => n.Code == "X100A060410-01N").FirstOrDefault();
            else if (관경 == "Ø400")
                price = qty.Items.Where(n => n.Code == "X100A060410-02N").FirstOrDefault();
            else if (관경 == "Ø500")
                price = qty.Items.Where(n => n.Code == "X100A060410-03N").FirstOrDefault();
            else if (관경 == "Ø600")
                price = qty.Items.Where(n => n.Code == "X100A060410-04N").FirstOrDefault();
            else if (관경 == "Ø700")
                price = qty.Items.Where(n => n.Code == "X100A060410-05N").FirstOrDefault();
            else if (관경 == "Ø800")
                price = qty.Items.Where(n => n.Code == "X100A060410-06N").FirstOrDefault();
            else if (관경 == "Ø900")
                price = qty.Items.Where(n => n.Code == "X100A060410-07N").FirstOrDefault();
            else if (관경 == "Ø1000")
                price = qty.Items.Where(n => n.Code == "X100A060410-08N").FirstOrDefault();
            else if (관경 == "Ø1100")
                price = qty.Items.Where(n => n.Code == "X100A060410-09N").FirstOrDefault();
            else if (관경 == "Ø1200")
                price = qty.Items.Where(n => n.Code == "X100A060410-10N").FirstOrDefault();
            else if (관경 == "Ø1350")
                price = qty.Items.Where(n => n.Code == "X100A060410-11N").FirstOrDefault();
            else if (관경 == "Ø1500")
                price = qty.Items.Where(n => n.Code == "X100A060410-12N").FirstOrDefault();
            else if (관경 == "Ø1650")
                price = qty.Items.Where(n => n.Code == "X100A060410-13N").FirstOrDefault();
            else if (관경 == "Ø1800")
                price = qty.Items.Where(n => n.Code == "X100A060410-14N").FirstOrDefault();
            else if (관경 == "Ø2000")
                price = qty.Items.Where(n => n.Code == "X100A060410-15N").FirstOrDefault();
            else if (관경 == "Ø2200")
                price = qty.Items.Where(n => n.Code == "X100A060410-16N").FirstOrDefault();
            else if (관경 == "Ø2400")
                price = qty.Items.Where(n => n.Code == "X100A060410-17N").FirstOrDefault();

            // Same line shape as 하천횡단구간: one entry with Qty 연장, 할증 as 노무비할증, rate.제비율 and Standard
            // set to the caller's label.
            list.Add(new OrderItem() { Item = price, Qty = 연장, 노무비할증 = 할증, 제비율 = rate.제비율, Standard = 관경 });

            return list;
        }
        /// <summary>
        /// Returns the tapping line first and then zero or more 가배관 lines priced from the cost
        /// workbook.
        /// </summary>
        public List<OrderItem> 부단수천공차단(string 공종, string 관경,double 개소수, string 가배관_관경, double 가배관_연장, double 할증)
        {
            // Entries are appended in a fixed order, so index 0 always holds the tapping line and
            // any 가배관 lines follow it.
            List<OrderItem> list = new List<OrderItem>();

            // Stays null when no catalogue entry matches both name and Standard; the tapping line
            // is added regardless.
            ItemPrice price = null;
            // 부단수분기 is found by name and 관경 together. Every other 공종 is looked up under the name
            // "..."+공종+"-1단차단", so 공종 must match the catalogue name text exactly.
            if (공종 == "부단수분기")
                price = qty.Items.Where(n => n.Name== "...부단수분기" && n.Standard==관경).FirstOrDefault();
            else
            {
                // The name is the literal prefix "..." plus 공종 plus "-1단차단". For a 공종 of "X", the
                // search is for "...X-1단차단" together with Standard equal to 관경.
                string name = "..."+공종+"-1단차단";
                // Standard is compared to 관경 exactly. No Ø-to-D conversion is applied, so 관경 must
                // be written the same way as the catalogue's Standard field.
                price = qty.Items.Where(n => n.Name == name && n.Standard == 관경).FirstOrDefault();
            }
            // The tapping line is always added, with a null Item when nothing in the catalogue
            // matched. Its quantity is the count of locations, not a length.
            list.Add(new OrderItem() { Item = price, Qty = 개소수, 노무비할증=할증, 제비율 = rate.제비율 });


            // The 가배관 price is taken under a fixed B3 of 10, not the caller's 암. B3 is left at 10
            // afterwards. 신설관로 compares B3 before use and resets it, so it does not depend on the
            // order of calls.
            DevExpress.Spreadsheet.Worksheet Worksheet = db.토목.관로.x관로신설.Worksheets["FRONT"];
            // Only B3 is checked. B5 is not touched here, so the 가배관 price uses whatever 제비율 the
            // last 신설관로 call wrote there, or the value stored in the workbook if 신설관로 has not run.
            double cellValue = Worksheet.Cells["B3"].Value.NumericValue;
            // Calculate() is skipped when B3 is already 10, so back-to-back calls of this method
            // recalculate at most once.
            if (cellValue != 10)
            {
                // Overwrites whatever 암 the last 신설관로 call stored in B3.
                Worksheet.Cells["B3"].SetValue(10);
                // The recalculation has to follow the write before 공사비집계표 is read; otherwise
                // column J would still reflect the previous B3.
                db.토목.관로.x관로신설.Calculate();
            }

            // The same sheet that 신설관로 scans, read here after the B3 override.
            DevExpress.Spreadsheet.Worksheet workSheet = db.토목.관로.x관로신설.Worksheets["공사비집계표"];
            int startRow = 0;
            int endRow = 0;
            // The 가배관 search covers rows 21 to 38 only, because the loop uses <. That is a subset
            // of the 일반터파기 block that 신설관로 reads from rows 4 to 92.
            startRow = 21;
            // endRow is exclusive here, unlike the inclusive bound 신설관로 uses, so row 39 itself is
            // not scanned.
            endRow = 39;
            // Holds the J value of the row being processed. It is reassigned for each matching row
            // rather than summed.
            double price1 = 0;
            // Each row whose C column equals 가배관_관경 adds its own line. Duplicate diameters in that
            // range therefore produce duplicate 가배관 lines, and no match adds none.
            for (int i = startRow; i < endRow; i++)
            {
                // Only column C is compared. Column B, which 신설관로 matches against 관종, is ignored,
                // so rows for different pipe types with the same diameter each produce their own
                // line.
                string 구경 = workSheet.Cells[string.Format("C{0}", i)].HasData ? workSheet.Cells[string.Format("C{0}", i)].DisplayText.Trim() : string.Empty;
                // 가배관_관경 is compared untrimmed against the trimmed sheet text, so it must equal
                // the displayed diameter exactly, with no extra spaces.
                if (구경 == 가배관_관경)
                {
                    // Column J holds the per-metre price used for 가배관. The 가배관 line is not scaled
                    // by 할증. Its amount is J × 가배관_연장, for example 300 × 20 = 6000.
                    price1 = workSheet.Cells[string.Format("J{0}", i)].Value.NumericValue;
                    // The 가배관 line has no catalogue Item, no 제비율 and no 노무비할증; its Price and
                    // Amount are set directly here, and 할증 only reaches the tapping line. Standard
                    // records the 가배관 diameter.
                    list.Add(new OrderItem() { Name = "가배관", Price = price1, Amount = price1 * 가배관_연장, Qty = 가배관_연장, Unit = "m", Standard = 가배관_관경 });
                }
            }
            // B3 is still 10 when this returns, and stays so until 신설관로 runs again with a
            // different 암.
            return list;
        }
        /// <summary>
        /// Maps twelve 관경 labels of the form "D80(160)" to XZ00000521N through XZ00000532N in order
        /// and returns one line with Qty 연장, 할증 as 노무비할증, rate.제비율 and Standard set to the label.
        /// Any other label yields a line with a null Item.
        /// </summary>
        public List<OrderItem> 교량관매달기(string 관경, double 연장, double 할증)
        {
            // Always receives exactly one entry below.
            List<OrderItem> list = new List<OrderItem>();

            ItemPrice price = null;
            // These are separate ifs rather than an else-if chain, but each compares against a
            // different literal, so at most one of them assigns price.
            if (관경 == "D80(160)")
                price = qty.Items.Where(n => n.Code == "XZ00000521N").FirstOrDefault();
            if (관경 == "D100(200)")
                price = qty.Items.Where(n => n.Code == "XZ00000522N").FirstOrDefault();
            if (관경 == "D150(250)")
                price = qty.Items.Where(n => n.Code == "XZ00000523N").FirstOrDefault();
            if (관경 == "D200(315)")
                price = qty.Items.Where(n => n.Code == "XZ00000524N").FirstOrDefault();
            if (관경 == "D250(400)")
                price = qty.Items.Where(n => n.Code == "XZ00000525N").FirstOrDefault();
            if (관경 == "D300(450)")
                price = qty.Items.Where(n => n.Code == "XZ00000526N").FirstOrDefault();
            if (관경 == "D350(500)")
                price = qty.Items.Where(n => n.Code == "XZ00000527N").FirstOrDefault();
            if (관경 == "D400(560)")
                price = qty.Items.Where(n => n.Code == "XZ00000528N").FirstOrDefault();
            if (관경 == "D450(630)")
                price = qty.Items.Where(n => n.Code == "XZ00000529N").FirstOrDefault();
            if (관경 == "D500(710)")
                price = qty.Items.Where(n => n.Code == "XZ00000530N").FirstOrDefault();
            if (관경 == "D600(800)")
                price = qty.Items.Where(n => n.Code == "XZ00000531N").FirstOrDefault();
            if (관경 == "D700(900)")
                price = qty.Items.Where(n => n.Code == "XZ00000532N").FirstOrDefault();

            // The line is added even when price is still null, so the list always holds one entry.
            list.Add(new OrderItem() { Item= price, Qty=연장, 노무비할증 = 할증, 제비율 = rate.제비율 , Standard = 관경});
            return list;
        }
        /// <summary>
        /// Returns lines for pushing, pipe materials, joints, fixed 2-location items and shaft
        /// temporary works. The result depends on the exact 공종 string; any value other than the two
        /// handled ones returns an empty list.
        /// </summary>
        public List<OrderItem> 추진공사(string 공종, string 관경_본관, string 관경_추진외관, string 추진범위, double 연장, string 지반조건,string 추진기지_가시설, string 도달기지_가시설, double 할증)
        {
            // Stays empty for any 공종 other than the two handled strings, since neither branch
            // runs.
            List<OrderItem> list = new List<OrderItem>();

            // The manual branch always adds eight lines: the pushing line, five per-metre lines
            // keyed by carrier or casing diameter, and two fixed 2-location lines. Up to three
            // optional lines join them (equipment assembly, launch-shaft works and arrival-shaft
            // works), giving 8 to 11 lines.
            if (공종 == "인력식추진")
            {
                // The equipment assembly and removal charge is a single lump (Qty 1), grouped by
                // outer casing size. An outer size outside these groups adds no such line, while
                // the later lines are still added.
                if(관경_추진외관 == "Ø800" || 관경_추진외관 == "Ø900")
                {
                    // Sizes fall into five bands with their own codes: Ø800–Ø900, Ø1000–Ø1200,
                    // Ø1350–Ø1650, Ø1800–Ø2400, and Ø2600 alone. For example, Ø1100 is in the
                    // second band and takes SCAA1212001. These checks compare the raw string, so a
                    // D-form label adds no equipment line.
                    var itemP1 = qty.Items.Where(n => n.Code == "SCAA1212000").FirstOrDefault();
                    // Qty is fixed at 1, whatever 연장 is, and the line carries both a catalogue
                    // Item and an explicit Name.
                    list.Add(new OrderItem() { Item = itemP1, Name= "강관압입추진 장비조립 및 해체", Qty = 1, 노무비할증 = 할증, 제비율 = rate.제비율 });
                }else if (관경_추진외관 == "Ø1000" || 관경_추진외관 == "Ø1100" || 관경_추진외관 == "Ø1200")
                {
                    // Second band, Ø1000 to Ø1200. The same Name, Qty and field values are used in
                    // every band; only the code changes.
                    var itemP1 = qty.Items.Where(n => n.Code == "SCAA1212001").FirstOrDefault();
                    list.Add(new OrderItem() { Item = itemP1, Name = "강관압입추진 장비조립 및 해체", Qty = 1, 노무비할증 = 할증, 제비율 = rate.제비율 });
                }
                else if (관경_추진외관 == "Ø1350" || 관경_추진외관 == "Ø1500" || 관경_추진외관 == "Ø1650")
                {
                    var itemP1 = qty.Items.Where(n => n.Code == "SCAA1212002").FirstOrDefault();
                    list.Add(new OrderItem() { Item = itemP1, Name = "강관압입추진 장비조립 및 해체", Qty = 1, 노무비할증 = 할증, 제비율 = rate.제비율 });
                }
                else if (관경_추진외관 == "Ø1800" || 관경_추진외관 == "Ø2000" || 관경_추진외관 == "Ø2200" || 관경_추진외관 == "Ø2400")
                {
                    // Fourth band, covering four sizes from Ø1800 to Ø2400.
                    var itemP1 = qty.Items.Where(n => n.Code == "SCAA1212003").FirstOrDefault();
                    list.Add(new OrderItem() { Item = itemP1, Name = "강관압입추진 장비조립 및 해체", Qty = 1, 노무비할증 = 할증, 제비율 = rate.제비율 });
                }
                else if (관경_추진외관 == "Ø2600")
                {
                    // Ø2600 has a band of its own. It is also the only casing size beyond the
                    // carrier-pipe lists.
                    var itemP1 = qty.Items.Where(n => n.Code == "SCAA1212004").FirstOrDefault();
                    list.Add(new OrderItem() { Item = itemP1, Name= "강관압입추진 장비조립 및 해체", Qty = 1, 노무비할증 = 할증, 제비율 = rate.제비율 });
                }
                // Declared once and reused for every lookup below. Each lookup first resets it to
                // null, so a size missing from one switch cannot inherit the item found by the
                // previous one.
                ItemPrice itemPriceTemp;
                string standardTemp;

                // The pushing rate is matched by a Standard prefix built from ground condition,
                // outer casing size and range. For example, 지반조건 "X", 관경_추진외관 "Ø800" and 추진범위 "Y"
                // give "X,D800mm,Y". StartsWith means the first catalogue entry whose Standard
                // begins this way is used, so entry order matters when one Standard is a prefix of
                // another.
                standardTemp = 지반조건 + "," + 관경_추진외관.Replace('Ø', 'D') + "mm," + 추진범위;
                // The catalogue name must equal "...강관압입추진" exactly. The mechanical branch builds
                // the same Standard prefix but searches under a different name.
                var item1 = qty.Items.Where(n => n.Name == "...강관압입추진" && n.Standard.StartsWith(standardTemp)).FirstOrDefault();
                // Qty is the drive length 연장, with Unit "m". item1 is null when no entry has that
                // name and a Standard starting with the built prefix; the line is still added.
                list.Add(new OrderItem() { Item = item1, Name="추진공", Qty = 연장, 노무비할증 = 할증, 제비율 = rate.제비율,Unit="m" });
               

                itemPriceTemp = null;
                // The switch keys use the D form, so a 관경_본관 given with Ø or with D selects the
                // same case. A size not listed leaves the item null, but the line is still added.
                switch (관경_본관.Replace('Ø', 'D'))
                {
                    // Carrier codes MZZZ7001-N through MZZZ7019-N follow the nineteen carrier
                    // sizes from D300 to D2400 one to one.
                    case "D300": itemPriceTemp = qty.Items.Where(n => n.Code == "MZZZ7001-N").FirstOrDefault(); break;
                    case "D350": itemPriceTemp = qty.Items.Where(n => n.Code == "MZZZ7002-N").FirstOrDefault(); break;
                    case "D400": itemPriceTemp = qty.Items.Where(n => n.Code == "MZZZ7003-N").FirstOrDefault(); break;
                    case "D450": itemPriceTemp = qty.Items.Where(n => n.Code == "MZZZ7004-N").FirstOrDefault(); break;
                    case "D500": itemPriceTemp = qty.Items.Where(n => n.Code == "MZZZ7005-N").FirstOrDefault(); break;
                    case "D600": itemPriceTemp = qty.Items.Where(n => n.Code == "MZZZ7006-N").FirstOrDefault(); break;
                    case "D700": itemPriceTemp = qty.Items.Where(n => n.Code == "MZZZ7007-N").FirstOrDefault(); break;
                    case "D800": itemPriceTemp = qty.Items.Where(n => n.Code == "MZZZ7008-N").FirstOrDefault(); break;
                    case "D900": itemPriceTemp = qty.Items.Where(n => n.Code == "MZZZ7009-N").FirstOrDefault(); break;
                    case "D1000": itemPriceTemp = qty.Items.Where(n => n.Code == "MZZZ7010-N").FirstOrDefault(); break;
                    case "D1100": itemPriceTemp = qty.Items.Where(n => n.Code == "MZZZ7011-N").FirstOrDefault(); break;
                    case "D1200": itemPriceTemp = qty.Items.Where(n => n.Code == "MZZZ7012-N").FirstOrDefault(); break;
                    case "D1350": itemPriceTemp = qty.Items.Where(n => n.Code == "MZZZ7013-N").FirstOrDefault(); break;
                    case "D1500": itemPriceTemp = qty.Items.Where(n => n.Code == "MZZZ7014-N").FirstOrDefault(); break;
                    case "D1650": itemPriceTemp = qty.Items.Where(n => n.Code == "MZZZ7015-N").FirstOrDefault(); break;
                    case "D1800": itemPriceTemp = qty.Items.Where(n => n.Code == "MZZZ7016-N").FirstOrDefault(); break;
                    case "D2000": itemPriceTemp = qty.Items.Where(n => n.Code == "MZZZ7017-N").FirstOrDefault(); break;
                    case "D2200": itemPriceTemp = qty.Items.Where(n => n.Code == "MZZZ7018-N").FirstOrDefault(); break;
                    case "D2400": itemPriceTemp = qty.Items.Where(n => n.Code == "MZZZ7019-N").FirstOrDefault(); break;
                }

                // Standard records 관경_본관 as the caller gave it, with Ø or D, not the converted key
                // used by the switch.
                list.Add(new OrderItem() { Item = itemPriceTemp, Qty = 연장, 노무비할증 = 할증, 제비율 = rate.제비율, Standard = 관경_본관 });

                itemPriceTemp = null;
                // The outer casing switches accept D800 to D2600. The carrier-pipe switches stop
                // at D2400, so each diameter parameter must come from its own list.
                switch (관경_추진외관.Replace('Ø', 'D'))
                {
                    // Thirteen casing sizes from D800 to D2600 map one to one to MZZZZ0090-N
                    // through MZZZZ0102-N.
                    case "D800": itemPriceTemp = qty.Items.Where(n => n.Code == "MZZZZ0090-N").FirstOrDefault(); break;
                    case "D900": itemPriceTemp = qty.Items.Where(n => n.Code == "MZZZZ0091-N").FirstOrDefault(); break;
                    case "D1000": itemPriceTemp = qty.Items.Where(n => n.Code == "MZZZZ0092-N").FirstOrDefault(); break;
                    case "D1100": itemPriceTemp = qty.Items.Where(n => n.Code == "MZZZZ0093-N").FirstOrDefault(); break;
                    case "D1200": itemPriceTemp = qty.Items.Where(n => n.Code == "MZZZZ0094-N").FirstOrDefault(); break;
                    case "D1350": itemPriceTemp = qty.Items.Where(n => n.Code == "MZZZZ0095-N").FirstOrDefault(); break;
                    case "D1500": itemPriceTemp = qty.Items.Where(n => n.Code == "MZZZZ0096-N").FirstOrDefault(); break;
                    case "D1650": itemPriceTemp = qty.Items.Where(n => n.Code == "MZZZZ0097-N").FirstOrDefault(); break;
                    case "D1800": itemPriceTemp = qty.Items.Where(n => n.Code == "MZZZZ0098-N").FirstOrDefault(); break;
                    case "D2000": itemPriceTemp = qty.Items.Where(n => n.Code == "MZZZZ0099-N").FirstOrDefault(); break;
                    case "D2200": itemPriceTemp = qty.Items.Where(n => n.Code == "MZZZZ0100-N").FirstOrDefault(); break;
                    case "D2400": itemPriceTemp = qty.Items.Where(n => n.Code == "MZZZZ0101-N").FirstOrDefault(); break;
                    case "D2600": itemPriceTemp = qty.Items.Where(n => n.Code == "MZZZZ0102-N").FirstOrDefault(); break;
                }
                // This casing line sets Unit "m", while the carrier line just before it leaves
                // Unit unset.
                list.Add(new OrderItem() { Item = itemPriceTemp, Qty = 연장, 노무비할증 = 할증, 제비율 = rate.제비율 , Standard = 관경_추진외관,Unit="m"});

                itemPriceTemp = null;
                // This second carrier lookup maps the same nineteen sizes one to one to the
                // X100A060302-3520N to -3538N codes.
                switch (관경_본관.Replace('Ø', 'D'))
                {
                    case "D300": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-3520N").FirstOrDefault(); break;
                    case "D350": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-3521N").FirstOrDefault(); break;
                    case "D400": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-3522N").FirstOrDefault(); break;
                    case "D450": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-3523N").FirstOrDefault(); break;
                    case "D500": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-3524N").FirstOrDefault(); break;
                    case "D600": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-3525N").FirstOrDefault(); break;
                    case "D700": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-3526N").FirstOrDefault(); break;
                    case "D800": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-3527N").FirstOrDefault(); break;
                    case "D900": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-3528N").FirstOrDefault(); break;
                    case "D1000": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-3529N").FirstOrDefault(); break;
                    case "D1100": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-3530N").FirstOrDefault(); break;
                    case "D1200": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-3531N").FirstOrDefault(); break;
                    case "D1350": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-3532N").FirstOrDefault(); break;
                    case "D1500": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-3533N").FirstOrDefault(); break;
                    case "D1650": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-3534N").FirstOrDefault(); break;
                    case "D1800": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-3535N").FirstOrDefault(); break;
                    case "D2000": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-3536N").FirstOrDefault(); break;
                    case "D2200": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-3537N").FirstOrDefault(); break;
                    case "D2400": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-3538N").FirstOrDefault(); break;
                }
                // Another per-metre carrier line, with Qty 연장 and Standard set to 관경_본관.
                list.Add(new OrderItem() { Item = itemPriceTemp, Qty = 연장, 노무비할증 = 할증, 제비율 = rate.제비율, Standard = 관경_본관 });

                itemPriceTemp = null;
                // Casing codes run from -3401N to -3409N for D800 to D1800, then from -3510N to
                // -3513N for D2000 to D2600.
                switch (관경_추진외관.Replace('Ø', 'D'))
                {
                    case "D800": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-3401N").FirstOrDefault(); break;
                    case "D900": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-3402N").FirstOrDefault(); break;
                    case "D1000": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-3403N").FirstOrDefault(); break;
                    case "D1100": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-3404N").FirstOrDefault(); break;
                    case "D1200": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-3405N").FirstOrDefault(); break;
                    case "D1350": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-3406N").FirstOrDefault(); break;
                    case "D1500": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-3407N").FirstOrDefault(); break;
                    case "D1650": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-3408N").FirstOrDefault(); break;
                    case "D1800": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-3409N").FirstOrDefault(); break;
                    case "D2000": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-3510N").FirstOrDefault(); break;
                    case "D2200": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-3511N").FirstOrDefault(); break;
                    case "D2400": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-3512N").FirstOrDefault(); break;
                    case "D2600": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-3513N").FirstOrDefault(); break;
                }
                // No Unit is set on this casing line, unlike the MZZZZ casing line above.
                list.Add(new OrderItem() { Item = itemPriceTemp, Qty = 연장, 노무비할증 = 할증, 제비율 = rate.제비율, Standard = 관경_추진외관});

                itemPriceTemp = null;
                // Several carrier diameters share one code here. For example, D300 to D700 all map
                // to the -340-1N item, so this line's price changes in steps rather than per size.
                switch (관경_본관.Replace('Ø', 'D'))
                {
                    case "D300": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-340-1N").FirstOrDefault(); break;
                    case "D350": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-340-1N").FirstOrDefault(); break;
                    case "D400": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-340-1N").FirstOrDefault(); break;
                    case "D450": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-340-1N").FirstOrDefault(); break;
                    case "D500": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-340-1N").FirstOrDefault(); break;
                    case "D600": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-340-1N").FirstOrDefault(); break;
                    case "D700": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-340-1N").FirstOrDefault(); break;
                    case "D800": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-340-2N").FirstOrDefault(); break;
                    case "D900": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-340-2N").FirstOrDefault(); break;
                    case "D1000": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-340-2N").FirstOrDefault(); break;
                    case "D1100": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-340-3N").FirstOrDefault(); break;
                    case "D1200": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-340-3N").FirstOrDefault(); break;
                    case "D1350": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-340-3N").FirstOrDefault(); break;
                    case "D1500": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-340-3N").FirstOrDefault(); break;
                    case "D1650": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-340-4N").FirstOrDefault(); break;
                    case "D1800": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-340-4N").FirstOrDefault(); break;
                    case "D2000": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-340-4N").FirstOrDefault(); break;
                    case "D2200": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-340-4N").FirstOrDefault(); break;
                    case "D2400": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-340-5N").FirstOrDefault(); break;
                }
                // The five bands are D300–D700 (-340-1N), D800–D1000 (-340-2N), D1100–D1500
                // (-340-3N), D1650–D2200 (-340-4N), and D2400 alone (-340-5N). D1100, for example,
                // takes -340-3N.
                list.Add(new OrderItem() { Item = itemPriceTemp, Qty = 연장, 노무비할증 = 할증, 제비율 = rate.제비율 , Standard = 관경_본관});

                itemPriceTemp = null;
                // Four bands share SCGJ codes: D300–D700 use SCGJ2225231-N, D800–D1200 use
                // SCGJ2227231-N, D1350–D1650 use SCGJ2229281-N, and D1800–D2400 use SCGJ2232271-N.
                // For example, D1500 falls in the third band.
                switch (관경_본관.Replace('Ø', 'D'))
                {
                    case "D300": itemPriceTemp = qty.Items.Where(n => n.Code == "SCGJ2225231-N").FirstOrDefault(); break;
                    case "D350": itemPriceTemp = qty.Items.Where(n => n.Code == "SCGJ2225231-N").FirstOrDefault(); break;
                    case "D400": itemPriceTemp = qty.Items.Where(n => n.Code == "SCGJ2225231-N").FirstOrDefault(); break;
                    case "D450": itemPriceTemp = qty.Items.Where(n => n.Code == "SCGJ2225231-N").FirstOrDefault(); break;
                    case "D500": itemPriceTemp = qty.Items.Where(n => n.Code == "SCGJ2225231-N").FirstOrDefault(); break;
                    case "D600": itemPriceTemp = qty.Items.Where(n => n.Code == "SCGJ2225231-N").FirstOrDefault(); break;
                    case "D700": itemPriceTemp = qty.Items.Where(n => n.Code == "SCGJ2225231-N").FirstOrDefault(); break;
                    case "D800": itemPriceTemp = qty.Items.Where(n => n.Code == "SCGJ2227231-N").FirstOrDefault(); break;
                    case "D900": itemPriceTemp = qty.Items.Where(n => n.Code == "SCGJ2227231-N").FirstOrDefault(); break;
                    case "D1000": itemPriceTemp = qty.Items.Where(n => n.Code == "SCGJ2227231-N").FirstOrDefault(); break;
                    case "D1100": itemPriceTemp = qty.Items.Where(n => n.Code == "SCGJ2227231-N").FirstOrDefault(); break;
                    case "D1200": itemPriceTemp = qty.Items.Where(n => n.Code == "SCGJ2227231-N").FirstOrDefault(); break;
                    case "D1350": itemPriceTemp = qty.Items.Where(n => n.Code == "SCGJ2229281-N").FirstOrDefault(); break;
                    case "D1500": itemPriceTemp = qty.Items.Where(n => n.Code == "SCGJ2229281-N").FirstOrDefault(); break;
                    case "D1650": itemPriceTemp = qty.Items.Where(n => n.Code == "SCGJ2229281-N").FirstOrDefault(); break;
                    case "D1800": itemPriceTemp = qty.Items.Where(n => n.Code == "SCGJ2232271-N").FirstOrDefault(); break;
                    case "D2000": itemPriceTemp = qty.Items.Where(n => n.Code == "SCGJ2232271-N").FirstOrDefault(); break;
                    case "D2200": itemPriceTemp = qty.Items.Where(n => n.Code == "SCGJ2232271-N").FirstOrDefault(); break;
                    case "D2400": itemPriceTemp = qty.Items.Where(n => n.Code == "SCGJ2232271-N").FirstOrDefault(); break;
                }
                // This line and the next are charged as a fixed 2 locations per drive, whatever 연장
                // is.
                list.Add(new OrderItem() { Item =itemPriceTemp, Qty = 2, 노무비할증 = 할증, 제비율 = rate.제비율 , Standard = 관경_본관, Unit = "개소" });


                itemPriceTemp = null;
                // Unlike the previous switch, each carrier size here has its own SCGJ3… code, so
                // this line's price can change with every size step.
                switch (관경_본관.Replace('Ø', 'D'))
                {
                    case "D300": itemPriceTemp = qty.Items.Where(n => n.Code == "SCGJ3227231-N").FirstOrDefault(); break;
                    case "D350": itemPriceTemp = qty.Items.Where(n => n.Code == "SCGJ3228231-N").FirstOrDefault(); break;
                    case "D400": itemPriceTemp = qty.Items.Where(n => n.Code == "SCGJ3229231-N").FirstOrDefault(); break;
                    case "D450": itemPriceTemp = qty.Items.Where(n => n.Code == "SCGJ3231231-N").FirstOrDefault(); break;
                    case "D500": itemPriceTemp = qty.Items.Where(n => n.Code == "SCGJ3232231-N").FirstOrDefault(); break;
                    case "D600": itemPriceTemp = qty.Items.Where(n => n.Code == "SCGJ3233231-N").FirstOrDefault(); break;
                    case "D700": itemPriceTemp = qty.Items.Where(n => n.Code == "SCGJ3234231-N").FirstOrDefault(); break;
                    case "D800": itemPriceTemp = qty.Items.Where(n => n.Code == "SCGJ3235231-N").FirstOrDefault(); break;
                    case "D900": itemPriceTemp = qty.Items.Where(n => n.Code == "SCGJ3236231-N").FirstOrDefault(); break;
                    case "D1000": itemPriceTemp = qty.Items.Where(n => n.Code == "SCGJ3237231-N").FirstOrDefault(); break;
                    case "D1100": itemPriceTemp = qty.Items.Where(n => n.Code == "SCGJ3238231-N").FirstOrDefault(); break;
                    case "D1200": itemPriceTemp = qty.Items.Where(n => n.Code == "SCGJ3239231-N").FirstOrDefault(); break;
                    case "D1350": itemPriceTemp = qty.Items.Where(n => n.Code == "SCGJ3241231-N").FirstOrDefault(); break;
                    case "D1500": itemPriceTemp = qty.Items.Where(n => n.Code == "SCGJ3242231-N").FirstOrDefault(); break;
                    case "D1650": itemPriceTemp = qty.Items.Where(n => n.Code == "SCGJ3243231-N").FirstOrDefault(); break;
                    case "D1800": itemPriceTemp = qty.Items.Where(n => n.Code == "SCGJ3244231-N").FirstOrDefault(); break;
                    case "D2000": itemPriceTemp = qty.Items.Where(n => n.Code == "SCGJ3245231-N").FirstOrDefault(); break;
                    case "D2200": itemPriceTemp = qty.Items.Where(n => n.Code == "SCGJ3247231-N").FirstOrDefault(); break;
                    case "D2400": itemPriceTemp = qty.Items.Where(n => n.Code == "SCGJ3249231-N").FirstOrDefault(); break;
                }
                // Again Qty 2 with Unit "개소", independent of 연장.
                list.Add(new OrderItem() { Item = itemPriceTemp, Qty = 2, 노무비할증 = 할증, 제비율 = rate.제비율 , Standard = 관경_본관 , Unit = "개소" });

                // Without this reset, a 추진기지_가시설 matching neither branch would leave the SCGJ item
                // from the previous switch in the variable, and the null check below would add it
                // a second time.
                itemPriceTemp = null;
                // The launch-shaft temporary works depend on both the support type and the carrier
                // size band. Any other 추진기지_가시설 value adds nothing. Unlike the earlier lines, this
                // line and the arrival-shaft line below are skipped when no item is found, instead
                // of being added with a null Item.
                if (추진기지_가시설 == "H-PILE+토류벽")
                {
                    // For H-PILE+토류벽, D300–D700 take -337-3N, D800–D1500 take -337-2N, and
                    // D1650–D2400 take -336N.
                    switch (관경_본관.Replace('Ø', 'D'))
                    {
                        case "D300": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-337-3N").FirstOrDefault(); break;
                        case "D350": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-337-3N").FirstOrDefault(); break;
                        case "D400": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-337-3N").FirstOrDefault(); break;
                        case "D450": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-337-3N").FirstOrDefault(); break;
                        case "D500": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-337-3N").FirstOrDefault(); break;
                        case "D600": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-337-3N").FirstOrDefault(); break;
                        case "D700": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-337-3N").FirstOrDefault(); break;
                        case "D800": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-337-2N").FirstOrDefault(); break;
                        case "D900": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-337-2N").FirstOrDefault(); break;
                        case "D1000": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-337-2N").FirstOrDefault(); break;
                        case "D1100": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-337-2N").FirstOrDefault(); break;
                        case "D1200": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-337-2N").FirstOrDefault(); break;
                        case "D1350": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-337-2N").FirstOrDefault(); break;
                        case "D1500": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-337-2N").FirstOrDefault(); break;
                        case "D1650": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-336N").FirstOrDefault(); break;
                        case "D1800": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-336N").FirstOrDefault(); break;
                        case "D2000": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-336N").FirstOrDefault(); break;
                        case "D2200": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-336N").FirstOrDefault(); break;
                        case "D2400": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-336N").FirstOrDefault(); break;
                    }
                }else if(추진기지_가시설== "SHEET PILE")
                {
                    // SHEET PILE uses the same three size bands, with -337-6N, -337-5N and -337-4N
                    // in that order. For example, D1200 gives -337-5N.
                    switch (관경_본관.Replace('Ø', 'D'))
                    {
                        case "D300": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-337-6N").FirstOrDefault(); break;
                        case "D350": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-337-6N").FirstOrDefault(); break;
                        case "D400": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-337-6N").FirstOrDefault(); break;
                        case "D450": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-337-6N").FirstOrDefault(); break;
                        case "D500": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-337-6N").FirstOrDefault(); break;
                        case "D600": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-337-6N").FirstOrDefault(); break;
                        case "D700": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-337-6N").FirstOrDefault(); break;
                        case "D800": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-337-5N").FirstOrDefault(); break;
                        case "D900": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-337-5N").FirstOrDefault(); break;
                        case "D1000": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-337-5N").FirstOrDefault(); break;
                        case "D1100": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-337-5N").FirstOrDefault(); break;
                        case "D1200": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-337-5N").FirstOrDefault(); break;
                        case "D1350": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-337-5N").FirstOrDefault(); break;
                        case "D1500": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-337-5N").FirstOrDefault(); break;
                        case "D1650": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-337-4N").FirstOrDefault(); break;
                        case "D1800": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-337-4N").FirstOrDefault(); break;
                        case "D2000": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-337-4N").FirstOrDefault(); break;
                        case "D2200": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-337-4N").FirstOrDefault(); break;
                        case "D2400": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-337-4N").FirstOrDefault(); break;
                    }
                }
                // Qty is 1 per drive, and Standard records the carrier size because the code
                // chosen depends on it.
                if (itemPriceTemp != null)
                    list.Add(new OrderItem() { Item = itemPriceTemp, Qty = 1, 노무비할증 = 할증, 제비율 = rate.제비율 , Standard = 관경_본관});

                // The arrival-shaft item depends only on the support type, not on the diameter,
                // and is always a single unit.
                itemPriceTemp = null;
                // The same two support labels as for the launch shaft are accepted; any other
                // value adds no arrival line.
                if (도달기지_가시설 == "H-PILE+토류벽")
                    itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-337N").FirstOrDefault();
                else if (도달기지_가시설 == "SHEET PILE")
                    itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-338-1N").FirstOrDefault();
                // No Standard is set on this line, since its item does not vary with diameter.
                if (itemPriceTemp != null)
                    list.Add(new OrderItem() { Item = itemPriceTemp, Qty = 1, 노무비할증 = 할증, 제비율 = rate.제비율 });


            }
            else if (공종 == "기계식추진")
            {
                // Builds the Standard prefix the same way as the manual branch: for example, 지반조건
                // "A", 관경_추진외관 "Ø1000" and 추진범위 "B" give "A,D1000mm,B". This branch adds no
                // equipment assembly line, so it returns eight fixed lines plus up to two shaft
                // lines, 8 to 10 in total.
                string standardTemp = 지반조건 + "," + 관경_추진외관.Replace('Ø', 'D') + "mm," + 추진범위;
                // The lookup uses "...세미쉴드추진". As in the manual branch, StartsWith means the first
                // catalogue entry whose Standard begins with the prefix is used.
                var item1 = qty.Items.Where(n => n.Name == "...세미쉴드추진" && n.Standard.StartsWith(standardTemp)).FirstOrDefault();
                // Same shape as the manual pushing line: Name "추진공", Qty 연장, Unit "m", and still
                // added when item1 is null.
                list.Add(new OrderItem() { Item = item1, Name = "추진공", Qty = 연장, 노무비할증 = 할증, 제비율 = rate.제비율,Unit="m" });


                // From here the branch repeats the manual sequence with the same code for each
                // size. Changing a code in one branch alone would make the two 공종 price the same
                // size differently.
                ItemPrice itemPriceTemp = null;
                switch (관경_본관.Replace('Ø', 'D'))
                {
                    case "D300": itemPriceTemp = qty.Items.Where(n => n.Code == "MZZZ7001-N").FirstOrDefault(); break;
                    case "D350": itemPriceTemp = qty.Items.Where(n => n.Code == "MZZZ7002-N").FirstOrDefault(); break;
                    case "D400": itemPriceTemp = qty.Items.Where(n => n.Code == "MZZZ7003-N").FirstOrDefault(); break;
                    case "D450": itemPriceTemp = qty.Items.Where(n => n.Code == "MZZZ7004-N").FirstOrDefault(); break;
                    case "D500": itemPriceTemp = qty.Items.Where(n => n.Code == "MZZZ7005-N").FirstOrDefault(); break;
                    case "D600": itemPriceTemp = qty.Items.Where(n => n.Code == "MZZZ7006-N").FirstOrDefault(); break;
                    case "D700": itemPriceTemp = qty.Items.Where(n => n.Code == "MZZZ7007-N").FirstOrDefault(); break;
                    case "D800": itemPriceTemp = qty.Items.Where(n => n.Code == "MZZZ7008-N").FirstOrDefault(); break;
                    case "D900": itemPriceTemp = qty.Items.Where(n => n.Code == "MZZZ7009-N").FirstOrDefault(); break;
                    case "D1000": itemPriceTemp = qty.Items.Where(n => n.Code == "MZZZ7010-N").FirstOrDefault(); break;
                    case "D1100": itemPriceTemp = qty.Items.Where(n => n.Code == "MZZZ7011-N").FirstOrDefault(); break;
                    case "D1200": itemPriceTemp = qty.Items.Where(n => n.Code == "MZZZ7012-N").FirstOrDefault(); break;
                    case "D1350": itemPriceTemp = qty.Items.Where(n => n.Code == "MZZZ7013-N").FirstOrDefault(); break;
                    case "D1500": itemPriceTemp = qty.Items.Where(n => n.Code == "MZZZ7014-N").FirstOrDefault(); break;
                    case "D1650": itemPriceTemp = qty.Items.Where(n => n.Code == "MZZZ7015-N").FirstOrDefault(); break;
                    case "D1800": itemPriceTemp = qty.Items.Where(n => n.Code == "MZZZ7016-N").FirstOrDefault(); break;
                    case "D2000": itemPriceTemp = qty.Items.Where(n => n.Code == "MZZZ7017-N").FirstOrDefault(); break;
                    case "D2200": itemPriceTemp = qty.Items.Where(n => n.Code == "MZZZ7018-N").FirstOrDefault(); break;
                    case "D2400": itemPriceTemp = qty.Items.Where(n => n.Code == "MZZZ7019-N").FirstOrDefault(); break;
                }
                // Same MZZZ carrier line as in the manual branch, with Qty 연장.
                list.Add(new OrderItem() { Item = itemPriceTemp, Qty = 연장, 노무비할증 = 할증, 제비율 = rate.제비율, Standard = 관경_본관 });

                itemPriceTemp = null;
                switch (관경_추진외관.Replace('Ø', 'D'))
                {
                    case "D800": itemPriceTemp = qty.Items.Where(n => n.Code == "MZZZZ0090-N").FirstOrDefault(); break;
                    case "D900": itemPriceTemp = qty.Items.Where(n => n.Code == "MZZZZ0091-N").FirstOrDefault(); break;
                    case "D1000": itemPriceTemp = qty.Items.Where(n => n.Code == "MZZZZ0092-N").FirstOrDefault(); break;
                    case "D1100": itemPriceTemp = qty.Items.Where(n => n.Code == "MZZZZ0093-N").FirstOrDefault(); break;
                    case "D1200": itemPriceTemp = qty.Items.Where(n => n.Code == "MZZZZ0094-N").FirstOrDefault(); break;
                    case "D1350": itemPriceTemp = qty.Items.Where(n => n.Code == "MZZZZ0095-N").FirstOrDefault(); break;
                    case "D1500": itemPriceTemp = qty.Items.Where(n => n.Code == "MZZZZ0096-N").FirstOrDefault(); break;
                    case "D1650": itemPriceTemp = qty.Items.Where(n => n.Code == "MZZZZ0097-N").FirstOrDefault(); break;
                    case "D1800": itemPriceTemp = qty.Items.Where(n => n.Code == "MZZZZ0098-N").FirstOrDefault(); break;
                    case "D2000": itemPriceTemp = qty.Items.Where(n => n.Code == "MZZZZ0099-N").FirstOrDefault(); break;
                    case "D2200": itemPriceTemp = qty.Items.Where(n => n.Code == "MZZZZ0100-N").FirstOrDefault(); break;
                    case "D2400": itemPriceTemp = qty.Items.Where(n => n.Code == "MZZZZ0101-N").FirstOrDefault(); break;
                    case "D2600": itemPriceTemp = qty.Items.Where(n => n.Code == "MZZZZ0102-N").FirstOrDefault(); break;
                }
                // The casing line again carries Unit "m", as in the manual branch.
                list.Add(new OrderItem() { Item = itemPriceTemp, Qty = 연장, 노무비할증 = 할증, 제비율 = rate.제비율 ,Standard=관경_추진외관, Unit="m"});

                itemPriceTemp = null;
                switch (관경_본관.Replace('Ø', 'D'))
                {
                    case "D300": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-3520N").FirstOrDefault(); break;
                    case "D350": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-3521N").FirstOrDefault(); break;
                    case "D400": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-3522N").FirstOrDefault(); break;
                    case "D450": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-3523N").FirstOrDefault(); break;
                    case "D500": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-3524N").FirstOrDefault(); break;
                    case "D600": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-3525N").FirstOrDefault(); break;
                    case "D700": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-3526N").FirstOrDefault(); break;
                    case "D800": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-3527N").FirstOrDefault(); break;
                    case "D900": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-3528N").FirstOrDefault(); break;
                    case "D1000": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-3529N").FirstOrDefault(); break;
                    case "D1100": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-3530N").FirstOrDefault(); break;
                    case "D1200": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-3531N").FirstOrDefault(); break;
                    case "D1350": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-3532N").FirstOrDefault(); break;
                    case "D1500": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-3533N").FirstOrDefault(); break;
                    case "D1650": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-3534N").FirstOrDefault(); break;
                    case "D1800": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-3535N").FirstOrDefault(); break;
                    case "D2000": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-3536N").FirstOrDefault(); break;
                    case "D2200": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-3537N").FirstOrDefault(); break;
                    case "D2400": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-3538N").FirstOrDefault(); break;
                }
                // The second per-metre carrier line, using the -3520N to -3538N codes.
                list.Add(new OrderItem() { Item = itemPriceTemp, Qty = 연장, 노무비할증 = 할증, 제비율 = rate.제비율 , Standard = 관경_본관 });

                itemPriceTemp = null;
                switch (관경_추진외관.Replace('Ø', 'D'))
                {
                    case "D800": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-3401N").FirstOrDefault(); break;
                    case "D900": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-3402N").FirstOrDefault(); break;
                    case "D1000": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-3403N").FirstOrDefault(); break;
                    case "D1100": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-3404N").FirstOrDefault(); break;
                    case "D1200": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-3405N").FirstOrDefault(); break;
                    case "D1350": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-3406N").FirstOrDefault(); break;
                    case "D1500": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-3407N").FirstOrDefault(); break;
                    case "D1650": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-3408N").FirstOrDefault(); break;
                    case "D1800": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-3409N").FirstOrDefault(); break;
                    case "D2000": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-3510N").FirstOrDefault(); break;
                    case "D2200": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-3511N").FirstOrDefault(); break;
                    case "D2400": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-3512N").FirstOrDefault(); break;
                    case "D2600": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-3513N").FirstOrDefault(); break;
                }
                // The second casing line, using the -34xxN and -35xxN codes, with no Unit.
                list.Add(new OrderItem() { Item = itemPriceTemp, Qty = 연장, 노무비할증 = 할증, 제비율 = rate.제비율, Standard = 관경_추진외관 });

                itemPriceTemp = null;
                switch (관경_본관.Replace('Ø', 'D'))
                {
                    case "D300": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-340-1N").FirstOrDefault(); break;
                    case "D350": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-340-1N").FirstOrDefault(); break;
                    case "D400": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-340-1N").FirstOrDefault(); break;
                    case "D450": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-340-1N").FirstOrDefault(); break;
                    case "D500": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-340-1N").FirstOrDefault(); break;
                    case "D600": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-340-1N").FirstOrDefault(); break;
                    case "D700": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-340-1N").FirstOrDefault(); break;
                    case "D800": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-340-2N").FirstOrDefault(); break;
                    case "D900": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-340-2N").FirstOrDefault(); break;
                    case "D1000": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-340-2N").FirstOrDefault(); break;
                    case "D1100": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-340-3N").FirstOrDefault(); break;
                    case "D1200": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-340-3N").FirstOrDefault(); break;
                    case "D1350": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-340-3N").FirstOrDefault(); break;
                    case "D1500": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-340-3N").FirstOrDefault(); break;
                    case "D1650": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-340-4N").FirstOrDefault(); break;
                    case "D1800": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-340-4N").FirstOrDefault(); break;
                    case "D2000": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-340-4N").FirstOrDefault(); break;
                    case "D2200": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-340-4N").FirstOrDefault(); break;
                    case "D2400": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-340-5N").FirstOrDefault(); break;
                }
                // The banded -340 line, with the same five bands as in the manual branch.
                list.Add(new OrderItem() { Item = itemPriceTemp, Qty = 연장, 노무비할증 = 할증, 제비율 = rate.제비율 , Standard = 관경_본관 });

                itemPriceTemp = null;
                switch (관경_본관.Replace('Ø', 'D'))
                {
                    case "D300": itemPriceTemp = qty.Items.Where(n => n.Code == "SCGJ2225231-N").FirstOrDefault(); break;
                    case "D350": itemPriceTemp = qty.Items.Where(n => n.Code == "SCGJ2225231-N").FirstOrDefault(); break;
                    case "D400": itemPriceTemp = qty.Items.Where(n => n.Code == "SCGJ2225231-N").FirstOrDefault(); break;
                    case "D450": itemPriceTemp = qty.Items.Where(n => n.Code == "SCGJ2225231-N").FirstOrDefault(); break;
                    case "D500": itemPriceTemp = qty.Items.Where(n => n.Code == "SCGJ2225231-N").FirstOrDefault(); break;
                    case "D600": itemPriceTemp = qty.Items.Where(n => n.Code == "SCGJ2225231-N").FirstOrDefault(); break;
                    case "D700": itemPriceTemp = qty.Items.Where(n => n.Code == "SCGJ2225231-N").FirstOrDefault(); break;
                    case "D800": itemPriceTemp = qty.Items.Where(n => n.Code == "SCGJ2227231-N").FirstOrDefault(); break;
                    case "D900": itemPriceTemp = qty.Items.Where(n => n.Code == "SCGJ2227231-N").FirstOrDefault(); break;
                    case "D1000": itemPriceTemp = qty.Items.Where(n => n.Code == "SCGJ2227231-N").FirstOrDefault(); break;
                    case "D1100": itemPriceTemp = qty.Items.Where(n => n.Code == "SCGJ2227231-N").FirstOrDefault(); break;
                    case "D1200": itemPriceTemp = qty.Items.Where(n => n.Code == "SCGJ2227231-N").FirstOrDefault(); break;
                    case "D1350": itemPriceTemp = qty.Items.Where(n => n.Code == "SCGJ2229281-N").FirstOrDefault(); break;
                    case "D1500": itemPriceTemp = qty.Items.Where(n => n.Code == "SCGJ2229281-N").FirstOrDefault(); break;
                    case "D1650": itemPriceTemp = qty.Items.Where(n => n.Code == "SCGJ2229281-N").FirstOrDefault(); break;
                    case "D1800": itemPriceTemp = qty.Items.Where(n => n.Code == "SCGJ2232271-N").FirstOrDefault(); break;
                    case "D2000": itemPriceTemp = qty.Items.Where(n => n.Code == "SCGJ2232271-N").FirstOrDefault(); break;
                    case "D2200": itemPriceTemp = qty.Items.Where(n => n.Code == "SCGJ2232271-N").FirstOrDefault(); break;
                    case "D2400": itemPriceTemp = qty.Items.Where(n => n.Code == "SCGJ2232271-N").FirstOrDefault(); break;
                }
                // Qty 2 with Unit "개소", independent of 연장, as in the manual branch.
                list.Add(new OrderItem() { Item = itemPriceTemp, Qty = 2, 노무비할증 = 할증, 제비율 = rate.제비율, Standard = 관경_본관, Unit = "개소" });


                itemPriceTemp = null;
                switch (관경_본관.Replace('Ø', 'D'))
                {
                    case "D300": itemPriceTemp = qty.Items.Where(n => n.Code == "SCGJ3227231-N").FirstOrDefault(); break;
                    case "D350": itemPriceTemp = qty.Items.Where(n => n.Code == "SCGJ3228231-N").FirstOrDefault(); break;
                    case "D400": itemPriceTemp = qty.Items.Where(n => n.Code == "SCGJ3229231-N").FirstOrDefault(); break;
                    case "D450": itemPriceTemp = qty.Items.Where(n => n.Code == "SCGJ3231231-N").FirstOrDefault(); break;
                    case "D500": itemPriceTemp = qty.Items.Where(n => n.Code == "SCGJ3232231-N").FirstOrDefault(); break;
                    case "D600": itemPriceTemp = qty.Items.Where(n => n.Code == "SCGJ3233231-N").FirstOrDefault(); break;
                    case "D700": itemPriceTemp = qty.Items.Where(n => n.Code == "SCGJ3234231-N").FirstOrDefault(); break;
                    case "D800": itemPriceTemp = qty.Items.Where(n => n.Code == "SCGJ3235231-N").FirstOrDefault(); break;
                    case "D900": itemPriceTemp = qty.Items.Where(n => n.Code == "SCGJ3236231-N").FirstOrDefault(); break;
                    case "D1000": itemPriceTemp = qty.Items.Where(n => n.Code == "SCGJ3237231-N").FirstOrDefault(); break;
                    case "D1100": itemPriceTemp = qty.Items.Where(n => n.Code == "SCGJ3238231-N").FirstOrDefault(); break;
                    case "D1200": itemPriceTemp = qty.Items.Where(n => n.Code == "SCGJ3239231-N").FirstOrDefault(); break;
                    case "D1350": itemPriceTemp = qty.Items.Where(n => n.Code == "SCGJ3241231-N").FirstOrDefault(); break;
                    case "D1500": itemPriceTemp = qty.Items.Where(n => n.Code == "SCGJ3242231-N").FirstOrDefault(); break;
                    case "D1650": itemPriceTemp = qty.Items.Where(n => n.Code == "SCGJ3243231-N").FirstOrDefault(); break;
                    case "D1800": itemPriceTemp = qty.Items.Where(n => n.Code == "SCGJ3244231-N").FirstOrDefault(); break;
                    case "D2000": itemPriceTemp = qty.Items.Where(n => n.Code == "SCGJ3245231-N").FirstOrDefault(); break;
                    case "D2200": itemPriceTemp = qty.Items.Where(n => n.Code == "SCGJ3247231-N").FirstOrDefault(); break;
                    case "D2400": itemPriceTemp = qty.Items.Where(n => n.Code == "SCGJ3249231-N").FirstOrDefault(); break;
                }
                // The second fixed 2-location line, with one SCGJ3… code per size.
                list.Add(new OrderItem() { Item = itemPriceTemp, Qty = 2, 노무비할증 = 할증, 제비율 = rate.제비율 , Standard = 관경_본관 , Unit = "개소" });

                // The reset is needed for the same reason as in the manual branch: otherwise an
                // unmatched support label would re-add the SCGJ item from the switch above.
                itemPriceTemp = null;
                if(추진기지_가시설 == "H-PILE+토류벽")
                {
                    switch (관경_본관.Replace('Ø', 'D'))
                    {
                        case "D300": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-337-3N").FirstOrDefault(); break;
                        case "D350": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-337-3N").FirstOrDefault(); break;
                        case "D400": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-337-3N").FirstOrDefault(); break;
                        case "D450": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-337-3N").FirstOrDefault(); break;
                        case "D500": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-337-3N").FirstOrDefault(); break;
                        case "D600": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-337-3N").FirstOrDefault(); break;
                        case "D700": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-337-3N").FirstOrDefault(); break;
                        case "D800": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-337-2N").FirstOrDefault(); break;
                        case "D900": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-337-2N").FirstOrDefault(); break;
                        case "D1000": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-337-2N").FirstOrDefault(); break;
                        case "D1100": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-337-2N").FirstOrDefault(); break;
                        case "D1200": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-337-2N").FirstOrDefault(); break;
                        case "D1350": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-337-2N").FirstOrDefault(); break;
                        case "D1500": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-337-2N").FirstOrDefault(); break;
                        case "D1650": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-336N").FirstOrDefault(); break;
                        case "D1800": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-336N").FirstOrDefault(); break;
                        case "D2000": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-336N").FirstOrDefault(); break;
                        case "D2200": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-336N").FirstOrDefault(); break;
                        case "D2400": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-336N").FirstOrDefault(); break;
                    }
                }else if(추진기지_가시설== "SHEET PILE")
                {
                    switch (관경_본관.Replace('Ø', 'D'))
                    {
                        case "D300": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-337-6N").FirstOrDefault(); break;
                        case "D350": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-337-6N").FirstOrDefault(); break;
                        case "D400": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-337-6N").FirstOrDefault(); break;
                        case "D450": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-337-6N").FirstOrDefault(); break;
                        case "D500": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-337-6N").FirstOrDefault(); break;
                        case "D600": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-337-6N").FirstOrDefault(); break;
                        case "D700": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-337-6N").FirstOrDefault(); break;
                        case "D800": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-337-5N").FirstOrDefault(); break;
                        case "D900": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-337-5N").FirstOrDefault(); break;
                        case "D1000": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-337-5N").FirstOrDefault(); break;
                        case "D1100": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-337-5N").FirstOrDefault(); break;
                        case "D1200": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-337-5N").FirstOrDefault(); break;
                        case "D1350": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-337-5N").FirstOrDefault(); break;
                        case "D1500": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-337-5N").FirstOrDefault(); break;
                        case "D1650": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-337-4N").FirstOrDefault(); break;
                        case "D1800": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-337-4N").FirstOrDefault(); break;
                        case "D2000": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-337-4N").FirstOrDefault(); break;
                        case "D2200": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-337-4N").FirstOrDefault(); break;
                        case "D2400": itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-337-4N").FirstOrDefault(); break;
                    }
                }
                // Added only when an item was found, with Qty 1 and Standard set to the carrier
                // size.
                if (itemPriceTemp != null)
                    list.Add(new OrderItem() { Item = itemPriceTemp, Qty = 1, 노무비할증 = 할증, 제비율 = rate.제비율, Standard = 관경_본관 });

                // The arrival-shaft item again depends only on the support label.
                itemPriceTemp = null;
                if (도달기지_가시설 == "H-PILE+토류벽")
                    itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-337N").FirstOrDefault();
                else if (도달기지_가시설 == "SHEET PILE")
                    itemPriceTemp = qty.Items.Where(n => n.Code == "X100A060302-338-1N").FirstOrDefault();
                if (itemPriceTemp != null)
                    list.Add(new OrderItem() { Item = itemPriceTemp, Qty = 1, 노무비할증 = 할증, 제비율 = rate.제비율 });

            }

            // Both branches end here. An unrecognised 공종 reaches this line with the list still
            // empty.
            return list;
        }
        /// <summary>
        /// Returns a single line priced from catalogue code GZZZZZ1000N, with Qty 연장 and rate.제비율.
        /// No diameter is passed, so every call uses the same item.
        /// </summary>
        public List < OrderItem > BOX추진공사(double 연장)
        {
            List<OrderItem> list = new List<OrderItem>();

            // Null when the code is absent from the catalogue; the line is still added.
            var item1 = qty.Items.Where(n => n.Code == "GZZZZZ1000N").FirstOrDefault();
            // No 노무비할증 is set here, so this item carries no labour surcharge.
            list.Add(new OrderItem() { Item = item1, Qty = 연장, 제비율 = rate.제비율 });
            return list;
        }
        /// <summary>
        /// Maps eight 관경 labels that carry a casing size in brackets, such as "D150(케이싱250)", to
        /// GZZZZZ0551N through GZZZZZ0558N in order, and returns one line with Qty 연장. There is no
        /// surcharge parameter, so 노무비할증 is never set.
        /// </summary>
        public List<OrderItem> 해저관로(string 관경, double 연장)
        {
            List<OrderItem> list = new List<OrderItem>();

            // Stays null for a label outside the eight below.
            ItemPrice itemPriceTemp = null;
            // These are independent ifs on mutually exclusive strings, so at most one assigns. An
            // unknown 관경 still adds one line with a null Item.
            if (관경 == "D75-100(케이싱150)")
                itemPriceTemp = qty.Items.Where(n => n.Code == "GZZZZZ0551N").FirstOrDefault();
            if (관경 == "D150(케이싱250)")
                itemPriceTemp = qty.Items.Where(n => n.Code == "GZZZZZ0552N").FirstOrDefault();
            if (관경 == "D300(케이싱400)")
                itemPriceTemp = qty.Items.Where(n => n.Code == "GZZZZZ0553N").FirstOrDefault();
            if (관경 == "D400(케이싱500)")
                itemPriceTemp = qty.Items.Where(n => n.Code == "GZZZZZ0554N").FirstOrDefault();
            if (관경 == "D500(케이싱600)")
                itemPriceTemp = qty.Items.Where(n => n.Code == "GZZZZZ0555N").FirstOrDefault();
            if (관경 == "D600(케이싱700)")
                itemPriceTemp = qty.Items.Where(n => n.Code == "GZZZZZ0556N").FirstOrDefault();
            if (관경 == "D700(케이싱800)")
                itemPriceTemp = qty.Items.Where(n => n.Code == "GZZZZZ0557N").FirstOrDefault();
            if (관경 == "D800(케이싱1000)")
                itemPriceTemp = qty.Items.Where(n => n.Code == "GZZZZZ0558N").FirstOrDefault();
            
            // Standard keeps the label, and 제비율 is set while 노무비할증 is not.
            list.Add(new OrderItem() { Item = itemPriceTemp, Qty = 연장, 제비율 = rate.제비율 ,Standard=관경 });
            return list;
        }
        /// <summary>
        /// Five labels each add a pair of lines, so the result has either 0 or 2 entries. The code
        /// pairs follow the order of the checks, from 0601/0602 for the first label to 0609/0610
        /// for the last, with the D3.6m label placed after D4.0m.
        /// </summary>
        public List<OrderItem> 터널(string 관경, double 연장)
        {
            List<OrderItem> list = new List<OrderItem>();

            // Each tunnel size adds a fixed one-off item (Qty 1) plus a per-length item. Neither
            // line sets 제비율 or 노무비할증. An unknown size returns an empty list rather than a
            // null-item line.
            if (관경 == "D2.9m(D2.2m)")
            {
                // The first entry of the pair. It is null when absent from the catalogue and is
                // still added.
                var item1 = qty.Items.Where(n => n.Code == "GZZZZZ0601N").FirstOrDefault();
                list.Add(new OrderItem() { Item = item1, Qty = 1 });
                var item2 = qty.Items.Where(n => n.Code == "GZZZZZ0602N").FirstOrDefault();
                // The second entry, scaled by 연장.
                list.Add(new OrderItem() { Item = item2, Qty = 연장 });
            }
            if (관경 == "D3.0m(D2.3m)")
            {
                var item1 = qty.Items.Where(n => n.Code == "GZZZZZ0603N").FirstOrDefault();
                list.Add(new OrderItem() { Item = item1, Qty = 1 });
                var item2 = qty.Items.Where(n => n.Code == "GZZZZZ0604N").FirstOrDefault();
                list.Add(new OrderItem() { Item = item2, Qty = 연장 });
            }
            if (관경 == "D3.2m(D2.4m)")
            {
                var item1 = qty.Items.Where(n => n.Code == "GZZZZZ0605N").FirstOrDefault();
                list.Add(new OrderItem() { Item = item1, Qty = 1 });
                var item2 = qty.Items.Where(n => n.Code == "GZZZZZ0606N").FirstOrDefault();
                list.Add(new OrderItem() { Item = item2, Qty = 연장 });
            }
            if (관경 == "D4.0m(D3.3m)")
            {
                var item1 = qty.Items.Where(n => n.Code == "GZZZZZ0607N").FirstOrDefault();
                list.Add(new OrderItem() { Item = item1, Qty = 1 });
                var item2 = qty.Items.Where(n => n.Code == "GZZZZZ0608N").FirstOrDefault();
                list.Add(new OrderItem() { Item = item2, Qty = 연장 });
            }
            if (관경 == "D3.6m(D2.6m)")
            {
                var item1 = qty.Items.Where(n => n.Code == "GZZZZZ0609N").FirstOrDefault();
                list.Add(new OrderItem() { Item = item1, Qty = 1 });
                var item2 = qty.Items.Where(n => n.Code == "GZZZZZ0610N").FirstOrDefault();
                list.Add(new OrderItem() { Item = item2, Qty = 연장 });
            }

            // Holds either two entries or none.
            return list;
        }

        /// <summary>
        /// Returns one line priced from GZZZZZ0650N with Qty 연장. No size is passed, so every call
        /// uses the same item.
        /// </summary>
        public List<OrderItem> 전기방식(double 연장)
        {
            List<OrderItem> list = new List<OrderItem>();

            // This single line carries no 제비율 and no labour surcharge.
            var item1 = qty.Items.Where(n => n.Code == "GZZZZZ0650N").FirstOrDefault();
            list.Add(new OrderItem() { Item = item1, Qty = 연장 });
            return list;
        }

        /// <summary>
        /// Maps eleven size labels to their own XZ codes and returns one line with Qty 수량, rate.제비율
        /// and 할증 as 노무비할증. Any label outside the list gives that line with a null Item.
        /// </summary>
        public List<OrderItem> 관세척(string 관경,double 수량, double 할증)
        {
            List<OrderItem> list = new List<OrderItem>();

            ItemPrice itemPriceTemp = null;
            // 관경 must be one of these exact labels, including the "mm" suffix. Anything else
            // yields a line with a null Item.
            if (관경 == "D100mm이하")
                itemPriceTemp = qty.Items.Where(n => n.Code == "XZ00001010N").FirstOrDefault();
            // These are separate ifs on distinct literals, so at most one assigns itemPriceTemp.
            if (관경 == "D150mm")
                itemPriceTemp = qty.Items.Where(n => n.Code == "XZ00001115N").FirstOrDefault();
            if (관경 == "D200mm")
                itemPriceTemp = qty.Items.Where(n => n.Code == "XZ00001120N").FirstOrDefault();
            if (관경 == "D250mm")
                itemPriceTemp = qty.Items.Where(n => n.Code == "XZ00001125N").FirstOrDefault();
            if (관경 == "D300mm")
                itemPriceTemp = qty.Items.Where(n => n.Code == "XZ00001130N").FirstOrDefault();
            if (관경 == "D400mm")
                itemPriceTemp = qty.Items.Where(n => n.Code == "XZ00001140N").FirstOrDefault();
            if (관경 == "D500mm")
                itemPriceTemp = qty.Items.Where(n => n.Code == "XZ00001150N").FirstOrDefault();
            if (관경 == "D600mm")
                itemPriceTemp = qty.Items.Where(n => n.Code == "XZ00001160N").FirstOrDefault();
            if (관경 == "D700mm")
                itemPriceTemp = qty.Items.Where(n => n.Code == "XZ00001170N").FirstOrDefault();
            if (관경 == "D800mm")
                itemPriceTemp = qty.Items.Where(n => n.Code == "XZ00001180N").FirstOrDefault();
            if (관경 == "D900mm")
                itemPriceTemp = qty.Items.Where(n => n.Code == "XZ00001190N").FirstOrDefault();
            // No Standard is set, so the line does not record which size label was used, and Qty
            // is 수량 as given.
            list.Add(new OrderItem() { Item = itemPriceTemp, Qty = 수량, 제비율 = rate.제비율 , 노무비할증=할증});
            return list;
        }

        /// <summary>
        /// Returns one line per call for each known 구분, or none for an unknown 구분.
        /// </summary>
        public List<OrderItem> 관갱생(string 구분,string 관경, double 수량, double 할증)
        {
            // Gets exactly one entry for each known 구분, even when the size is unknown and the item
            // is null.
            List<OrderItem> list = new List<OrderItem>();

            // itemP1 is used by every branch; itemP2 is used only by 준구조적.
            ItemPrice itemP1 = null;
            ItemPrice itemP2 = null;

            // 구조적 uses the NN codes, 비구조적 uses the N codes, and 준구조적 blends both.
            if (구분 == "구조적 갱생")
            {
                // Eighteen sizes from D700mm to D3000mm map to -38NN through -60NN. Labels use the
                // "D…mm" form, not Ø.
                if (관경 == "D700mm")
                    itemP1 = qty.Items.Where(n => n.Code == "X100A060301-38NN").FirstOrDefault();
                else if (관경 == "D800mm")
                    itemP1 = qty.Items.Where(n => n.Code == "X100A060301-39NN").FirstOrDefault();
                else if (관경 == "D900mm")
                    itemP1 = qty.Items.Where(n => n.Code == "X100A060301-40NN").FirstOrDefault();
                else if (관경 == "D1000mm")
                    itemP1 = qty.Items.Where(n => n.Code == "X100A060301-41NN").FirstOrDefault();
                else if (관경 == "D1100mm")
                    itemP1 = qty.Items.Where(n => n.Code == "X100A060301-42NN").FirstOrDefault();
                else if (관경 == "D1200mm")
                    itemP1 = qty.Items.Where(n => n.Code == "X100A060301-43NN").FirstOrDefault();
                else if (관경 == "D1350mm")
                    itemP1 = qty.Items.Where(n => n.Code == "X100A060301-44NN").FirstOrDefault();
                else if (관경 == "D1500mm")
                    itemP1 = qty.Items.Where(n => n.Code == "X100A060301-45NN").FirstOrDefault();
                else if (관경 == "D1650mm")
                    itemP1 = qty.Items.Where(n => n.Code == "X100A060301-47NN").FirstOrDefault();
                else if (관경 == "D1800mm")
                    itemP1 = qty.Items.Where(n => n.Code == "X100A060301-48NN").FirstOrDefault();
                else if (관경 == "D2000mm")
                    itemP1 = qty.Items.Where(n => n.Code == "X100A060301-50NN").FirstOrDefault();
                else if (관경 == "D2100mm")
                    itemP1 = qty.Items.Where(n => n.Code == "X100A060301-51NN").FirstOrDefault();
                else if (관경 == "D2200mm")
                    itemP1 = qty.Items.Where(n => n.Code == "X100A060301-52NN").FirstOrDefault();
                else if (관경 == "D2300mm")
                    itemP1 = qty.Items.Where(n => n.Code == "X100A060301-53NN").FirstOrDefault();
                else if (관경 == "D2400mm")
                    itemP1 = qty.Items.Where(n => n.Code == "X100A060301-54NN").FirstOrDefault();
                else if (관경 == "D2600mm")
                    itemP1 = qty.Items.Where(n => n.Code == "X100A060301-56NN").FirstOrDefault();
                else if (관경 == "D2800mm")
                    itemP1 = qty.Items.Where(n => n.Code == "X100A060301-58NN").FirstOrDefault();
                else if (관경 == "D3000mm")
                    itemP1 = qty.Items.Where(n => n.Code == "X100A060301-60NN").FirstOrDefault();
                // A catalogue line like the others: Item, Qty 수량, 할증 as 노무비할증, and rate.제비율.
                list.Add(new OrderItem() { Item = itemP1, Qty = 수량, 노무비할증 = 할증, 제비율 = rate.제비율 });
            }
            else if (구분 == "준구조적 갱생")
            {
                // The same NN chain as 구조적, giving the first of the two items to be averaged.
                if (관경 == "D700mm")
                    itemP1 = qty.Items.Where(n => n.Code == "X100A060301-38NN").FirstOrDefault();
                else if (관경 == "D800mm")
                    itemP1 = qty.Items.Where(n => n.Code == "X100A060301-39NN").FirstOrDefault();
                else if (관경 == "D900mm")
                    itemP1 = qty.Items.Where(n => n.Code == "X100A060301-40NN").FirstOrDefault();
                else if (관경 == "D1000mm")
                    itemP1 = qty.Items.Where(n => n.Code == "X100A060301-41NN").FirstOrDefault();
                else if (관경 == "D1100mm")
                    itemP1 = qty.Items.Where(n => n.Code == "X100A060301-42NN").FirstOrDefault();
                else if (관경 == "D1200mm")
                    itemP1 = qty.Items.Where(n => n.Code == "X100A060301-43NN").FirstOrDefault();
                else if (관경 == "D1350mm")
                    itemP1 = qty.Items.Where(n => n.Code == "X100A060301-44NN").FirstOrDefault();
                else if (관경 == "D1500mm")
                    itemP1 = qty.Items.Where(n => n.Code == "X100A060301-45NN").FirstOrDefault();
                else if (관경 == "D1650mm")
                    itemP1 = qty.Items.Where(n => n.Code == "X100A060301-47NN").FirstOrDefault();
                else if (관경 == "D1800mm")
                    itemP1 = qty.Items.Where(n => n.Code == "X100A060301-48NN").FirstOrDefault();
                else if (관경 == "D2000mm")
                    itemP1 = qty.Items.Where(n => n.Code == "X100A060301-50NN").FirstOrDefault();
                else if (관경 == "D2100mm")
                    itemP1 = qty.Items.Where(n => n.Code == "X100A060301-51NN").FirstOrDefault();
                else if (관경 == "D2200mm")
                    itemP1 = qty.Items.Where(n => n.Code == "X100A060301-52NN").FirstOrDefault();
                else if (관경 == "D2300mm")
                    itemP1 = qty.Items.Where(n => n.Code == "X100A060301-53NN").FirstOrDefault();
                else if (관경 == "D2400mm")
                    itemP1 = qty.Items.Where(n => n.Code == "X100A060301-54NN").FirstOrDefault();
                else if (관경 == "D2600mm")
                    itemP1 = qty.Items.Where(n => n.Code == "X100A060301-56NN").FirstOrDefault();
                else if (관경 == "D2800mm")
                    itemP1 = qty.Items.Where(n => n.Code == "X100A060301-58NN").FirstOrDefault();
                else if (관경 == "D3000mm")
                    itemP1 = qty.Items.Where(n => n.Code == "X100A060301-60NN").FirstOrDefault();
                // A second chain over the same eighteen sizes with the N codes. A size outside the
                // list leaves both items null.
                if (관경 == "D700mm")
                    itemP2 = qty.Items.Where(n => n.Code == "X100A060301-38N").FirstOrDefault();
                else if (관경 == "D800mm")
                    itemP2 = qty.Items.Where(n => n.Code == "X100A060301-39N").FirstOrDefault();
                else if (관경 == "D900mm")
                    itemP2 = qty.Items.Where(n => n.Code == "X100A060301-40N").FirstOrDefault();
                else if (관경 == "D1000mm")
                    itemP2 = qty.Items.Where(n => n.Code == "X100A060301-41N").FirstOrDefault();
                else if (관경 == "D1100mm")
                    itemP2 = qty.Items.Where(n => n.Code == "X100A060301-42N").FirstOrDefault();
                else if (관경 == "D1200mm")
                    itemP2 = qty.Items.Where(n => n.Code == "X100A060301-43N").FirstOrDefault();
                else if (관경 == "D1350mm")
                    itemP2 = qty.Items.Where(n => n.Code == "X100A060301-44N").FirstOrDefault();
                else if (관경 == "D1500mm")
                    itemP2 = qty.Items.Where(n => n.Code == "X100A060301-45N").FirstOrDefault();
                else if (관경 == "D1650mm")
                    itemP2 = qty.Items.Where(n => n.Code == "X100A060301-47N").FirstOrDefault();
                else if (관경 == "D1800mm")
                    itemP2 = qty.Items.Where(n => n.Code == "X100A060301-48N").FirstOrDefault();
                else if (관경 == "D2000mm")
                    itemP2 = qty.Items.Where(n => n.Code == "X100A060301-50N").FirstOrDefault();
                else if (관경 == "D2100mm")
                    itemP2 = qty.Items.Where(n => n.Code == "X100A060301-51N").FirstOrDefault();
                else if (관경 == "D2200mm")
                    itemP2 = qty.Items.Where(n => n.Code == "X100A060301-52N").FirstOrDefault();
                else if (관경 == "D2300mm")
                    itemP2 = qty.Items.Where(n => n.Code == "X100A060301-53N").FirstOrDefault();
                else if (관경 == "D2400mm")
                    itemP2 = qty.Items.Where(n => n.Code == "X100A060301-54N").FirstOrDefault();
                else if (관경 == "D2600mm")
                    itemP2 = qty.Items.Where(n => n.Code == "X100A060301-56N").FirstOrDefault();
                else if (관경 == "D2800mm")
                    itemP2 = qty.Items.Where(n => n.Code == "X100A060301-58N").FirstOrDefault();
                else if (관경 == "D3000mm")
                    itemP2 = qty.Items.Where(n => n.Code == "X100A060301-60N").FirstOrDefault();

                // These two items are built only to be averaged and are not themselves returned.
                // They carry the same quantity, surcharge and 제비율.
                OrderItem one = new OrderItem() { Item = itemP1, Qty = 수량, 노무비할증 = 할증, 제비율 = rate.제비율 };
                // Differs from one only in its Item, so any difference between their Price and
                // Amount comes from the catalogue entries.
                OrderItem two = new OrderItem() { Item = itemP2, Qty = 수량, 노무비할증 = 할증, 제비율 = rate.제비율 };
                // The semi-structural line takes the mean of the NN and N items' Price and Amount.
                // For example, Prices of 200 and 100 give 150. The unit is taken from the NN-based
                // item.
                OrderItem three = new OrderItem() { Name = "...관갱생(준구조적)", Qty = 수량, Amount = (one.Amount + two.Amount) / 2, Price = (one.Price + two.Price) / 2, Standard= 관경 ,Unit = one.Unit};
                // three has no Item, so its value rests entirely on the Price and Amount set
                // above. 노무비할증 and 제비율 are not set on it, so they affect it only through the
                // values one and two already hold. Only three is added, so this branch returns one
                // line.
                list.Add(three);
            }
            else if (구분 == "비구조적 갱생")
            {
                // Only this branch covers diameters below D700. From D700 upward it reuses the
                // same N codes as the second item of 준구조적. An unknown 구분 returns an empty list.
                if (관경 == "D80mm")
                    itemP1 = qty.Items.Where(n => n.Code == "X100A060301-38-1-1-N").FirstOrDefault();
                else if (관경 == "D100mm")
                    itemP1 = qty.Items.Where(n => n.Code == "X100A060301-38-1N").FirstOrDefault();
                else if (관경 == "D150mm")
                    itemP1 = qty.Items.Where(n => n.Code == "X100A060301-38-2N").FirstOrDefault();
                else if (관경 == "D200mm")
                    itemP1 = qty.Items.Where(n => n.Code == "X100A060301-38-3N").FirstOrDefault();
                else if (관경 == "D250mm")
                    itemP1 = qty.Items.Where(n => n.Code == "X100A060301-38-4N").FirstOrDefault();
                else if (관경 == "D300mm")
                    itemP1 = qty.Items.Where(n => n.Code == "X100A060301-38-5N").FirstOrDefault();
                else if (관경 == "D350mm")
                    itemP1 = qty.Items.Where(n => n.Code == "X100A060301-38-6N").FirstOrDefault();
                else if (관경 == "D400mm")
                    itemP1 = qty.Items.Where(n => n.Code == "X100A060301-38-7N").FirstOrDefault();
                else if (관경 == "D500mm")
                    itemP1 = qty.Items.Where(n => n.Code == "X100A060301-38-8N").FirstOrDefault();
                else if (관경 == "D600mm")
                    itemP1 = qty.Items.Where(n => n.Code == "X100A060301-38-9N").FirstOrDefault();
                else if (관경 == "D700mm")
                    itemP1 = qty.Items.Where(n => n.Code == "X100A060301-38N").FirstOrDefault();
                else if (관경 == "D800mm")
                    itemP1 = qty.Items.Where(n => n.Code == "X100A060301-39N").FirstOrDefault();
                else if (관경 == "D900mm")
                    itemP1 = qty.Items.Where(n => n.Code == "X100A060301-40N").FirstOrDefault();
                else if (관경 == "D1000mm")
                    itemP1 = qty.Items.Where(n => n.Code == "X100A060301-41N").FirstOrDefault();
                else if (관경 == "D1100mm")
                    itemP1 = qty.Items.Where(n => n.Code == "X100A060301-42N").FirstOrDefault();
                else if (관경 == "D1200mm")
                    itemP1 = qty.Items.Where(n => n.Code == "X100A060301-43N").FirstOrDefault();
                else if (관경 == "D1350mm")
                    itemP1 = qty.Items.Where(n => n.Code == "X100A060301-44N").FirstOrDefault();
                else if (관경 == "D1500mm")
                    itemP1 = qty.Items.Where(n => n.Code == "X100A060301-45N").FirstOrDefault();
                else if (관경 == "D1650mm")
                    itemP1 = qty.Items.Where(n => n.Code == "X100A060301-47N").FirstOrDefault();
                else if (관경 == "D1800mm")
                    itemP1 = qty.Items.Where(n => n.Code == "X100A060301-48N").FirstOrDefault();
                else if (관경 == "D2000mm")
                    itemP1 = qty.Items.Where(n => n.Code == "X100A060301-50N").FirstOrDefault();
                else if (관경 == "D2100mm")
                    itemP1 = qty.Items.Where(n => n.Code == "X100A060301-51N").FirstOrDefault();
                else if (관경 == "D2200mm")
                    itemP1 = qty.Items.Where(n => n.Code == "X100A060301-52N").FirstOrDefault();
                else if (관경 == "D2300mm")
                    itemP1 = qty.Items.Where(n => n.Code == "X100A060301-53N").FirstOrDefault();
                else if (관경 == "D2400mm")
                    itemP1 = qty.Items.Where(n => n.Code == "X100A060301-54N").FirstOrDefault();
                else if (관경 == "D2600mm")
                    itemP1 = qty.Items.Where(n => n.Code == "X100A060301-56N").FirstOrDefault();
                else if (관경 == "D2800mm")
                    itemP1 = qty.Items.Where(n => n.Code == "X100A060301-58N").FirstOrDefault();
                else if (관경 == "D3000mm")
                    itemP1 = qty.Items.Where(n => n.Code == "X100A060301-60N").FirstOrDefault();
                // The same line shape as 구조적. For D80mm to D600mm, the codes come from the -38-…
                // series.
                list.Add(new OrderItem() { Item = itemP1, Qty = 수량, 노무비할증 = 할증, 제비율 = rate.제비율 });
            }
            // Empty when 구분 matched none of the three exact strings, including their space before
            // 갱생.
            return list;
        }
    }
}
