/*
 * Each test takes the screen from the shared program fixture, deletes any sheets left by earlier
 * tests and adds one 배수지 sheet. It then sets the sheet's inputs, runs Calc and checks print lines
 * found by their number. Being in the Program collection, these tests run one at a time with the
 * others that share that fixture, since they all change the same screen.
 */
using System.Linq;
using ObbeLia.Model;
using Xunit;

namespace ObbeLia.Tests
{
    /// <summary>
    /// The 배수지 screen: sheets added through DrainageViewModel.AddOrderCommand, priced from
    /// 배수지.xlsx (reference capacities 1,000 / 3,000 / 5,000 / 10,000 / 20,000 ㎥), the
    /// catalogue (제비율 40 %, 평탄지 ×1) and the 건축/기계/계측 tables.
    /// </summary>
    [Collection("Program")]
    public class DrainageTests
    {
        private readonly ViewModel.DrainageViewModel _screen;

        public DrainageTests(ProgramFixture program)
        {
            _screen = program.Locator.Drainage;
            // Copies Orders first, so the loop walks a snapshot even if Delete removes the sheet
            // from Orders.
            foreach (var order in _screen.Orders.ToList()) order.Delete();
        }

        private Order배수지 Add()
        {
            _screen.AddOrderCommand.Execute("배수지");
            // Takes the last 배수지 sheet, relying on the command appending the new sheet at the end.
            return _screen.Orders.OfType<Order배수지>().Last();
        }

        /// <summary>
        /// Single throws, and so fails the test, when no line or more than one line has that
        /// number.
        /// </summary>
        private static PrintItem Line(Order배수지 sheet, string num) => sheet.PrintItems.Single(n => n.Num == num);

        [Fact]
        public void DefaultsPriceEverySectionAtAReferenceCapacity()
        {
            var sheet = Add();
            sheet.Calc();

            // 3,000 ㎥: site earthwork 14,200 ㎥; 터파기 6,000 + 되메우기 2,000 + 잔토처리 4,000.
            Assert.Equal(14_200, Line(sheet, "1.1").Qty.Value, 6);
            Assert.Equal(12_000, Line(sheet, "1.2.1").Qty.Value, 6);
            // 도막방수 2,500 ㎡ × (12,000 + 9,000 + 400) × 1.4; 쉬트방수 and 타일방수 are zero.
            Assert.Equal(74_900_000, Line(sheet, "1.2.2.5").Amount.Value, 6);
            Assert.Contains(sheet.PrintItems, n => n.Name == "말뚝기초");
            // 건축 120,000,000 with 기타공 5.5 %, 기계 130,000,000, 계측 57,000,000.
            Assert.Equal(126_600_000, Line(sheet, "2.").Amount.Value, 6);
            Assert.Equal(130_000_000, Line(sheet, "3.").Amount.Value, 6);
            Assert.Equal(57_000_000, Line(sheet, "5.").Amount.Value, 6);
            var structure = sheet.PrintItems.Where(n => n.Num == "1.2.2").Single().Amount.Value;
            Assert.Equal(structure * 0.03, Line(sheet, "1.2.3").Amount.Value, 6);
            // The first print line is the grand total and must equal the sum of sections 1 to 5.
            Assert.Equal(new[] { "1.", "2.", "3.", "4.", "5." }.Sum(n => Line(sheet, n).Amount.Value), sheet.PrintItems.First().Amount.Value, 6);
        }

        [Fact]
        public void BetweenReferenceCapacitiesWithout가시설AndPiles()
        {
            var sheet = Add();
            // 4,000 lies halfway between the 3,000 and 5,000 references, so the earthwork is
            // 12,000 + (17,602 − 12,000) × 0.5 = 14,801 ㎥. 건축 is (120,000,000 + 30,000,000 × 0.5)
            // × 1.055 = 142,425,000.
            sheet.시설용량 = 4000;
            sheet.가시설 = "없음";
            sheet.말뚝기초 = false;
            sheet.Calc();

            // Halfway between 12,000 ㎥ at 3,000 and 8,801 + 2,934 + 5,867 ㎥ at 5,000.
            Assert.Equal(14_801, Line(sheet, "1.2.1").Qty.Value, 6);
            // With 가시설 set to 없음 and 말뚝기초 off, those lines are left out entirely rather than
            // priced at zero.
            Assert.DoesNotContain(sheet.PrintItems, n => n.Name == "가시설" || n.Name == "말뚝기초");
            // 건축 halfway between 120,000,000 and 150,000,000, with 기타공 5.5 %.
            Assert.Equal(142_425_000, Line(sheet, "2.").Amount.Value, 6);
        }

        [Fact]
        public void RockRatiosMoveExcavationBetweenTheSoilRows()
        {
            var sheet = Add();
            sheet.풍화암 = 30;
            sheet.연암 = 20;
            sheet.Calc();

            var excavation = sheet.PrintItems.Where(n => n.Name == "터파기").Select(n => n.Qty.Value).ToArray();
            // With 30 % 풍화암 and 20 % 연암, the 6,000 ㎥ of 터파기 splits 3,000 / 1,800 / 1,200 across
            // the three soil rows (compared within 1e-6). The total stays 12,000 because the
            // ratios only move quantities between rows.
            Assert.Equal(new double[] { 3000, 1800, 1200 }, excavation, (a, b) => System.Math.Abs(a - b) < 1e-6);
            Assert.Equal(12_000, Line(sheet, "1.2.1").Qty.Value, 6);

            // A cleared ratio counts as 0 %.
            sheet.풍화암 = null;
            // With 풍화암 at 0 %, its 1,800 ㎥ returns to the first row (3,000 + 1,800 = 4,800), while
            // 연암 keeps 1,200.
            sheet.Calc();
            excavation = sheet.PrintItems.Where(n => n.Name == "터파기").Select(n => n.Qty.Value).ToArray();
            Assert.Equal(new double[] { 4800, 0, 1200 }, excavation, (a, b) => System.Math.Abs(a - b) < 1e-6);
        }

        [Fact]
        public void ABlankCapacityLeavesTheSheetEmpty()
        {
            var sheet = Add();
            sheet.시설용량 = null;
            sheet.Calc();

            // A blank capacity yields no print lines at all, not lines with zero amounts.
            Assert.Empty(sheet.PrintItems);
        }
    }
}
