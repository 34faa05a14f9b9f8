/*
 * Tests that each entry on the 기타 screen is priced correctly once it has been added and
 * recalculated. Every test reads the resulting PrintItems rows. The fixture is shared through the
 * "Program" collection, so the order object and its lists carry over from one test to the next.
 * For that reason the constructor deletes every entry before each test.
 */
using System.Linq;
using ObbeLia.Model;
using Xunit;

namespace ObbeLia.Tests
{
    /// <summary>
    /// The 기타 screen: entries added through Order기타공사.AddOrderCommand with their shipped
    /// defaults (제비율 40 %, 평탄지 ×1), priced from the catalogue and the DB/수량 tables.
    /// </summary>
    [Collection("Program")]
    public class EtcTests
    {
        private readonly Order기타공사 _order;

        /// <summary>
        /// Empties all eleven entry lists so that every test starts with an order holding nothing
        /// but what it adds itself.
        /// </summary>
        public EtcTests(ProgramFixture program)
        {
            _order = program.Locator.Etc.Order;
            // The lists hold different element types, so they are grouped as non-generic
            // IEnumerable and handled through dynamic.
            foreach (var list in new System.Collections.IEnumerable[] { _order.진입도로, _order.가물막이, _order.소규모유량수압감시, _order.스마트미터링,
                _order.관세척공사, _order.자동드레인, _order.정밀여과장치, _order.기존구조물철거, _order.밸브실, _order.기존펌프교체, _order.GIS용역대가 })
            {
                // Delete removes the entry from its own list, so each list is copied with ToList
                // first; enumerating the live list while it shrinks would fail.
                foreach (dynamic entry in list.Cast<object>().ToList()) entry.Delete();
            }
        }

        // The first row of that name: a section heading comes before its lines.
        private double Amount(string name) => _order.PrintItems.First(n => n.Name == name).Amount.Value;

        [Fact]
        public void 진입도로SplitsTheLengthIntoFillAndCut()
        {
            // With the 40 % 제비율 default, the cut and fill prices below carry no extra factor, so
            // the road is priced without the surcharge.
            _order.AddOrderCommand.Execute("진입도로");

            // 100 m with 절토 40 %: 60 m × 84,000 and 40 m × 77,000.
            Assert.Equal(5_040_000, Amount("진입도로(성토)"), 6);
            Assert.Equal(3_080_000, Amount("진입도로(절토)"), 6);
            // The total is the sum of the two parts: 5,040,000 + 3,080,000 = 8,120,000.
            Assert.Equal(8_120_000, Amount("계(진입도로)"), 6);
            Assert.Equal("B=6.0m", _order.PrintItems.Single(n => n.Name == "진입도로").Standard);

            // Clearing 절토 clears 성토 too; both count as 0 %.
            var road = _order.진입도로.Single();
            road.절토 = null;
            // Changing a property does not reprice by itself; Calc must run before PrintItems
            // reflects the cleared ratio.
            road.Calc();
            Assert.Equal(0, Amount("계(진입도로)"), 6);
        }

        [Fact]
        public void SurchargedCatalogueEntriesPriceWith제비율()
        {
            _order.AddOrderCommand.Execute("가물막이");
            _order.AddOrderCommand.Execute("밸브실");
            _order.AddOrderCommand.Execute("GIS용역대가");
            var chamber = _order.밸브실.Single();
            chamber.구분 = "현장타설콘크리트밸브실";
            _order.GIS용역대가.Single().용역대가 = 50_000_000;
            // Only the chamber is recalculated here, yet the GIS total is still expected to follow
            // the 용역대가 set just before.
            chamber.Calc();

            // Choosing this 구분 switches the chamber's 밸브실 to 제수밸브실, and that choice selects the
            // catalogue lines priced below.
            Assert.Equal("제수밸브실", chamber.밸브실);
            Assert.Equal(21_000_000, Amount("계(가물막이)"), 6);
            // 제수밸브실 D300 7,100,000 and its 가시설 2,300,000, × 1.4.
            Assert.Equal(13_160_000, Amount("계(밸브실)"), 6);
            // The 용역대가 passes through unchanged, with no 제비율 applied.
            Assert.Equal(50_000_000, Amount("계(GIS용역대가)"), 6);
        }

        [Fact]
        public void The스마트관망관리HeaderSumsItsMembers()
        {
            foreach (var name in new[] { "소규모유량수압감시", "스마트미터링", "관세척공사", "자동드레인", "정밀여과장치" })
                _order.AddOrderCommand.Execute(name);

            Assert.Equal(11_000_000, Amount("소규모유량수압감시"), 6);
            Assert.Equal(12_800_000, Amount("스마트미터링"), 6);
            Assert.Equal(1_800_000, Amount("디지털 이미지 전송장치"), 6);
            Assert.Equal(11_250_000, Amount("관세척"), 6);
            Assert.Equal(3_800_000, Amount("자동드레인"), 6);
            Assert.Equal(7_000_000, Amount("정밀여과장치"), 6);
            // The header is 45,850,000 = 11,000,000 + 12,800,000 + 11,250,000 + 3,800,000 +
            // 7,000,000. The 1,800,000 디지털 이미지 전송장치 row is not added as a separate member.
            var header = _order.PrintItems.Single(n => n.Name == "계(스마트 관망관리)");
            Assert.Equal("1. 스마트 관망관리", header.Num);
            Assert.Equal(45_850_000, header.Amount.Value, 6);
        }

        [Fact]
        public void 기존구조물철거ReadsTheTableAtAndBetweenReferenceCapacities()
        {
            _order.AddOrderCommand.Execute("기존구조물철거");
            var demolition = _order.기존구조물철거.Single();
            demolition.공종 = "배수지";
            demolition.Calc();

            // 5,000 ㎥/일 is a reference capacity: 1,200 ㎥ × 140,000 + 1,200 ㎥ × 28,000 + 2,880 t × 42,000.
            Assert.Equal(322_560_000, Amount("계(기존구조물철거)"), 6);

            // Linear interpolation puts the 1,000 ㎥/일 reference at 400 ㎥ and 960 t. Then 800 ×
            // 140,000 + 800 × 28,000 + 1,920 × 42,000 = 215,040,000.
            demolition.용량 = 3_000;
            demolition.Calc();
            // Halfway from 1,000 to 5,000: 800 ㎥ and 1,920 t.
            Assert.Equal(215_040_000, Amount("계(기존구조물철거)"), 6);
            Assert.Equal(1_920, _order.PrintItems.Single(n => n.Name == "폐콘크리트 처리").Qty.Value, 6);

            demolition.공종 = "표준정수처리공정";
            demolition.구조물 = "착수정";
            demolition.용량 = 5_000;
            demolition.Calc();
            // 착수정 takes 0.2 of the 배수지 quantities.
            Assert.Equal(64_512_000, Amount("계(기존구조물철거)"), 6);
            // The standard text lists the 공종, the 구조물 and the capacity with thousands separators.
            Assert.Equal("표준정수처리공정, 착수정, Q=5,000㎥/일", _order.PrintItems.Single(n => n.Name == "계(기존구조물철거)").Standard);
        }

        [Fact]
        public void 기존펌프교체InterpolatesByHeadAndFlow()
        {
            _order.AddOrderCommand.Execute("기존펌프교체");
            var pump = _order.기존펌프교체.Single();
            pump.유량 = 10;
            pump.양정 = 20;
            // 대수 multiplies both the purchase and the installation: (32,000,000 + 6,000,000) × 2 =
            // 76,000,000.
            pump.대수 = 2;
            pump.Calc();

            // The table's own point: 32,000,000 and 6,000,000 a pump.
            Assert.Equal(76_000_000, Amount("계(기존펌프교체)"), 6);

            // 7.5 ㎥/분 lies halfway between the 5 and 10 ㎥/분 columns, and 40 m is read as a row of
            // the table.
            pump.유량 = 7.5;
            pump.양정 = 40;
            pump.대수 = 1;
            pump.Calc();
            // At 40 m: 25,000,000 for 5 ㎥/분 and 40,000,000 for 10 ㎥/분, so 32,500,000; 6,250,000 to install.
            Assert.Equal(32_500_000, Amount("펌프 구입"), 6);
            Assert.Equal(38_750_000, Amount("계(기존펌프교체)"), 6);
        }

        [Fact]
        public void DeletingAnEntryRenumbersTheRest()
        {
            _order.AddOrderCommand.Execute("진입도로");
            _order.AddOrderCommand.Execute("가물막이");
            _order.진입도로.Single().Delete();

            Assert.Equal("1. 가물막이", _order.가물막이.Single().Title);
            Assert.DoesNotContain(_order.PrintItems, n => n.Name == "계(진입도로)");
        }
    }
}
