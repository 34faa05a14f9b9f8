using System.Linq;
using ObbeLia.Model;
using Xunit;

namespace ObbeLia.Tests
{
    /// <summary>
    /// The 가압시설 screen: 가압장 sheets added through PressureViewModel.AddOrderCommand, priced
    /// from 인라인가압장.xlsx / 흡수정가압장.xlsx (reference capacities 1,000 / 5,000 / 10,000 /
    /// 50,000 / 100,000 ㎥/일), the catalogue (제비율 40 %, 평탄지 ×1) and the 가압장 price tables.
    /// </summary>
    [Collection("Program")]
    public class PressureTests
    {
        private readonly ViewModel.PressureViewModel _screen;

        public PressureTests(ProgramFixture program)
        {
            _screen = program.Locator.Pressure;
            foreach (var order in _screen.Orders.ToList()) order.Delete();
        }

        private Order가압장 Add()
        {
            _screen.AddOrderCommand.Execute("가압장");
            return _screen.Orders.OfType<Order가압장>().Last();
        }

        private static double Amount(Order가압장 sheet, string num) => sheet.PrintItems.First(n => n.Num == num).Amount.Value;

        [Fact]
        public void An인라인SheetPricesEverySectionWithItsDefaults()
        {
            var sheet = Add();
            sheet.Calc();

            // 5,000 ㎥/일 with 가시설: 터파기 3,000 + 되메우기 1,000 + 잔토처리 2,000 ㎥.
            Assert.Equal(6_000, sheet.PrintItems.Single(n => n.Num == "1.1").Qty.Value, 6);
            Assert.DoesNotContain(sheet.PrintItems, n => n.Name == "말뚝기초");
            // The 1.2 heading holds its groups and its 구체배관공 and 기타공 rows.
            Assert.Equal(new[] { "1.2.1", "1.2.2", "1.2.3", "1.2.4", "1.2.5", "1.2.6", "1.2.7", "1.2.8" }.Sum(n => Amount(sheet, n)), Amount(sheet, "1.2"), 6);
            // 펌프동 70,000,000 with 기타공 5.5 %.
            Assert.Equal(73_850_000, Amount(sheet, "2."), 6);
            // At H = 30 m: 가압펌프 80,000,000 and 밸브 및 배관 40,000,000.
            Assert.Equal(120_000_000, Amount(sheet, "3."), 6);
            // 수변전설비 90,000,000, 동력제어설비 45,000,000, 2 인버터 × 15,000,000, 한전직영비 30,000,000.
            Assert.Equal(195_000_000, Amount(sheet, "4."), 6);
            Assert.Equal(40_000_000, Amount(sheet, "5."), 6);
            Assert.Equal(new[] { "1.", "2.", "3.", "4.", "5." }.Sum(n => Amount(sheet, n)), sheet.PrintItems.First().Amount.Value, 6);
        }

        [Fact]
        public void A흡수정SheetBetweenReferenceCapacitiesWithPiles()
        {
            var sheet = Add();
            sheet.종류 = "흡수정";
            sheet.시설용량 = 7500;
            sheet.양정 = 45;
            sheet.말뚝기초 = true;
            sheet.Calc();

            // PHC말뚝 and 말뚝항타 halfway between 48 and 81 each.
            Assert.Equal(129, sheet.PrintItems.Single(n => n.Name == "말뚝기초").Qty.Value, 6);
            // 가압펌프 halfway between 125,000,000 at 30 m and 150,000,000 at 60 m; 밸브 및 배관 62,500,000.
            Assert.Equal(200_000_000, Amount(sheet, "3."), 6);
        }

        [Fact]
        public void The350000To500000BandSetsOneInverterFromEitherSetter()
        {
            var sheet = Add();
            sheet.양정 = 50;
            sheet.시설용량 = 400_000;
            Assert.Equal(1, sheet.인버터개수);

            var other = Add();
            other.시설용량 = 400_000;
            other.인버터개수 = 5;
            other.양정 = 50;
            Assert.Equal(1, other.인버터개수);
            Assert.Equal(7, other.인버터최대개수);
        }

        [Fact]
        public void ABlankHeadLeavesTheSheetEmpty()
        {
            var sheet = Add();
            sheet.양정 = null;
            sheet.Calc();

            Assert.Empty(sheet.PrintItems);
        }

        [Fact]
        public void ClearedRockRatioAndElectricInputsCountAsZero()
        {
            var sheet = Add();
            sheet.풍화암 = null;
            sheet.인버터개수 = null;
            sheet.한전직영비 = null;
            sheet.Calc();

            // 수변전설비 90,000,000 and 동력제어설비 45,000,000 alone.
            Assert.Equal(135_000_000, Amount(sheet, "4."), 6);
        }
    }
}
