/*
 * Holds the inputs for one 침사지 cost order and turns them into priced print rows. The constructor
 * resolves five services through the service locator and fills every input from the 침사지_기본값
 * default record. Property setters raise PropertyChanged only on a real change, and setting 풍화암 or
 * 연암 also recomputes 토사. Calc passes the ratios and waterproofing type to the logic service,
 * fetches the 토공 and 구조물공 cost items, and lays them out as numbered print rows by position.
 * SummaryText formats the same inputs as one line of text.
 */
using CommonServiceLocator;
using ObbeLia.Helper;
using ObbeLia.Service;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace ObbeLia.Model
{
    /// <summary>
    /// Inputs are exposed as bindable properties; outputs are rebuilt into the PrintItems list on
    /// each Calc call.
    /// </summary>
    public class Order침사지 : IOrder, INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// All five services are resolved once in the constructor; Calc uses only logicService, and
        /// the constructor uses defaultService.
        /// </summary>
        IDbService dbService;
        readonly IQtyDbService qtyService;
        readonly IRateDbService rateService;
        readonly ILogicService logicService;
        readonly IDefaultDbService defaultService;

        
        /// <summary>
        /// Percent shares of capacity and soil kinds; 토사 is derived as the remainder of 풍화암 and 연암.
        /// </summary>
        double? _시설용량, _토사, _풍화암, _연암;

        public double? 시설용량
        {
            get => _시설용량;
            set
            {
                // Nullable.Equals treats two nulls as equal, so assigning null to an already-null
                // value raises nothing.
                if (Nullable.Equals(시설용량, value))
                    return;

                _시설용량 = value;
                OnPropertyChanged(nameof(시설용량));
            }
        }

        public double? 토사
        {
            get => _토사;
            set
            {
                if (Nullable.Equals(토사, value))
                    return;

                _토사 = value;
                OnPropertyChanged(nameof(토사));
            }
        }

        public double? 풍화암
        {
            get => _풍화암;
            set
            {
                if (Nullable.Equals(풍화암, value))
                    return;

                _풍화암 = value;
                Calc토사();

                // 토사 is notified here even when Calc토사 left it unchanged, so bound views refresh
                // it on every 풍화암 change.
                OnPropertyChanged(nameof(토사));
                OnPropertyChanged(nameof(풍화암));
            }
        }

        public double? 연암
        {
            get => _연암;
            set
            {
                if (Nullable.Equals(연암, value))
                    return;

                _연암 = value;
                Calc토사();

                OnPropertyChanged(nameof(토사));
                OnPropertyChanged(nameof(연암));
            }
        }

        /// <summary>
        /// Lifted nullable arithmetic: 풍화암 20 and 연암 30 give 토사 50, while a null in either gives
        /// null. Nothing clamps the result, so 70 and 40 give -10.
        /// </summary>
        private void Calc토사()
        {
            double? rest = 100 - 풍화암 - 연암;

            토사 = rest;
        }

        string _가시설;
        public string 가시설
        {
            get => _가시설;
            set
            {
                if (string.Equals(_가시설, value, StringComparison.Ordinal))
                    return;

                _가시설 = value;
                OnPropertyChanged(nameof(가시설));
            }
        }

        bool _말뚝기초;

        public bool 말뚝기초
        {
            get => _말뚝기초;
            set
            {
                if (_말뚝기초 == value)
                    return;

                _말뚝기초 = value;
                OnPropertyChanged(nameof(말뚝기초));
            }
        }

        string _할증;
        public string 할증
        {
            get => _할증;
            set
            {
                if (string.Equals(_할증, value, StringComparison.Ordinal))
                    return;

                _할증 = value;
                OnPropertyChanged(nameof(할증));
            }
        }

        string _방수종류;
        public string 방수종류
        {
            get => _방수종류;
            set
            {
                if (string.Equals(_방수종류, value, StringComparison.Ordinal))
                    return;

                _방수종류 = value;
                OnPropertyChanged(nameof(방수종류));
            }
        }
        
        string _title;
        public string Title
        {
            get => _title;
            set
            {
                if (string.Equals(_title, value, StringComparison.Ordinal))
                    return;

                _title = value;
                OnPropertyChanged(nameof(Title));
            }
        }

        /// <summary>
        /// Services must be resolved before the defaults are applied, because those assignments
        /// read defaultService.
        /// </summary>
        public Order침사지()
        {
            dbService = ServiceLocator.Current.GetInstance<IDbService>();
            qtyService = ServiceLocator.Current.GetInstance<IQtyDbService>();
            rateService = ServiceLocator.Current.GetInstance<IRateDbService>();
            logicService = ServiceLocator.Current.GetInstance<ILogicService>();
            defaultService = ServiceLocator.Current.GetInstance<IDefaultDbService>();

            items = new List<OrderItem>();
            printItems = new List<PrintItem>();

            시설용량 = defaultService.침사지_기본값.시설용량;
            // When 풍화암 is set, 연암 is still null, so 토사 becomes null until the next line sets it to
            // 100 - 풍화암 - 연암. Because of this, the default record's own 토사 value is never read.
            풍화암 = defaultService.침사지_기본값.풍화암;
            연암 = defaultService.침사지_기본값.연암;
            가시설 = defaultService.침사지_기본값.가시설;
            // True only when the default text is exactly "있음"; any other text, including a
            // different spelling, means no piles.
            말뚝기초 = defaultService.침사지_기본값.말뚝기초 == "있음";
            할증 = defaultService.침사지_기본값.할증;
            방수종류 = defaultService.침사지_기본값.방수종류;
        }

        /// <summary>
        /// Raised at the end of every Calc, including runs where no rows were built.
        /// </summary>
        public event EventHandler OnReCalculated;
        
        public event EventHandler OnDeleted;

        /// <summary>
        /// Calc clears and refills this list in place, so a caller holding the reference sees the
        /// new rows.
        /// </summary>
        List<PrintItem> printItems;
        public List<PrintItem> PrintItems => printItems;

        List<OrderItem> items;
        public List<OrderItem> Items => items;

        /// <summary>
        /// Used as the label of the first print row, as in "침사지 계".
        /// </summary>
        string viewName = "침사지";

        public string ViewName { get => viewName; set
            {
                if (string.Equals(viewName, value, StringComparison.Ordinal))
                    return;

                viewName = value;
                OnPropertyChanged(nameof(ViewName));
            }
        }

        /// <summary>
        /// 계산
        /// </summary>
        public void Calc()
        {
            items.Clear();
            printItems.Clear();

            // A cleared 풍화암 or 연암 counts as 0 %; the ratios and waterproofing type are passed
            // before any cost item is built.
            logicService.취수시설.침사지_토공비율(풍화암 ?? 0, 연암 ?? 0);
            logicService.취수시설.침사지_방수종류(방수종류);

            // The surcharge text is converted once and passed to both cost calls.
            double laborRate = RateConvert.LaborRate(할증);

            // With a null or non-positive capacity, both lists stay empty, but OnReCalculated
            // still fires.
            if (시설용량 != null && 시설용량 > 0)
            {
                var 토공 = logicService.취수시설.침사지_구조물토공(시설용량.Value, 가시설, laborRate);
                var 구조물공 = logicService.취수시설.침사지_구조물공(시설용량.Value, 말뚝기초, laborRate);

                // The grand total and the 토목공사 total both sum the Amount of both cost groups.
                printItems.Add(new PrintItem(PrintColors.None, null, $"{ViewName} 계", $"Q={시설용량.Value:N0}㎥/일", null, null,null, 토공.Sum(n=>n.Amount) + 구조물공.Sum(n => n.Amount),null));
                printItems.Add(new PrintItem(PrintColors.Orange, "1.", "토목공사", null, null, null, null, 토공.Sum(n => n.Amount) + 구조물공.Sum(n => n.Amount),null));
                // The 토공 quantity leaves out four item codes, while its amount still includes
                // every 토공 item.
                printItems.Add(new PrintItem(PrintColors.Blue, "1.1", "토공", null, 토공.Where(n=>n.Item.Code != "X100A060300-4N" && n.Item.Code != "X100A060300-5N" && n.Item.Code != "X100A060300-6N" && n.Item.Code != "X100A060300-7N").Sum(n => n.RealQty), "㎥", null, 토공.Sum(n => n.Amount),null));
                foreach (var item in 토공)
                    printItems.Add(new PrintItem(PrintColors.White, item, ""));

                // The 구조물공 subtotal drops items named 부대공, so it can be smaller than the sum of
                // the sub-group rows below it.
                printItems.Add(new PrintItem(PrintColors.Blue, "1.2", "구조물공", null, null, null, null,구조물공.Where(n=>n.Name != "부대공").Sum(n=>n.Amount),null));

                // skip is a cursor into 구조물공, so rows are grouped by position, not by code. The
                // groups take 4, 1, 2, 1, 3 and 2 items, then 2+1 with piles or 1 without, then a
                // final 1. The logic service must return items in that order, with at least 17
                // items when piles are used and 15 otherwise, or First() throws.
                int skip = 0; IEnumerable<OrderItem> items;
                items = 구조물공.Take(4); skip += 4;
                // Unit price is the group's amount over its quantity. For example, an amount of
                // 1000 over 4 ㎥ gives 250. A zero quantity yields NaN or infinity rather than an
                // exception.
                printItems.Add(new PrintItem(PrintColors.Yellow, "1.2.1", "콘크리트", "", items.Sum(n => n.RealQty), "㎥", items.Sum(n => n.Amount) / items.Sum(n => n.RealQty), items.Sum(n => n.Amount),""));
                foreach (var item in 구조물공.Take(4))
                    printItems.Add(new PrintItem(PrintColors.White, item, ""));

                items = 구조물공.Skip(skip).Take(1); skip += 1;
                printItems.Add(new PrintItem(PrintColors.Yellow, "1.2.2", "거푸집", "", items.Sum(n => n.RealQty), "㎡", items.Sum(n => n.Amount) / items.Sum(n => n.RealQty), items.Sum(n => n.Amount),""));
                foreach (var item in items)
                    printItems.Add(new PrintItem(PrintColors.White, item, ""));

                items = 구조물공.Skip(skip).Take(2); skip += 2;
                printItems.Add(new PrintItem(PrintColors.Yellow, "1.2.3", "비계", "", items.Sum(n => n.RealQty), "㎡", items.Sum(n => n.Amount) / items.Sum(n => n.RealQty), items.Sum(n => n.Amount),""));
                foreach (var item in items)
                    printItems.Add(new PrintItem(PrintColors.White, item, ""));

                items = 구조물공.Skip(skip).Take(1); skip += 1;
                printItems.Add(new PrintItem(PrintColors.Yellow, "1.2.4", "동바리", "", items.Sum(n => n.RealQty), "공㎥", items.Sum(n => n.Amount) / items.Sum(n => n.RealQty), items.Sum(n => n.Amount),""));
                foreach (var item in items)
                    printItems.Add(new PrintItem(PrintColors.White, item, ""));

                items = 구조물공.Skip(skip).Take(3); skip += 3;
                printItems.Add(new PrintItem(PrintColors.Yellow, "1.2.5", "방수방식", "", items.Sum(n => n.RealQty), "㎡", items.Sum(n => n.Amount) / items.Sum(n => n.RealQty), items.Sum(n => n.Amount),""));
                foreach (var item in items)
                    printItems.Add(new PrintItem(PrintColors.White, item, ""));

                items = 구조물공.Skip(skip).Take(2); skip += 2;
                printItems.Add(new PrintItem(PrintColors.Yellow, "1.2.6", "철근", "", items.Sum(n => n.RealQty), "ton", items.Sum(n => n.Amount) / items.Sum(n => n.RealQty), items.Sum(n => n.Amount),""));
                foreach (var item in items)
                    printItems.Add(new PrintItem(PrintColors.White, item, ""));

                // Numbering shifts with piles: the pile group takes 1.2.7 and the following gray
                // row becomes 1.2.8; without piles, that gray row is 1.2.7.
                if (말뚝기초)
                {
                    items = 구조물공.Skip(skip).Take(2); skip += 2;
                    printItems.Add(new PrintItem(PrintColors.Yellow, "1.2.7", "말뚝기초", "", items.Sum(n => n.RealQty), "본", items.Sum(n => n.Amount) / items.Sum(n => n.RealQty), items.Sum(n => n.Amount),""));
                    foreach (var item in items)
                        printItems.Add(new PrintItem(PrintColors.White, item, ""));

                    items = 구조물공.Skip(skip).Take(1); skip += 1;
                    printItems.Add(new PrintItem(PrintColors.Gray, "1.2.8", items.First(), ""));
                }
                else
                {
                    items = 구조물공.Skip(skip).Take(1); skip += 1;
                    printItems.Add(new PrintItem(PrintColors.Gray, "1.2.7", items.First(), ""));
                }

                items = 구조물공.Skip(skip).Take(1); skip += 1;
                // The item after all 1.2 groups is printed as its own 1.3 row. Because it lies
                // outside the 1.2 groups, the rows printed under 1.2 do not include it.
                printItems.Add(new PrintItem(PrintColors.Green, "1.3", items.First(), ""));
            }
            OnReCalculated?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Only raises OnDeleted; removing the order is left to subscribers.
        /// </summary>
        public void Delete()
        {
            OnDeleted?.Invoke(this, EventArgs.Empty);
        }

        public string SummaryText(int number = 0)
        {
            // A zero or negative number produces no suffix, so the label reads just "침사지".
            string num = number > 0 ? number.ToString() : string.Empty;

            // A cleared capacity prints as empty. The number suffix is omitted for zero or
            // negative numbers. 말뚝기초 is written back with the same "있음"/"없음" words the constructor
            // reads.
            return string.Format("※ 침사지{0}: Q={1:N0}㎥/일, 토사({2}%)풍화암({3}%)연암({4}%), {5}, 말뚝기초({6}), {7}, 할증:{8}", num, 시설용량, 토사, 풍화암, 연암, 가시설, 말뚝기초 ? "있음" : "없음", 방수종류, 할증);
        }

        /// <summary>
        /// Raised only from setters, after the backing field has changed, so handlers read the new
        /// value.
        /// </summary>
        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
