using System.Linq;
using ObbeLia.Model;
using ObbeLia.Report;
using Xunit;

namespace ObbeLia.Tests
{
    /// <summary>
    /// 인쇄: the OrderInfo list a screen hands to the report, as the view's print handler builds it.
    /// </summary>
    [Collection("Program")]
    public class PrintTests
    {
        private readonly ViewModel.DrainageViewModel _screen;

        public PrintTests(ProgramFixture program)
        {
            _screen = program.Locator.Drainage;
        }

        [Fact]
        public void AScreensSheetsPrintTheirRowsAboveTheDepthAndNumberTheirSummaries()
        {
            foreach (var order in _screen.Orders.ToList()) order.Delete();
            _screen.AddOrderCommand.Execute("배수지");
            _screen.AddOrderCommand.Execute("배수지");
            _screen.ReCalcCommand.Execute(null);

            var infos = OrderPrint.Infos(_screen.Orders, "배수지", 3, true);

            Assert.Equal(new[] { "1. 배수지", "2. 배수지" }, infos.Select(n => n.TitleText));
            Assert.StartsWith("※ 배수지1:", infos[0].SummaryText);
            Assert.StartsWith("※ 배수지2:", infos[1].SummaryText);
            var sheet = _screen.Orders[0];
            Assert.Equal(sheet.PrintItems.Where(n => n.Level < 3), infos[0].Items);
            Assert.True(infos[0].Items.Count < sheet.PrintItems.Count);
            Assert.All(infos, n => Assert.True(n.IsFloatQty && n.SubTitleText == "배수지"));

            // A sheet whose capacity is cleared prints its summary with an empty Q.
            ((Order배수지)sheet).시설용량 = null;
            Assert.StartsWith("※ 배수지1: Q=㎥/일", OrderPrint.Infos(_screen.Orders, "배수지", 3, true)[0].SummaryText);
        }
    }
}
