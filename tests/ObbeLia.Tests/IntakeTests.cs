using System.Linq;
using ObbeLia.Model;
using Xunit;

namespace ObbeLia.Tests
{
    /// <summary>
    /// The 취수시설 screen: sheets added through WaterIntakeViewModel.AddOrderCommand, priced from
    /// 침사지.xlsx / 취수펌프장.xlsx (reference capacities 5,000 / 10,000 / 50,000 / 100,000 /
    /// 200,000 ㎥/일), the catalogue (제비율 40 %, 평탄지 ×1) and the 취수펌프장 price tables.
    /// </summary>
    [Collection("Program")]
    public class IntakeTests
    {
        private readonly ViewModel.WaterIntakeViewModel _screen;

        public IntakeTests(ProgramFixture program)
        {
            _screen = program.Locator.Intake;
            foreach (var order in _screen.Orders.ToList()) order.Delete();
        }

        private T Add<T>(string name) where T : IOrder
        {
            _screen.AddOrderCommand.Execute(name);
            return _screen.Orders.OfType<T>().Last();
        }

        private static PrintItem Line(IOrder sheet, string num) => sheet.PrintItems.First(n => n.Num == num);

        [Fact]
        public void Each침사지And취수펌프장PricesWithItsDefaults()
        {
            var basin = Add<Order침사지>("침사지");
            var pump = Add<Order취수펌프장>("취수펌프장");
            basin.Calc();
            pump.Calc();

            // 10,000 ㎥/일 with 가시설: 터파기, 되메우기 and 잔토처리 of each sheet.
            Assert.Equal(8_400, Line(basin, "1.1").Qty.Value, 6);
            // 기타공 5 % and 부대공 2.1 % of the structure lines; the 1.2 heading holds 기타공.
            var 기타공 = Line(basin, "1.2.7").Amount.Value;
            var structure = basin.PrintItems.Single(n => n.Name == "구조물공").Amount.Value - 기타공;
            Assert.Equal(structure * 0.05, 기타공, 6);
            Assert.Equal(structure * 0.021, Line(basin, "1.3").Amount.Value, 6);

            Assert.Equal(10_800, Line(pump, "1.1").Qty.Value, 6);
            Assert.Equal("조경공사", Line(pump, "1.5").Name);
            // The 1.2 heading holds its groups and its 구체배관공 and 기타공 rows, not 1.3 to 1.5.
            Assert.Equal(pump.PrintItems.Where(n => n.Num != null && n.Num.StartsWith("1.2.")).Sum(n => n.Amount.Value), Line(pump, "1.2").Amount.Value, 6);
            // 펌프동 110,000,000 and 전기실 40,000,000 with the 건축 기타공 5.5 % (C13).
            Assert.Equal(158_250_000, Line(pump, "2.").Amount.Value, 6);
            Assert.Equal("기타공", Line(pump, "2.3").Name);
            // At H = 30 m, a third of the way from 20 m to 60 m: 취수펌프 107,500,000, 제진기
            // 40,000,000, 밸브 및 배관 50,000,000.
            Assert.Equal(197_500_000, Line(pump, "3.").Amount.Value, 6);
            // 수변전설비 127,500,000, 동력제어설비 60,000,000, 한전직영비 30,000,000 and 3 인버터 ×
            // 20,000,000: setting 펌프양정 puts the default sheet in the 7,000-30,000 band.
            Assert.Equal(3, pump.인버터개수);
            Assert.Equal(277_500_000, Line(pump, "4.").Amount.Value, 6);
            Assert.Equal(50_000_000, Line(pump, "5.").Amount.Value, 6);
        }

        [Fact]
        public void BetweenReferenceCapacitiesWithAndWithoutPilesAnd가시설()
        {
            var basin = Add<Order침사지>("침사지");
            basin.시설용량 = 30_000;
            basin.가시설 = "없음";
            basin.말뚝기초 = true;
            basin.Calc();
            var pump = Add<Order취수펌프장>("취수펌프장");
            pump.시설용량 = 30_000;
            pump.Calc();

            // Halfway between 8,400 and 28,087 ㎥; the two pile lines halfway between 42 and 140.
            Assert.Equal(18_243.5, Line(basin, "1.1").Qty.Value, 6);
            Assert.DoesNotContain(basin.PrintItems, n => n.Name == "가시설");
            Assert.Equal(182, Line(basin, "1.2.7").Qty.Value, 6);
            Assert.Equal("기타공", Line(basin, "1.2.8").Name);

            Assert.Equal(23_456, Line(pump, "1.1").Qty.Value, 6);
            Assert.Contains(pump.PrintItems, n => n.Name == "가시설");
            Assert.DoesNotContain(pump.PrintItems, n => n.Name == "말뚝기초");
        }

        [Fact]
        public void RockRatiosMoveExcavationBetweenTheSoilRows()
        {
            var pump = Add<Order취수펌프장>("취수펌프장");
            pump.풍화암 = 30;
            pump.연암 = 20;
            pump.Calc();

            var excavation = pump.PrintItems.Where(n => n.Name == "터파기").Select(n => n.Qty.Value).ToArray();
            Assert.Equal(new double[] { 2700, 1620, 1080 }, excavation, (a, b) => System.Math.Abs(a - b) < 1e-6);
        }

        [Fact]
        public void ClearedRockRatioAndElectricInputsCountAsZero()
        {
            var basin = Add<Order침사지>("침사지");
            basin.풍화암 = null;
            basin.Calc();
            Assert.Equal(8_400, Line(basin, "1.1").Qty.Value, 6);

            var pump = Add<Order취수펌프장>("취수펌프장");
            pump.풍화암 = null;
            pump.연암 = 20;
            pump.인버터개수 = null;
            pump.한전직영비 = null;
            pump.Calc();

            var excavation = pump.PrintItems.Where(n => n.Name == "터파기").Select(n => n.Qty.Value).ToArray();
            Assert.Equal(new double[] { 4320, 0, 1080 }, excavation, (a, b) => System.Math.Abs(a - b) < 1e-6);
            // 수변전설비 127,500,000 and 동력제어설비 60,000,000 alone.
            Assert.Equal(187_500_000, Line(pump, "4.").Amount.Value, 6);
        }

        [Fact]
        public void 집수매거PricesOnlyWithALength()
        {
            var sheet = Add<Order집수매거>("집수매거");
            sheet.Calc();
            Assert.Empty(sheet.PrintItems);

            sheet.연장 = 100;
            sheet.Calc();
            // D600 100 m × 1,120,000 and 가물막이 50 m × 420,000, then 부대공 2.5 %.
            Assert.Equal(136_325_000, sheet.PrintItems.Single(n => n.Name == "집수매거 계").Amount.Value, 6);
            Assert.Equal("부대공", Line(sheet, "1.3").Name);
        }

        [Fact]
        public void 강변여과PricesItsRadialWell()
        {
            var sheet = Add<Order강변여과>("강변여과");
            sheet.Calc();

            // 수직정 H=20m 1,008,000,000, 수평착정 300 m × 1,050,000, 자재 300 m × 420,000, with
            // 기계 10 %, 전기 8.1 %, 계측제어 5.2 % and 조경 1.8 % of their sum.
            Assert.Equal(1_812_699_000, sheet.PrintItems.Single(n => n.Name == "강변여과 계").Amount.Value, 6);
            Assert.StartsWith("※ 강변여과1: 방사형집수정", sheet.SummaryText(1));
        }

        [Fact]
        public void DeletingASheetKeepsTheGroupsInOrderAndRenumbers()
        {
            foreach (var name in new[] { "강변여과", "침사지", "집수매거", "취수펌프장", "침사지" })
                _screen.AddOrderCommand.Execute(name);
            _screen.Orders.OfType<Order침사지>().First().Delete();

            var titles = _screen.Orders.Select(n => ((dynamic)n).Title).Cast<string>();
            Assert.Equal(new[] { "1. 집수매거", "2. 침사지", "3. 취수펌프장", "4. 강변여과" }, titles);
        }
    }
}
