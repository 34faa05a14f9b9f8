/*
 * Tests of the 정수시설 screen, where each test adds sheets, sets their inputs, calls Calc and checks
 * the PrintItems rows by their Num or Name. The screen is shared across the "Program" collection,
 * so the constructor deletes every sheet first and no test sees sheets left by another. Add and
 * Line are the only ways the tests reach sheets and rows, and every price check follows a Calc,
 * since setting an input alone is not what the assertions read.
 */
using System.Linq;
using ObbeLia.Model;
using Xunit;

namespace ObbeLia.Tests
{
    /// <summary>
    /// The 정수시설 screen: sheets added through WaterPurifierViewModel.AddOrderCommand, priced from
    /// 표준정수공정.xlsx (a sheet per reference capacity 5,000 / 10,000 / 50,000 / 100,000 /
    /// 200,000 ㎥/일), 완속여과공정.xlsx (1,000 / 3,000 / 5,000 / 10,000 / 20,000), FA개량.xlsx,
    /// the catalogue (제비율 40 %, 평탄지 ×1) and the price tables of each kind.
    /// </summary>
    [Collection("Program")]
    public class PurifierTests
    {
        private readonly ViewModel.WaterPurifierViewModel _screen;

        public PurifierTests(ProgramFixture program)
        {
            _screen = program.Locator.Purifier;
            // Deletes from a copy, so removing sheets does not change the list being walked.
            foreach (var order in _screen.Orders.ToList()) order.Delete();
        }

        /// <summary>
        /// Filters to T and takes the last match, the sheet of that kind added most recently; Last
        /// throws if the command added no sheet of type T.
        /// </summary>
        private T Add<T>(string name) where T : IOrder
        {
            _screen.AddOrderCommand.Execute(name);
            return _screen.Orders.OfType<T>().Last();
        }

        /// <summary>
        /// First, not Single, so a number that appears on more than one row returns the first; a
        /// number with no row throws.
        /// </summary>
        private static PrintItem Line(IOrder sheet, string num) => sheet.PrintItems.First(n => n.Num == num);

        [Fact]
        public void A급속여과공정PricesEverySectionWithItsDefaults()
        {
            // Both "급속여과공정" and "고도정수공정" add an Order표준정수공정.
            var sheet = Add<Order표준정수공정>("급속여과공정");
            sheet.Calc();

            // 50,000 ㎥/일 is a reference sheet: site earthwork 3 × 14,200 ㎥.
            Assert.Equal(42_600, Line(sheet, "1.1").Qty.Value, 6);
            // With the default 착수, the first unit under 1. is 착수정.
            Assert.Equal("착수정", Line(sheet, "1.2").Name);
            // The six buildings, 급속여과지, 송수펌프동, 여과배출수지 and 배슬러지지: 4,230,000,000 with
            // 기타공 8.9 %.
            Assert.Equal(4_606_470_000, Line(sheet, "2.").Amount.Value, 6);
            Assert.DoesNotContain(sheet.PrintItems, n => n.Name == "막여과지" || n.Name == "오존접촉지");
            // The 11 chosen lines, 소독설비 염소소독 190,000,000, 송수펌프 at H = 40 m halfway between
            // 380,000,000 and 500,000,000.
            Assert.Equal(4_720_000_000, Line(sheet, "3.").Amount.Value, 6);
            // 변전소 1,100,000,000, 동력제어 620,000,000 + 2 × 50,000,000, 건축전기 380,000,000 +
            // 500 m × 90,000, 한전직영비 30,000,000.
            Assert.Equal(2_275_000_000, Line(sheet, "4.").Amount.Value, 6);
            Assert.Equal("한전직영비", Line(sheet, "4.4").Name);
            Assert.Equal(900_000_000, Line(sheet, "5.").Amount.Value, 6);
            // The first row is the sheet total and equals the five section headings added
            // together.
            Assert.Equal(new[] { "1.", "2.", "3.", "4.", "5." }.Sum(n => Line(sheet, n).Amount.Value), sheet.PrintItems.First().Amount.Value, 6);

            // Clearing 직영비 takes out the 30,000,000 한전직영비: 2,275,000,000 − 30,000,000 =
            // 2,245,000,000, and the 4.4 row goes with it.
            sheet.직영비 = false;
            sheet.Calc();
            Assert.Equal(2_245_000_000, Line(sheet, "4.").Amount.Value, 6);
            Assert.DoesNotContain(sheet.PrintItems, n => n.Num == "4.4");
        }

        [Fact]
        public void A고도정수공정PricesItsOzoneAndCarbonUnits()
        {
            var sheet = Add<Order표준정수공정>("고도정수공정");
            sheet.Calc();

            // The ozone unit appears only in the 고도 kind, and is numbered 3.9 among the mechanical
            // lines.
            Assert.Contains(sheet.PrintItems, n => n.Name == "오존접촉지" && n.Num == "3.9");
            // 100,000 ㎥/일: the 14 chosen mechanical lines.
            Assert.Equal(11_880_000_000, Line(sheet, "3.").Amount.Value, 6);
        }

        [Fact]
        public void BetweenReferenceSheetsWithOtherUnitsAndPiles()
        {
            var sheet = Add<Order표준정수공정>("급속여과공정");
            // 30,000 sits halfway between the 10,000 and 50,000 reference sheets: (30,000 −
            // 10,000) / (50,000 − 10,000) = 0.5, so 2,521.5 = (1,161 + 3,882) / 2.
            sheet.시설용량 = 30_000;
            sheet.착수 = "PAC접촉조";
            // The 말뚝기초 heading's quantity is its two lines together: 11.5 + 11.5 = 23.
            sheet.착수_말뚝기초 = true;
            sheet.정수지역세송수펌프 = "정수지-t5";
            sheet.Calc();

            // PAC접촉조 (column F): its 토공 quantity, all lines but 물푸기, halfway between 1,161 at
            // 10,000 and 3,882 at 50,000.
            Assert.Equal("PAC접촉조", Line(sheet, "1.2").Name);
            Assert.Equal(2_521.5, Line(sheet, "1.2.1").Qty.Value, 6);
            // Its two pile lines halfway between 5 and 18 each.
            Assert.Equal(23, sheet.PrintItems.First(n => n.Name == "말뚝기초").Qty.Value, 6);
            // 정수지-t5 is priced as a 2,500 ㎥ 배수지.
            Assert.True(sheet.PrintItems.Single(n => n.Name == "정수지-t5").Amount.Value > 0);
        }

        [Fact]
        public void UnderThreeThousandOnlyTheHeadingsStay()
        {
            var sheet = Add<Order표준정수공정>("급속여과공정");
            sheet.시설용량 = 2_000;
            sheet.Calc();

            // Below 3,000 only rows of level 0 and 1 remain, yet section 1 still carries an amount
            // and the total still adds up.
            Assert.All(sheet.PrintItems, n => Assert.True(n.Level <= 1));
            Assert.True(Line(sheet, "1.").Amount.Value > 0);
            Assert.Equal(new[] { "1.", "2.", "3.", "4.", "5." }.Sum(n => Line(sheet, n).Amount.Value), sheet.PrintItems.First().Amount.Value, 6);
        }

        [Fact]
        public void A막여과지KeepsTheEquipmentLineOfItsPretreatment()
        {
            var sheet = Add<Order표준정수공정>("급속여과공정");
            sheet.여과 = "막여과지";
            sheet.Calc();

            // 50,000 ㎥/일: 20 trains at (520 + 20 + 10) × 1.4 millions, after the 응집침전지.
            var equipment = sheet.PrintItems.Single(n => n.Name == "막여과 공법기자재");
            // The Standard text records whether the 응집침전지 is kept; 20 × 550 × 1.4 = 15,400
            // millions.
            Assert.Equal("응집침전 병용", equipment.Standard);
            Assert.Equal(15_400_000_000, equipment.Amount.Value, 6);
            // 구체배관공 is a percentage of the structure lines alone.
            Assert.Equal(Line(sheet, "1.5.2").Amount.Value - equipment.Amount.Value, Line(sheet, "1.5.3").Price.Value, 6);

            // Dropping the 응집침전지 switches the Standard to 응집침전 생략 and prices the equipment
            // differently.
            sheet.응집침전 = "없음";
            sheet.Calc();
            equipment = sheet.PrintItems.Single(n => n.Name == "막여과 공법기자재");
            Assert.Equal("응집침전 생략", equipment.Standard);
            Assert.Equal(19_180_000_000, equipment.Amount.Value, 6);
        }

        [Fact]
        public void FilterMediaAndUnderdrainsArePriced()
        {
            var sheet = Add<Order표준정수공정>("고도정수공정");
            sheet.Calc();

            // 100,000 ㎥/일: 급속여과지 모래 700 ㎥ and 유공블럭 1,000 ㎡, GAC흡착지 활성탄 1,040 ㎥ and
            // 유공블럭 420 ㎡, each at (material + labour + expense) × 1.4.
            Assert.Equal(39_200_000, sheet.PrintItems.Single(n => n.Num != "" && n.Standard == "모래").Amount.Value, 6);
            Assert.Equal(2_635_360_000, sheet.PrintItems.Single(n => n.Num != "" && n.Standard == "활성탄").Amount.Value, 6);
            // 급속여과지's 하부집수장치 comes before GAC흡착지's, in print order.
            Assert.Equal(new[] { 308_000_000d, 129_360_000 }, sheet.PrintItems.Where(n => n.Num != "" && n.Name == "하부집수장치").Select(n => n.Amount.Value));
        }

        [Fact]
        public void Each소독설비KindPricesItsOwnLine()
        {
            var sheet = Add<Order표준정수공정>("급속여과공정");
            sheet.소독설비 = "저농도차염";
            sheet.Calc();
            var line = sheet.PrintItems.Single(n => n.Name == "소독설비");
            // The chosen kind is written as the line's Standard, and its price follows the kind.
            Assert.Equal(("저농도차염", 380_000_000d), (line.Standard, line.Amount.Value));

            var slow = Add<Order완속여과공정>("완속여과공정");
            slow.소독설비 = "차염소독";
            slow.Calc();
            line = slow.PrintItems.Single(n => n.Name == "소독설비");
            // 완속여과공정 has its own 소독설비 prices, so 차염소독 is checked on that sheet kind.
            Assert.Equal(("차염소독", 60_000_000d), (line.Standard, line.Amount.Value));
        }

        [Fact]
        public void Only말뚝기초UnitsPrintAPileBlock()
        {
            var sheet = Add<Order표준정수공정>("고도정수공정");
            sheet.응집침전_말뚝기초 = true;
            sheet.여과_말뚝기초 = true;
            sheet.Calc();
            // 응집침전지 is 1.4 and 급속여과지 1.5; GAC흡착지, priced without piles, prints none.
            Assert.Equal(new[] { "1.4.2.7", "1.5.2.7" }, sheet.PrintItems.Where(n => n.Name == "말뚝기초").Select(n => n.Num));

            var slow = Add<Order완속여과공정>("완속여과공정");
            slow.정수지_말뚝기초 = true;
            slow.Calc();
            // In 완속여과공정 the block is numbered from the 정수지-t1 row, wherever that row falls.
            Assert.Equal(slow.PrintItems.Single(n => n.Name == "정수지-t1").Num + ".2.7", slow.PrintItems.Single(n => n.Name == "말뚝기초").Num);
        }

        [Fact]
        public void AClearedRockRatioCountsAsZero()
        {
            foreach (var sheet in new IOrder[] { Add<Order표준정수공정>("급속여과공정"), Add<Order완속여과공정>("완속여과공정") })
            {
                // The loop holds IOrder, so 연암, which both sheet kinds have, is set through
                // dynamic.
                dynamic inputs = sheet;
                inputs.연암 = (double?)0;
                sheet.Calc();
                var total = sheet.PrintItems.First().Amount.Value;
                // A null 연암 must give the same total as 0.
                inputs.연암 = (double?)null;
                sheet.Calc();
                Assert.Equal(total, sheet.PrintItems.First().Amount.Value, 6);
            }
        }

        [Fact]
        public void A완속여과공정UnderFiveHundredKeepsItsTotal()
        {
            var sheet = Add<Order완속여과공정>("완속여과공정");
            sheet.시설용량 = 400;
            sheet.Calc();

            // Under 500 the sheet is cut to headings, but the first row is still named and still
            // sums the five sections.
            Assert.All(sheet.PrintItems, n => Assert.True(n.Level <= 1));
            Assert.Equal("완속여과공정 계", sheet.PrintItems.First().Name);
            Assert.Equal(new[] { "1.", "2.", "3.", "4.", "5." }.Sum(n => Line(sheet, n).Amount.Value), sheet.PrintItems.First().Amount.Value, 6);
        }

        [Fact]
        public void A완속여과공정PricesEverySectionWithItsDefaults()
        {
            var sheet = Add<Order완속여과공정>("완속여과공정");
            sheet.Calc();

            // 5,000 ㎥/일: the 완속여과지 media, 모래 1,500 and 자갈 600 ㎥.
            Assert.Equal(2_100, sheet.PrintItems.First(n => n.Name == "여재").Qty.Value, 6);
            // 관리동, 창고경비실, 염소투입동 and 송수펌프동: 610,000,000 with 기타공 6.3 %.
            Assert.Equal(648_430_000, Line(sheet, "2.").Amount.Value, 6);
            // 소독 (염소소독) 38, 송수펌프 at 40 m 105, 착수정 30, 보통침전지 60, 완속여과지 120, 모래세척 70
            // (millions).
            Assert.Equal(423_000_000, Line(sheet, "3.").Amount.Value, 6);
            // 변전소 200, 동력제어 115 + 2 × 20, 건축전기 70 + 500 m × 50,000, 한전직영비 30 (millions).
            Assert.Equal(480_000_000, Line(sheet, "4.").Amount.Value, 6);
            Assert.Equal(150_000_000, Line(sheet, "5.").Amount.Value, 6);
        }

        [Fact]
        public void A완속여과공정BetweenReferenceSheetsWithOtherUnits()
        {
            var sheet = Add<Order완속여과공정>("완속여과공정");
            sheet.시설용량 = 4_000;
            // "없음" removes the 착수정 row altogether.
            sheet.착수 = "없음";
            sheet.정수지 = "정수지-t2";
            sheet.Calc();

            Assert.Contains(sheet.PrintItems, n => n.Name == "정수지-t2");
            Assert.DoesNotContain(sheet.PrintItems, n => n.Name == "착수정");
            // Halfway between 3,000 and 5,000: 소독 31.5, 보통침전지 50, 완속여과지 100, 모래세척 60, and
            // 송수펌프 62.5 (millions) on the line through 20 m and 60 m at 0 m, the head that
            // 정수지-t2 sets.
            Assert.Equal(304_000_000, Line(sheet, "3.").Amount.Value, 6);
        }

        [Fact]
        public void AnFA개량SheetPricesWithAndWithout역세펌프AndKeepsItsTotal()
        {
            var sheet = Add<OrderFA개량>("F/A개량");
            sheet.시설용량 = 50_000;
            sheet.Calc();

            // 도막방수 2,000 ㎡ at (12,000 + 9,000 + 400) × 1.4.
            Assert.Equal(59_920_000, Line(sheet, "1.1.1").Amount.Value, 6);
            Assert.Equal(300_000_000, Line(sheet, "2.").Amount.Value, 6);
            // The 역세펌프 adds 150,000,000 to section 2.
            sheet.역세펌프 = true;
            sheet.Calc();
            Assert.Equal(450_000_000, Line(sheet, "2.").Amount.Value, 6);
            Assert.Equal(22_500_000, Line(sheet, "3.").Amount.Value, 6);

            sheet.시설용량 = 2_000;
            sheet.Calc();
            var total = sheet.PrintItems.Single(n => n.Name == "F/A개량 계");
            // Section 1 is summed through its rows 1.1 and 1.2.
            Assert.Equal(new[] { "1.1", "1.2", "2.", "3.", "4." }.Sum(n => Line(sheet, n).Amount.Value), total.Amount.Value, 6);
        }
    }
}
