using System.Linq;
using ObbeLia.Model;
using Xunit;

namespace ObbeLia.Tests
{
    /// <summary>
    /// The 정수시설 screen: sheets added through WaterPurifierViewModel.AddOrderCommand, priced from
    /// 표준정수공정.xlsx (a sheet per reference capacity 5,000 / 10,000 / 50,000 / 100,000 /
    /// 200,000 ㎥/일), the catalogue (제비율 40 %, 평탄지 ×1) and the 표준정수공정 price tables.
    /// </summary>
    [Collection("Program")]
    public class PurifierTests
    {
        private readonly ViewModel.WaterPurifierViewModel _screen;

        public PurifierTests(ProgramFixture program)
        {
            _screen = program.Locator.Purifier;
            foreach (var order in _screen.Orders.ToList()) order.Delete();
        }

        private T Add<T>(string name) where T : IOrder
        {
            _screen.AddOrderCommand.Execute(name);
            return _screen.Orders.OfType<T>().Last();
        }

        private static PrintItem Line(IOrder sheet, string num) => sheet.PrintItems.First(n => n.Num == num);

        [Fact]
        public void A급속여과공정PricesEverySectionWithItsDefaults()
        {
            var sheet = Add<Order표준정수공정>("급속여과공정");
            sheet.Calc();

            // 50,000 ㎥/일 is a reference sheet: site earthwork 3 × 14,200 ㎥.
            Assert.Equal(42_600, Line(sheet, "1.1").Qty.Value, 6);
            Assert.Equal("착수정", Line(sheet, "1.2").Name);
            // The six buildings, 급속여과지, 송수펌프동, 여과배출수지 and 배슬러지지: 4,230,000,000 with
            // 기타공 8.9 %.
            Assert.Equal(4_606_470_000, Line(sheet, "2.").Amount.Value, 6);
            Assert.DoesNotContain(sheet.PrintItems, n => n.Name == "막여과지" || n.Name == "오존접촉지");
            // The 11 chosen lines, 송수펌프 at H = 40 m halfway between 380,000,000 and 500,000,000.
            Assert.Equal(4_830_000_000, Line(sheet, "3.").Amount.Value, 6);
            // 변전소 1,100,000,000, 동력제어 620,000,000 + 2 × 50,000,000, 건축전기 380,000,000 +
            // 500 m × 90,000, 한전직영비 30,000,000.
            Assert.Equal(2_275_000_000, Line(sheet, "4.").Amount.Value, 6);
            Assert.Equal("한전직영비", Line(sheet, "4.4").Name);
            Assert.Equal(900_000_000, Line(sheet, "5.").Amount.Value, 6);
            Assert.Equal(new[] { "1.", "2.", "3.", "4.", "5." }.Sum(n => Line(sheet, n).Amount.Value), sheet.PrintItems.First().Amount.Value, 6);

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

            Assert.Contains(sheet.PrintItems, n => n.Name == "오존접촉지" && n.Num == "3.9");
            // 100,000 ㎥/일: the 14 chosen mechanical lines.
            Assert.Equal(11_880_000_000, Line(sheet, "3.").Amount.Value, 6);
        }

        [Fact]
        public void BetweenReferenceSheetsWithOtherUnitsAndPiles()
        {
            var sheet = Add<Order표준정수공정>("급속여과공정");
            sheet.시설용량 = 30_000;
            sheet.착수 = "PAC접촉조";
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

            Assert.All(sheet.PrintItems, n => Assert.True(n.Level <= 1));
            Assert.True(Line(sheet, "1.").Amount.Value > 0);
            Assert.Equal(new[] { "1.", "2.", "3.", "4.", "5." }.Sum(n => Line(sheet, n).Amount.Value), sheet.PrintItems.First().Amount.Value, 6);
        }
    }
}
