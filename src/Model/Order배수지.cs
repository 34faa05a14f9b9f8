/*
 * Builds an amount breakdown from a few site inputs and exposes it as a flat list of colored print
 * rows. The constructor resolves its services through the service locator and applies stored
 * defaults. The properties raise change notifications, and changing either rock share recomputes
 * the remaining 토사 share. Calc rebuilds the rows: it asks the logic service for item lists, slices
 * the structure list by position into groups, chains percentage rows off running totals, and
 * back-fills the section and grand totals before raising OnReCalculated. SummaryText renders the
 * inputs as one line.
 */
using CommonServiceLocator;
using ObbeLia.Service;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ObbeLia.Model
{
    /// <summary>
    /// Input setters raise PropertyChanged only when the value differs, and none of them calls
    /// Calc, so rows are stale until Calc is run again after an input changes.
    /// </summary>
    public class Order배수지 : IOrder, System.ComponentModel.INotifyPropertyChanged
    {
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        private IDbService dbService;
        private readonly IQtyDbService qtyService;
        private readonly IRateDbService rateService;
        private readonly ILogicService logicService;
        private readonly IDefaultDbService defaultService;

        private double? _시설용량;        
        public double? 시설용량
        {
            get { return _시설용량; }
            set
            {
                if (_시설용량 == value) return;
                _시설용량 = value;
                OnPropertyChanged(nameof(시설용량));
            }
        }
        private double? _토사;
        public double? 토사
        {
            get { return _토사; }
            set
            {
                if (_토사 == value) return;
                _토사 = value;
                OnPropertyChanged(nameof(토사));
            }
        }
        private double? _풍화암;
        public double? 풍화암
        {
            get { return _풍화암; }
            set
            {
                if (_풍화암 == value) return;
                _풍화암 = value;
                Calc토사();
                // 토사 is raised here even when Calc토사 left its value unchanged, in which case its
                // own setter raised nothing.
                OnPropertyChanged(nameof(토사));
                OnPropertyChanged(nameof(풍화암));
            }
        }
        private double? _연암;
        public double? 연암
        {
            get { return _연암; }
            set
            {
                if (_연암 == value) return;
                _연암 = value;
                Calc토사();
                OnPropertyChanged(nameof(토사));
                OnPropertyChanged(nameof(연암));
            }
        }

        /// <summary>
        /// Uses nullable arithmetic, so 토사 becomes null if either share is null, and the result is
        /// not clamped: 풍화암 20 and 연암 10 give 70, while 60 and 50 give -10. Assigning through the
        /// property lets its setter raise the notification when the value changes.
        /// </summary>
        private void Calc토사()
        {
            var total = 100 - 풍화암;
            토사 = total - 연암;
        }

        private string _가시설;        
        public string 가시설
        {
            get { return _가시설; }
            set
            {
                if (_가시설 == value) return;
                _가시설 = value;
                OnPropertyChanged(nameof(가시설));
            }
        }
        private bool _말뚝기초;
        public bool 말뚝기초
        {
            get { return _말뚝기초; }
            set
            {
                if (_말뚝기초 == value) return;
                _말뚝기초 = value;
                OnPropertyChanged(nameof(말뚝기초));
            }
        }
        private string _방수종류;
        public string 방수종류
        {
            get { return _방수종류; }
            set
            {
                if (_방수종류 == value) return;
                _방수종류 = value;
                OnPropertyChanged(nameof(방수종류));
            }
        }
        private string _할증;                
        public string 할증
        {
            get { return _할증; }
            set
            {
                if (_할증 == value) return;
                _할증 = value;
                OnPropertyChanged(nameof(할증));
            }
        }
        private string _title;
        public string Title
        {
            get { return _title; }
            set
            {
                if (_title == value) return;
                _title = value;
                OnPropertyChanged(nameof(Title));
            }
        }
        /// <summary>
        /// Used as the label of the grand-total row that Calc adds first.
        /// </summary>
        private string _viewName = "배수지";

        /// <summary>
        /// ServiceLocator.Current must already be set up to resolve all five services, or
        /// construction throws. The lists are created before the defaults are applied.
        /// </summary>
        public Order배수지()
        {
            dbService = ServiceLocator.Current.GetInstance<IDbService>();
            this.qtyService = ServiceLocator.Current.GetInstance<IQtyDbService>();
            this.rateService = ServiceLocator.Current.GetInstance<IRateDbService>();
            this.logicService = ServiceLocator.Current.GetInstance<ILogicService>();
            this.defaultService = ServiceLocator.Current.GetInstance<IDefaultDbService>();

            items = new List<OrderItem>();
            printItems = new List<PrintItem>();

            var default배수지 = defaultService.배수지_기본값;
            시설용량 = default배수지.시설용량;
            // 풍화암 is assigned while 연암 is still null, so 토사 stays null until the next line's
            // assignment recomputes it.
            풍화암 = default배수지.풍화암;
            연암 = default배수지.연암;
            가시설 = default배수지.가시설;
            말뚝기초 = default배수지.말뚝기초;
            할증 = default배수지.할증;
            방수종류 = default배수지.방수종류;
            부지정지토공 = default배수지.부지정지토공;
        }

        /// <summary>
        /// Raised at the end of every Calc call, including when capacity is missing and the row
        /// lists are left empty.
        /// </summary>
        public event EventHandler OnReCalculated;
        /// <summary>
        /// Delete only raises this event; any removal is up to subscribers.
        /// </summary>
        public event EventHandler OnDeleted;

        /// <summary>
        /// The same list instance is cleared and refilled by each Calc call, so a reference taken
        /// from PrintItems sees the new rows.
        /// </summary>
        List<PrintItem> printItems;
        public List<PrintItem> PrintItems => printItems;

        List<OrderItem> items;
        public List<OrderItem> Items => items;

        public string ViewName
        {
            get { return _viewName; }
            set
            {
                if (_viewName == value) return;
                _viewName = value;
                OnPropertyChanged(nameof(ViewName));
            }
        }
        private string _부지정지토공;

        public string 부지정지토공
        {
            get { return _부지정지토공; }
            set
            {
                if (_부지정지토공 == value) return;
                _부지정지토공 = value;
                OnPropertyChanged(nameof(부지정지토공));
            }
        }

        public void Calc()
        {
            items.Clear();
            printItems.Clear();

            // A cleared rock share counts as 0 %; it runs before the capacity check.
            logicService.배수지.토공비율(풍화암 ?? 0, 연암 ?? 0, 방수종류);

            var 할증비율 = ObbeLia.Helper.RateConvert.LaborRate(할증);

            // A null or non-positive capacity skips the whole breakdown and leaves both lists
            // empty.
            if (시설용량.HasValue && 시설용량.Value > 0)
            {
                var 토공만 = logicService.배수지.토공(시설용량.Value, 할증비율);
                var 구조물토공 = logicService.배수지.구조물토공(시설용량.Value, 가시설, 할증비율);
                var 구조물만 = logicService.배수지.구조물공(시설용량.Value, 말뚝기초, 할증비율);

                // Its amount here is provisional and is overwritten at the end with the sum of
                // sections 1. to 5.; this row must stay first because printItems.First() is used
                // for that.
                printItems.Add(new PrintItem(PrintColors.Yellow, null, $"{ViewName} 계", $"V={시설용량.Value:N0}㎥", null, null, null, 구조물토공.Sum(n => n.Amount) + 구조물만.Sum(n => n.Amount), null));

                var by = 1;
                // Also provisional: this amount is replaced after the percentage rows exist, by
                // summing every row numbered 1.N.
                printItems.Add(new PrintItem(PrintColors.Blue, $"1.", $"토목공사", null, null, null, null, 토공만.Sum(n => n.Amount) + 구조물토공.Sum(n => n.Amount) + 구조물만.Sum(n => n.Amount), null));

                // Only the exact string "있음" adds this subsection. It takes 1.1 and bumps by to 2,
                // so the next subsection becomes 1.2; otherwise that one is 1.1.
                if (부지정지토공 == "있음")
                {
                    printItems.Add(new PrintItem(PrintColors.Green, $"1.{by++}", "부지정지토공", null, 토공만.Sum(n => n.RealQty), "㎥", null, 토공만.Sum(n => n.Amount), null));
                    foreach (var item in 토공만)
                    {
                        printItems.Add(new PrintItem(PrintColors.White, item, ""));
                    }
                }

                printItems.Add(new PrintItem(PrintColors.Green, $"1.{by}", "배수지", null, null, null, null, 구조물토공.Sum(n => n.Amount) + 구조물만.Sum(n => n.Amount), null));

                // The quantity leaves out the four listed item codes, while the amount still
                // includes every item.
                printItems.Add(new PrintItem(PrintColors.Orange, $"1.{by}.1", "토공", null, 구조물토공.Where(n => n.Item.Code != "X100A060300-4N" && n.Item.Code != "X100A060300-5N" && n.Item.Code != "X100A060300-6N" && n.Item.Code != "X100A060300-7N").Sum(n => n.RealQty), "㎥", null, 구조물토공.Sum(n => n.Amount), null));
                foreach (var item in 구조물토공)
                {
                    printItems.Add(new PrintItem(PrintColors.White, item, ""));
                }

                // take counts items of 구조물만 consumed by position. It ends at 16, or 18 with 말뚝기초,
                // and is then reused as a loop bound.
                var take = 0;
                {
                    // The amount excludes the two items named 구체배관공 and 기타공, which get their own
                    // rows 1.x.3 and 1.x.4 below.
                    printItems.Add(new PrintItem(PrintColors.Orange, $"1.{by}.2", "구조물공", null, null, null, null, 구조물만.Where(n => n.Name != "구체배관공" && n.Name != "기타공").Sum(n => n.Amount), null));

                    var num = 1;

                    {
                        // 구조물만 is split purely by position, so its order must match these group
                        // sizes: 4 for 콘크리트, then 1, 2, 1, 3, 2, then 2 more when 말뚝기초 is set,
                        // then 3. Each group row shows total amount divided by total quantity as
                        // its unit price.
                        var filtered = 구조물만.Take(4);
                        take += 4;
                        printItems.Add(new PrintItem(PrintColors.Gray, $"1.{by}.2.{num++}", "콘크리트", "", filtered.Sum(n => n.RealQty), "㎥", filtered.Sum(n => n.Amount) / filtered.Sum(n => n.RealQty), filtered.Sum(n => n.Amount), ""));
                        foreach (var item in 구조물만.Take(4))
                        {
                            printItems.Add(new PrintItem(PrintColors.White, item, ""));
                        }
                        filtered = 구조물만.Skip(take).Take(1);
                        take += 1;
                        printItems.Add(new PrintItem(PrintColors.Gray, $"1.{by}.2.{num++}", "거푸집", "", filtered.Sum(n => n.RealQty), "㎡", filtered.Sum(n => n.Amount) / filtered.Sum(n => n.RealQty), filtered.Sum(n => n.Amount), ""));
                        foreach (var item in filtered)
                        {
                            printItems.Add(new PrintItem(PrintColors.White, item, ""));
                        }
                        filtered = 구조물만.Skip(take).Take(2);
                        take += 2;
                        printItems.Add(new PrintItem(PrintColors.Gray, $"1.{by}.2.{num++}", "비계", "", filtered.Sum(n => n.RealQty), "㎡", filtered.Sum(n => n.Amount) / filtered.Sum(n => n.RealQty), filtered.Sum(n => n.Amount), ""));
                        foreach (var item in filtered)
                        {
                            printItems.Add(new PrintItem(PrintColors.White, item, ""));
                        }
                        filtered = 구조물만.Skip(take).Take(1);
                        take += 1;
                        printItems.Add(new PrintItem(PrintColors.Gray, $"1.{by}.2.{num++}", "동바리", "", filtered.Sum(n => n.RealQty), "공㎥", filtered.Sum(n => n.Amount) / filtered.Sum(n => n.RealQty), filtered.Sum(n => n.Amount), ""));
                        foreach (var item in filtered)
                        {
                            printItems.Add(new PrintItem(PrintColors.White, item, ""));
                        }
                        filtered = 구조물만.Skip(take).Take(3);
                        take += 3;
                        printItems.Add(new PrintItem(PrintColors.Gray, $"1.{by}.2.{num++}", "방수방식", "", filtered.Sum(n => n.RealQty), "㎡", filtered.Sum(n => n.Amount) / filtered.Sum(n => n.RealQty), filtered.Sum(n => n.Amount), ""));
                        foreach (var item in filtered)
                        {
                            printItems.Add(new PrintItem(PrintColors.White, item, ""));
                        }
                        filtered = 구조물만.Skip(take).Take(2);
                        take += 2;
                        printItems.Add(new PrintItem(PrintColors.Gray, $"1.{by}.2.{num++}", "철근", "", filtered.Sum(n => n.RealQty), "ton", filtered.Sum(n => n.Amount) / filtered.Sum(n => n.RealQty), filtered.Sum(n => n.Amount), ""));
                        foreach (var item in filtered)
                        {
                            printItems.Add(new PrintItem(PrintColors.White, item, ""));
                        }

                        // The pile group takes 2 items ahead of STS물탱크, so STS물탱크 reads items
                        // 17–19 instead of 15–17 (1-based).
                        if (말뚝기초)
                        {
                            filtered = 구조물만.Skip(take).Take(2);
                            take += 2;
                            printItems.Add(new PrintItem(PrintColors.Gray, $"1.{by}.2.{num++}", "말뚝기초", "", filtered.Sum(n => n.RealQty), "본", filtered.Sum(n => n.Amount) / filtered.Sum(n => n.RealQty), filtered.Sum(n => n.Amount), ""));
                            foreach (var item in filtered)
                            {
                                printItems.Add(new PrintItem(PrintColors.White, item, ""));
                            }

                            filtered = 구조물만.Skip(take).Take(3);
                            take += 3;
                            printItems.Add(new PrintItem(PrintColors.Gray, $"1.{by}.2.{num++}", "STS물탱크", "", filtered.Sum(n => n.RealQty), "개소", filtered.Sum(n => n.Amount) / filtered.Sum(n => n.RealQty), filtered.Sum(n => n.Amount), ""));
                            foreach (var item in filtered)
                            {
                                printItems.Add(new PrintItem(PrintColors.White, item, ""));
                            }
                        }
                        else
                        {
                            filtered = 구조물만.Skip(take).Take(3);
                            take += 3;
                            printItems.Add(new PrintItem(PrintColors.Gray, $"1.{by}.2.{num++}", "STS물탱크", "", filtered.Sum(n => n.RealQty), "개소", filtered.Sum(n => n.Amount) / filtered.Sum(n => n.RealQty), filtered.Sum(n => n.Amount), ""));
                            foreach (var item in filtered)
                            {
                                printItems.Add(new PrintItem(PrintColors.White, item, ""));
                            }
                        }
                    }

                    {
                        // First() throws InvalidOperationException if no item named 구체배관공 exists;
                        // the same holds for 기타공 below.
                        var filtered = 구조물만.Where(n => n.Name == "구체배관공").Take(1);
                        printItems.Add(new PrintItem(PrintColors.Orange, $"1.{by}.3", filtered.First(), ""));
                    }

                    {
                        var filtered = 구조물만.Where(n => n.Name == "기타공").Take(1);
                        printItems.Add(new PrintItem(PrintColors.Orange, $"1.{by}.4", filtered.First(), ""));
                    }
                }

                by++;

                // Sums only the direct children of section 1 that exist so far (numbers exactly
                // 1.N, not 1.N.M). take is at least 16 while the highest N is at most 2, so the
                // bound covers them. For example, with 부지정지토공 the rows 1.1 and 1.2 are summed.
                var total = 0d;
                for (int i = 1; i < take; i++)
                {
                    var item = printItems.Where(n => n.Num == $"1.{i}").FirstOrDefault();
                    if (item != null)
                        total += item.Amount.Value;
                }

                // Each percentage row's base includes the rows before it, and the rate goes in the
                // quantity column with the base as the unit price. With a base of 1000 and rates
                // 3, 5 and 2: 구내배관공 is 30, 부대공 is 5% of 1030 = 51.5, and 조경공사 is 2% of 1081.5 =
                // 21.63.
                var 구내배관공 = new PrintItem(PrintColors.Green, $"1.{by++}", "구내배관공", "", rateService.배수지.구내배관공, "%", total, total * rateService.배수지.구내배관공 / 100, "");
                take++;
                total += 구내배관공.Amount.Value;
                var 부대공 = new PrintItem(PrintColors.Green, $"1.{by++}", "부대공", "", rateService.배수지.부대공, "%", total, total * rateService.배수지.부대공 / 100, "");
                take++;
                total += 부대공.Amount.Value;
                var 조경공사 = new PrintItem(PrintColors.Green, $"1.{by++}", "조경공사", "", rateService.배수지.조경공사, "%", total, total * rateService.배수지.조경공사 / 100, "");
                take++;
                printItems.Add(구내배관공);
                printItems.Add(부대공);
                printItems.Add(조경공사);

                // Recomputes section 1 as the sum of all its 1.N rows, now including the three
                // percentage rows. i starts at 0, but no row is numbered 1.0, so that step adds
                // nothing.
                var findFirst = printItems.Where(n => n.Num == "1.").FirstOrDefault();
                if (findFirst != null)
                {
                    var total1 = 0d;
                    for (int i = 0; i < take; i++)
                    {
                        var item = printItems.Where(n => n.Num == $"1.{i}").FirstOrDefault();
                        if (item != null)
                            total1 += item.Amount.Value;
                    }
                    findFirst.Amount = total1;
                }

                // Sections 2, 3 and 5 follow one pattern: the header sums its own list, and each
                // item becomes a green child row numbered N.1, N.2 and so on.
                var 건축공사 = logicService.배수지.건축(시설용량.Value);
                var add = 0;
                printItems.Add(new PrintItem(PrintColors.Blue, $"2.", $"건축공사", "", null, "㎡", null, 건축공사.Sum(n => n.Amount), ""));
                foreach (var item in 건축공사)
                {
                    printItems.Add(new PrintItem(PrintColors.Green, $"2.{++add}", item, ""));
                }

                var 기계공사 = logicService.배수지.기계(시설용량.Value);
                add = 0;
                printItems.Add(new PrintItem(PrintColors.Blue, $"3.", $"기계공사", "", null, "", null, 기계공사.Sum(n => n.Amount), ""));
                foreach (var item in 기계공사)
                {
                    printItems.Add(new PrintItem(PrintColors.Green, $"3.{++add}", item, ""));
                }

                // This must come after section 1 is recomputed, because the 전기공사 amount is a
                // percentage of that final total.
                var findrst = printItems.Where(n => n.Num == "1.").FirstOrDefault();
                if (findrst != null)
                {
                    printItems.Add(new PrintItem(PrintColors.Blue, $"4.", $"전기공사", "", null, "", null, findrst.Amount * rateService.배수지.전기공사 / 100, ""));
                    printItems.Add(new PrintItem(PrintColors.Green, $"4.1", $"배수지 전기공사", "", rateService.배수지.전기공사, "%", findrst.Amount, findrst.Amount * rateService.배수지.전기공사 / 100, ""));
                }

                var 계측제어공사 = logicService.배수지.계측(시설용량.Value);
                add = 0;
                printItems.Add(new PrintItem(PrintColors.Blue, $"5.", $"계측제어공사", "", null, "", null, 계측제어공사.Sum(n => n.Amount), ""));
                foreach (var item in 계측제어공사)
                {
                    printItems.Add(new PrintItem(PrintColors.Green, $"5.{++add}", item, ""));
                }

                // Grand total over the five section headers; LINQ's Sum over nullable amounts
                // skips nulls.
                printItems.First().Amount = printItems.Where(n => n.Num == "1." || n.Num == "2." || n.Num == "3." || n.Num == "4." || n.Num == "5.").Sum(n => n.Amount);
            }

            OnReCalculated?.Invoke(this, EventArgs.Empty);
        }

        public void Delete()
        {
            OnDeleted?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// A number above 0 is appended to the label, so SummaryText(2) starts with "※ 배수지2:",
        /// while 0 or less adds nothing. A null rock or 토사 share prints as empty parentheses, and
        /// 말뚝기초 is rendered as 있음 or 없음.
        /// </summary>
        public string SummaryText(int number = 0)
        {
            var str = number > 0 ? number.ToString() : string.Empty;
            // A cleared capacity prints as empty.
            return $"※ 배수지{str}: Q={시설용량:N0}㎥/일, 토사({토사}%)풍화암({풍화암}%)연암({연암}%)," +
                $" 부지정지토공({부지정지토공})" +
                $", 가시설({가시설})" +
                $", 말뚝기초({(말뚝기초 ? "있음" : "없음")})" +
                $", {방수종류}" +
                $", 할증({할증})";
        }

        /// <summary>
        /// Called by every input setter after its backing field is updated, so handlers reading the
        /// property see the new value.
        /// </summary>
        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }
    }
}
