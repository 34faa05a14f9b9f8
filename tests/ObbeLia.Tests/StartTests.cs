/*
 * Checks what the shared start-up provides. This covers the view models resolved through the
 * locator, the defaults read for a new sheet, the rate tables and the shipped notes. It also
 * checks how the LaborRate helper combines surcharge names.
 */
using System.Linq;
using CommonServiceLocator;
using ObbeLia.Helper;
using ObbeLia.Model;
using ObbeLia.Service;
using Xunit;

namespace ObbeLia.Tests
{
    [Collection("Program")]
    public class StartTests
    {
        private readonly ProgramFixture _program;

        public StartTests(ProgramFixture program)
        {
            _program = program;
        }

        [Fact]
        public void TheStartResolvesTheMainAndSectionViewModels()
        {
            var locator = _program.Locator;
            Assert.NotNull(locator.Main);
            Assert.NotNull(locator.Intake);
            Assert.NotNull(locator.Purifier);
            Assert.NotNull(locator.Pressure);
            Assert.NotNull(locator.Drainage);
            Assert.NotNull(locator.Pipeline);
            Assert.NotNull(locator.Etc);
            Assert.NotNull(locator.Operator);
            // Each Drainage lookup returns the same instance, so state set through one reference
            // is visible through every other.
            Assert.Same(locator.Drainage, locator.Drainage);
        }

        [Fact]
        public void AnAddedSheetTakesItsDefaultsFromTheInitialValuesWorkbook()
        {
            var drainage = _program.Locator.Drainage;
            drainage.AddOrderCommand.Execute("배수지");
            var order = drainage.Orders.OfType<Order배수지>().Last();

            Assert.Equal(3000, order.시설용량);
            Assert.Equal("H-PILE (천공후항타)", order.가시설);
            Assert.True(order.말뚝기초);
            Assert.Equal("도막방수", order.방수종류);
            // Deleting the sheet keeps the extra 배수지 out of the shared fixture for later tests.
            order.Delete();
        }

        [Fact]
        public void TheRateTablesHoldTheRatesWorkbook()
        {
            var rate = ServiceLocator.Current.GetInstance<IRateDbService>();
            Assert.Equal(40, rate.제비율);
            Assert.Equal(150, rate.제비율_신설관로.제비율);
            Assert.Equal(1.25, rate.노무비할증.Single(n => n.name == "야간할증").value);
            Assert.Equal(8.6, rate.배수지.전기공사);
            Assert.Equal(2.5, rate.집수매거_부대공);
            Assert.Equal(6.1, rate.취수펌프장.기타공_토목);
            Assert.Equal(5.5, rate.취수펌프장.기타공_건축);
        }

        [Fact]
        public void NoteDbHoldsTheShippedNotes()
        {
            var notes = _program.Locator.NoteDb.Items;
            // The comparison is ordered, so the keys must come back as 배수지 first and then 가압장.
            Assert.Equal(new[] { "배수지", "가압장" }, notes.Keys);
            Assert.Equal(2, notes["배수지"].Count);
        }

        [Fact]
        public void LaborRateMultipliesTheNamedFactorsAndCountsAnUnknownNameAsOne()
        {
            // The named factors are multiplied, so 1.5 / 1.25 puts 도서지역 할증 at 1.2. The helper is
            // called both as an extension method and statically.
            Assert.Equal(1.5, "도서지역 할증,야간할증".LaborRate(), 10);
            Assert.Equal(1.25, RateConvert.LaborRate("야간할증,없는 할증"), 10);
            // With no names at all, the factor is 1.0.
            Assert.Equal(1.0, RateConvert.LaborRate(null));
        }
    }
}
