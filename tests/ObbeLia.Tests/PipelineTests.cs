/*
 * Tests the 관로 screen by adding each kind of sub-section with its defaults and checking the priced
 * PrintItems rows. The totals come from the catalogue, from the workbook formulas and from the
 * shared rate tables. The fixture is shared, so the constructor first deletes every existing
 * sub-section. Each sub-section recalculates its rows when it is added, and must do so again
 * through Calc after a field is changed.
 */
using System.Linq;
using ObbeLia.Model;
using Xunit;

namespace ObbeLia.Tests
{
    /// <summary>
    /// The 관로 screen: sub-sections added through Order관로.AddOrderCommand with their shipped
    /// defaults (제비율 40 %, 평탄지 ×1), priced from the catalogue and 관로신설.xlsx.
    /// </summary>
    [Collection("Program")]
    public class PipelineTests
    {
        private readonly Order관로 _order;

        /// <summary>
        /// Deletes all twelve sub-section lists through dynamic dispatch, because their element
        /// types differ. Each list is copied before deletion, because Delete removes the item from
        /// its list.
        /// </summary>
        public PipelineTests(ProgramFixture program)
        {
            _order = program.Locator.Pipeline.Order;
            foreach (var list in new System.Collections.IEnumerable[] { _order.신설관로, _order.하천횡단구간, _order.직관보호공, _order.부단수천공차단,
                _order.교량관매달기, _order.추진공사, _order.BOX추진공사, _order.해저관로, _order.터널, _order.전기방식, _order.관세척, _order.관갱생 })
            {
                foreach (dynamic sub in list.Cast<object>().ToList()) sub.Delete();
            }
        }

        /// <summary>
        /// Single means a test fails if the name is missing or appears more than once, so each test
        /// adds only one section that prints that row.
        /// </summary>
        private PrintItem Row(string name) => _order.PrintItems.Single(n => n.Name == name);

        [Fact]
        public void A신설관로PricesMaterialAndConstructionFromTheWorkbook()
        {
            // 주철관 Ø300, 아스팔트, 일반터파기, 100 m, 암 10 %: (90,000 + 8,000) × 2.5 and
            // (95,000 + 20,000 + 600,000 × 10 %) × 2.5 per metre under FRONT!B5 = 150.
            _order.AddOrderCommand.Execute("관로");

            Assert.Equal("1.1 신설관로", _order.PrintItems[0].Num);
            Assert.Equal(24_500_000, Row("자재비").Amount);
            Assert.Equal(437_500, Row("공사비").Price);
            // The total is (98,000 + 175,000) × 2.5 × 100 = 68,250,000. The 2.5 factor matches 1 +
            // 150 %.
            Assert.Equal(68_250_000, Row("신설관로 계").Amount);
        }

        [Fact]
        public void A신설관로FollowsAChangedRockRatioThroughTheFormulas()
        {
            _order.AddOrderCommand.Execute("관로");
            var pipe = _order.신설관로.Single();
            pipe.암 = 20;
            pipe.Calc();

            // At 20 % rock: (95,000 + 20,000 + 120,000) × 2.5 = 587,500.
            Assert.Equal(587_500, Row("공사비").Price);
            pipe.암 = 10;
            pipe.Calc();
            // Going back to 10 % restores the original price, which shows that nothing from the
            // earlier calculation is carried over.
            Assert.Equal(437_500, Row("공사비").Price);
        }

        [Fact]
        public void DiameterSectionsPriceOneCatalogueLineEach()
        {
            _order.AddOrderCommand.Execute("하천횡단구간");
            _order.AddOrderCommand.Execute("직관보호공 구간");
            _order.AddOrderCommand.Execute("교량관매달기");
            _order.AddOrderCommand.Execute("해저관로");

            // (E + G + I) × 1.4 × length: Ø300 30,000 × 50 m; Ø300 16,500 × 30 m;
            // D300(450) 28,500 × 40 m; D300(케이싱400) 240,000 × 100 m.
            Assert.Equal(2_100_000, Row("하천횡단구간 계").Amount);
            Assert.Equal(693_000, Row("직관보호공 계").Amount.Value, 6);
            Assert.Equal(1_596_000, Row("교량관매달기 계").Amount.Value, 6);
            Assert.Equal(33_600_000, Row("해저관로 계").Amount.Value, 6);
            // Only level-0 headings that carry a number are compared. They are numbered in section
            // 2 in the order they were added.
            Assert.Equal(new[] { "2.1 하천횡단 구간", "2.2 직관보호공 구간", "2.3 교량관매달기", "2.4 해저관로" },
                _order.PrintItems.Where(n => n.Level == 0 && n.Num != null).Select(n => n.Num));
        }

        [Fact]
        public void 부단수천공차단AddsTheCutOffAndTheBypassPipe()
        {
            _order.AddOrderCommand.Execute("부단수 천공·차단");

            // 양단차단(주철관) D300x300mm: 5,880,000 × 1.4; 가배관 Ø300 from J21: 30,000 × 20 m.
            Assert.Equal(8_232_000, _order.PrintItems[1].Amount.Value, 6);
            Assert.Equal(600_000, Row("가배관").Amount);
            Assert.Equal(8_832_000, Row("부단수 양단차단 계").Amount.Value, 6);
        }

        [Fact]
        public void 인력식추진GroupsItsLinesAndAdds부대공()
        {
            _order.AddOrderCommand.Execute("추진공사");

            Assert.Equal(9_800_000, Row("강관압입추진 장비조립 및 해체").Amount.Value, 6);
            Assert.Equal(81_900_000, Row("추진공").Amount.Value, 6);
            Assert.Equal(28_224_000, Row("관부설공").Amount.Value, 6);
            Assert.Equal(33_037_200, Row("부대공").Amount.Value, 6);
            Assert.Equal(5_600_000, Row("구조물공").Amount.Value, 6);
            Assert.Equal(107_800_000, Row("추진기지 및 도달기지").Amount.Value, 6);
            // The total is the sum of the six group rows above: 9,800,000 + 81,900,000 +
            // 28,224,000 + 33,037,200 + 5,600,000 + 107,800,000.
            Assert.Equal(266_361_200, Row("추진공사 계").Amount.Value, 6);
        }

        [Fact]
        public void LumpAndLengthSectionsPriceWithoutSurcharge()
        {
            _order.AddOrderCommand.Execute("BOX추진공사");
            _order.AddOrderCommand.Execute("터널");
            _order.AddOrderCommand.Execute("전기방식");

            Assert.Equal(72_800_000, Row("BOX추진공사 계").Amount.Value, 6);
            Assert.Equal("2.0m×2.0m", Row("BOX추진공사 계").Standard);
            // NATM D2.9m(D2.2m): the shaft 200,000,000 once, the drive 7,250,000 × 200 m; no 제비율.
            Assert.Equal(1_650_000_000, Row("터널 계").Amount.Value, 6);
            Assert.Equal(5_500_000, Row("전기방식 계").Amount.Value, 6);
        }

        [Fact]
        public void 관세척TakesItsOwnSurchargeAndPricesTheFlushingChoice()
        {
            _order.AddOrderCommand.Execute("관세척");
            var cleaning = _order.관세척.Single();
            // The default 할증 is 야간할증, whose 1.25 factor is the one applied to the 6,000 part
            // below.
            Assert.Equal("야간할증", cleaning.할증);
            // 워터제트 D300mm: (6,000 × 1.25 + 3,000) × 1.4 × 100.
            Assert.Equal(1_470_000, Row("관세척 계").Amount.Value, 6);

            cleaning.관세척_구분 = "플러싱";
            // This assumes the flushing table has exactly one diameter; Single throws if it holds
            // more or none.
            cleaning.관세척_관경 = new DataProvider().관세척_플러싱.Single().value;
            cleaning.Calc();
            Assert.Equal(490_000, Row("관세척 계").Amount.Value, 6);
        }

        [Fact]
        public void 관갱생PricesNonStructuralAndAveragesSemiStructural()
        {
            _order.AddOrderCommand.Execute("관갱생");
            Assert.Equal(12_600_000, Row("관갱생 계").Amount.Value, 6);

            var lining = _order.관갱생.Single();
            lining.관갱생_구분 = "준구조적 갱생";
            lining.관갱생_관경 = "D700mm";
            lining.Calc();
            // The mean of 441,000 (구조적) and 294,000 (비구조적) per metre.
            Assert.Equal(367_500, Row("...관갱생(준구조적)").Price.Value, 6);
        }

        [Fact]
        public void DeletingASectionRenumbersTheRestAndRecalculates()
        {
            _order.AddOrderCommand.Execute("하천횡단구간");
            _order.AddOrderCommand.Execute("하천횡단구간");
            _order.하천횡단구간[1].관연장 = 10;
            // Deleting the first section leaves the 10 m one, which is renumbered to 2.1 and
            // repriced at 30,000 × 10 × 1.4 = 420,000.
            _order.하천횡단구간[0].Delete();

            var rest = _order.하천횡단구간.Single();
            Assert.Equal("2.1 하천횡단 구간", rest.Title);
            Assert.Equal(420_000, Row("하천횡단구간 계").Amount);
        }
    }
}
