using System.Linq;
using ObbeLia.Model;
using Xunit;

namespace ObbeLia.Tests
{
    /// <summary>
    /// The 운영비 screen: Order운영비 sheets added through Locator.Operator, priced by
    /// Logic운영비.비용 from 운영비.xlsx (45 million won a person, figures in millions).
    /// </summary>
    [Collection("Program")]
    public class OperatorTests
    {
        private readonly ProgramFixture _program;

        public OperatorTests(ProgramFixture program)
        {
            _program = program;
        }

        /// <summary>
        /// Adds a sheet and sets its inputs; Order운영비 is internal, so through reflection.
        /// </summary>
        private IOrder Add(params (string name, object value)[] inputs)
        {
            var vm = _program.Locator.Operator;
            foreach (var old in vm.Orders.ToList()) old.Delete();
            vm.AddOrderCommand.Execute("운영비");
            var order = vm.Orders.Single();
            foreach (var (name, value) in inputs)
                order.GetType().GetProperty(name).SetValue(order, value);
            order.Calc();
            return order;
        }

        private static PrintItem Row(IOrder order, string num) => order.PrintItems.Single(n => n.Num == num);

        [Fact]
        public void 정수FacilitiesWriteTheirAutomationLevelAndYearlyProduction()
        {
            // 10,000 ㎥/일 at 80 %: 2,920,000 ㎥/년 written to E9; level 3 from 시설구분 written to E8.
            var order = Add(("시설구분", "정수시설(급속여과공정)"), ("시설용량", (double?)10000));

            Assert.Equal(270_000_000, Row(order, "1.").Amount);
            Assert.Equal(6, Row(order, "1.1").Qty);
            Assert.Equal(0, Row(order, "1.2").Qty);
            Assert.Equal(new[] { "인건비", "제경비", "전력비", "약품비", "경상수선비", "슬러지 처분비" },
                order.PrintItems.Where(n => n.Num != null && n.Num.EndsWith(".")).Select(n => n.Name));
            Assert.Equal(73_000_000, Row(order, "3.").Amount.Value, 3);
            Assert.Equal(478_676_000, order.PrintItems[0].Amount);

            order.GetType().GetProperty("자동화운전수준단계").SetValue(order, 1.0);
            order.Calc();
            // Two more people at level 1.
            Assert.Equal(90_000_000, Row(order, "1.2").Amount);
            Assert.Equal(360_000_000, Row(order, "1.").Amount);
        }

        [Fact]
        public void PumpPowerAndWaterPurchaseAddTheirLines()
        {
            var order = Add(("시설구분", "정수시설(급속여과공정)"), ("시설용량", (double?)10000),
                ("송수펌프유무", "있음"), ("양정", (double?)50), ("원정수구입비유무", "원수"));

            // 8,000 ㎥/일 lifted 50 m at 70 %: 64.8 kW all year at 100 원/kWh.
            var pump = order.PrintItems.Single(n => n.Name == "(부대사항) 펌프시설 전력비");
            Assert.Equal("7.", pump.Num);
            Assert.Equal(9.8 * 8000 / 86400 * 50 / 0.7 * 8760 * 100, pump.Amount.Value, 3);
            // 원수 at 200 원/㎥ of 2,920,000 ㎥.
            Assert.Equal(584_000_000, Row(order, "8.").Amount.Value, 3);
        }

        [Fact]
        public void 취수FacilitiesNumberTheirCostLinesAfterTheStaffLine()
        {
            var order = Add(("시설구분", "취수시설"), ("시설용량", (double?)10000));

            // 3 people; 제경비 10 % of 135 + 10; 경상수선비 10.
            Assert.Equal(new[] { "1.", "1.1", "2.", "3." }, order.PrintItems.Skip(1).Select(n => n.Num));
            Assert.Equal(135_000_000, Row(order, "1.").Amount);
            Assert.Equal(14_500_000, Row(order, "2.").Amount.Value, 3);
            Assert.Equal(159_500_000, order.PrintItems[0].Amount);

            order.GetType().GetProperty("인건비포함").SetValue(order, false);
            order.Calc();
            Assert.Equal(new[] { "1.", "2." }, order.PrintItems.Skip(1).Select(n => n.Num));
            Assert.Equal(24_500_000, order.PrintItems[0].Amount);

            // A cleared 시설구분 leaves the sheet empty.
            order.GetType().GetProperty("시설구분").SetValue(order, null);
            order.Calc();
            Assert.Empty(order.PrintItems);
        }
    }
}
