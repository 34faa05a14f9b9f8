/*
 * Builds the priced work statement for pipeline (관로) construction from sub-orders of twelve kinds,
 * each kind kept in its own observable collection. AddOrderCommand creates a sub-order, hooks its
 * OnDeleted and OnCalc events to this object and adds it to its collection. After either event
 * from a sub-order, every title is renumbered through Rename and the printable rows are rebuilt
 * through Calc. Calc walks the collections in a fixed order, skips sub-orders with missing input,
 * asks the logic service for cost rows and appends a header row plus detail rows to PrintItems.
 * SummaryText applies the same completeness checks to produce one text line per sub-order.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using CommonServiceLocator;
using GalaSoft.MvvmLight.CommandWpf;
using ObbeLia.Helper;
using ObbeLia.Service;

/// <summary>
///     관로 단가표의 공사들은 Order들로 구성된다.
///     Order의 계산된 공사내역서는 PrintItems 안에 저장된다.
///     Order는 계산 결과 요약
/// </summary>
namespace ObbeLia.Model
{
    /// <summary>
    /// Parent of the pipeline sub-orders. It owns the twelve collections and listens to every
    /// sub-order it created, so a change in any sub-order flows back up as a full renumber and
    /// recalculation. Calc ends by raising OnReCalculated, and Delete raises OnDeleted so that
    /// whatever holds this object can react.
    /// </summary>
    public class Order관로 : IOrder, INotifyPropertyChanged
    {
        private readonly IDbService dbService;

        private readonly IDefaultDbService defaultService;
        /// <summary>
        /// Supplies the per-section cost routines through its 관로 member. Every section of Calc gets
        /// its detail rows from one of those routines, so the row counts and the order of rows that
        /// Calc relies on are decided there.
        /// </summary>
        private readonly ILogicService logicService;

        /// <summary>
        ///     괄호안에 들어가는 제목들
        /// </summary>
        private string bld = "관로";

        private readonly IQtyDbService qtyService;
        private readonly IRateDbService rateService;

        /// <summary>
        ///     계산서 출력 모듈
        /// </summary>
        private readonly List<PrintItem> printItems;

        /// <summary>
        ///     이 공종의 실제 계산서
        /// </summary>
        private readonly List<OrderItem> items;

        /// <summary>
        /// Resolves its services through ServiceLocator.Current, so the locator must be configured
        /// before any instance is created. All twelve collections start out empty, which lets Calc,
        /// Rename and SummaryText iterate them without null checks.
        /// </summary>
        public Order관로()
        {
            dbService = ServiceLocator.Current.GetInstance<IDbService>();
            qtyService = ServiceLocator.Current.GetInstance<IQtyDbService>();
            rateService = ServiceLocator.Current.GetInstance<IRateDbService>();
            logicService = ServiceLocator.Current.GetInstance<ILogicService>();
            defaultService = ServiceLocator.Current.GetInstance<IDefaultDbService>();
            items = new List<OrderItem>();
            printItems = new List<PrintItem>();
            // The collections are assigned through their public setters, so each assignment also
            // raises PropertyChanged. No handler can be attached yet at this point, so nothing
            // observes these notifications.
            신설관로 = new ObservableCollection<Order신설관로>();
            하천횡단구간 = new ObservableCollection<Order하천횡단구간>();
            직관보호공 = new ObservableCollection<Order직관보호공>();
            부단수천공차단 = new ObservableCollection<Order부단수천공차단>();
            교량관매달기 = new ObservableCollection<Order교량관매달기>();
            추진공사 = new ObservableCollection<Order추진공사>();
            BOX추진공사 = new ObservableCollection<OrderBOX추진공사>();
            해저관로 = new ObservableCollection<Order해저관로>();
            터널 = new ObservableCollection<Order터널>();
            전기방식 = new ObservableCollection<Order전기방식>();
            관세척 = new ObservableCollection<Order관세척>();
            관갱생 = new ObservableCollection<Order관갱생>();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Command that adds one sub-order of the kind named by its string parameter. A name that
        /// matches none of the branches adds nothing and raises nothing.
        /// </summary>
        public RelayCommand<string> AddOrderCommand
        {
            get
            {
                // A new RelayCommand is built on every read of the property. This is why the
                // collection setters also raise PropertyChanged for AddOrderCommand: bindings then
                // re-read the property and receive a fresh command.
                return new RelayCommand<string>(name =>
                {
                    // The parameter must match exactly, spaces and the middle dot included. For
                    // example, "직관보호공 구간" and "부단수 천공·차단" are the accepted forms, and "관로" creates
                    // a 신설관로 sub-order.
                    if (name == "관로")
                    {
                        var newOrder = new Order신설관로();
                        // The handlers are attached before the sub-order is added and calculated,
                        // so nothing the sub-order raises during its first Calc is missed. Every
                        // branch below repeats this same attach, add, calculate sequence for its
                        // own type.
                        newOrder.OnDeleted += Order_OnDeleted;
                        newOrder.OnCalc += Order_OnCalc;
                        신설관로.Add(newOrder);
                        // The sub-order calculates right after it is added. Its Title is only set
                        // once Rename runs, and Rename runs from the OnCalc or OnDeleted handlers.
                        newOrder.Calc();
                    }
                    else if (name == "하천횡단구간")
                    {
                        var newOrder = new Order하천횡단구간();
                        newOrder.OnDeleted += Order_OnDeleted;
                        newOrder.OnCalc += Order_OnCalc;
                        하천횡단구간.Add(newOrder);
                        newOrder.Calc();
                    }
                    else if (name == "직관보호공 구간")
                    {
                        var newOrder = new Order직관보호공();
                        newOrder.OnDeleted += Order_OnDeleted;
                        newOrder.OnCalc += Order_OnCalc;
                        직관보호공.Add(newOrder);
                        newOrder.Calc();
                    }
                    else if (name == "부단수 천공·차단")
                    {
                        var newOrder = new Order부단수천공차단();
                        newOrder.OnDeleted += Order_OnDeleted;
                        newOrder.OnCalc += Order_OnCalc;
                        부단수천공차단.Add(newOrder);
                        newOrder.Calc();
                    }
                    else if (name == "교량관매달기")
                    {
                        var newOrder = new Order교량관매달기();
                        newOrder.OnDeleted += Order_OnDeleted;
                        newOrder.OnCalc += Order_OnCalc;
                        교량관매달기.Add(newOrder);
                        newOrder.Calc();
                    }
                    else if (name == "추진공사")
                    {
                        var newOrder = new Order추진공사();
                        newOrder.OnDeleted += Order_OnDeleted;
                        newOrder.OnCalc += Order_OnCalc;
                        추진공사.Add(newOrder);
                        newOrder.Calc();
                    }
                    else if (name == "BOX추진공사")
                    {
                        var newOrder = new OrderBOX추진공사();
                        newOrder.OnDeleted += Order_OnDeleted;
                        newOrder.OnCalc += Order_OnCalc;
                        BOX추진공사.Add(newOrder);
                        newOrder.Calc();
                    }
                    else if (name == "해저관로")
                    {
                        var newOrder = new Order해저관로();
                        newOrder.OnDeleted += Order_OnDeleted;
                        newOrder.OnCalc += Order_OnCalc;
                        해저관로.Add(newOrder);
                        newOrder.Calc();
                    }
                    else if (name == "터널")
                    {
                        var newOrder = new Order터널();
                        newOrder.OnDeleted += Order_OnDeleted;
                        newOrder.OnCalc += Order_OnCalc;
                        터널.Add(newOrder);
                        newOrder.Calc();
                    }
                    else if (name == "전기방식")
                    {
                        var newOrder = new Order전기방식();
                        newOrder.OnDeleted += Order_OnDeleted;
                        newOrder.OnCalc += Order_OnCalc;
                        전기방식.Add(newOrder);
                        newOrder.Calc();
                    }
                    else if (name == "관세척")
                    {
                        var newOrder = new Order관세척();
                        newOrder.OnDeleted += Order_OnDeleted;
                        newOrder.OnCalc += Order_OnCalc;
                        관세척.Add(newOrder);
                        newOrder.Calc();
                    }
                    else if (name == "관갱생")
                    {
                        var newOrder = new Order관갱생();
                        newOrder.OnDeleted += Order_OnDeleted;
                        newOrder.OnCalc += Order_OnCalc;
                        관갱생.Add(newOrder);
                        newOrder.Calc();
                    }
                });
            }
        }

        /// <summary>
        /// Removes the sub-order that raised the event from the collection that matches its runtime
        /// type. It then renumbers the remaining sub-orders and rebuilds the printed statement.
        /// </summary>
        private void Order_OnDeleted(object sender, EventArgs e)
        {
            // Each sub-order type belongs to exactly one collection, so at most one branch runs. A
            // sender of any other type removes nothing, but the renumber and the recalculation
            // below still run.
            if (sender is Order신설관로)
            {
                var order = (Order신설관로)sender;
                // Both handlers are detached before removal. The removed sub-order can then no
                // longer trigger Rename or Calc here, and its events stop holding a reference to
                // this parent.
                order.OnDeleted -= Order_OnDeleted;
                order.OnCalc -= Order_OnCalc;
                신설관로.Remove(order);
            }
            else if (sender is Order하천횡단구간)
            {
                var order = (Order하천횡단구간)sender;
                order.OnDeleted -= Order_OnDeleted;
                order.OnCalc -= Order_OnCalc;
                하천횡단구간.Remove(order);
            }
            else if (sender is Order직관보호공)
            {
                var order = (Order직관보호공)sender;
                order.OnDeleted -= Order_OnDeleted;
                order.OnCalc -= Order_OnCalc;
                직관보호공.Remove(order);
            }
            else if (sender is Order부단수천공차단)
            {
                var order = (Order부단수천공차단)sender;
                order.OnDeleted -= Order_OnDeleted;
                order.OnCalc -= Order_OnCalc;
                부단수천공차단.Remove(order);
            }
            else if (sender is Order교량관매달기)
            {
                var order = (Order교량관매달기)sender;
                order.OnDeleted -= Order_OnDeleted;
                order.OnCalc -= Order_OnCalc;
                교량관매달기.Remove(order);
            }
            else if (sender is Order추진공사)
            {
                var order = (Order추진공사)sender;
                order.OnDeleted -= Order_OnDeleted;
                order.OnCalc -= Order_OnCalc;
                추진공사.Remove(order);
            }
            else if (sender is OrderBOX추진공사)
            {
                var order = (OrderBOX추진공사)sender;
                order.OnDeleted -= Order_OnDeleted;
                order.OnCalc -= Order_OnCalc;
                BOX추진공사.Remove(order);
            }
            else if (sender is Order해저관로)
            {
                var order = (Order해저관로)sender;
                order.OnDeleted -= Order_OnDeleted;
                order.OnCalc -= Order_OnCalc;
                해저관로.Remove(order);
            }
            else if (sender is Order터널)
            {
                var order = (Order터널)sender;
                order.OnDeleted -= Order_OnDeleted;
                order.OnCalc -= Order_OnCalc;
                터널.Remove(order);
            }
            else if (sender is Order전기방식)
            {
                var order = (Order전기방식)sender;
                order.OnDeleted -= Order_OnDeleted;
                order.OnCalc -= Order_OnCalc;
                전기방식.Remove(order);
            }
            else if (sender is Order관세척)
            {
                var order = (Order관세척)sender;
                order.OnDeleted -= Order_OnDeleted;
                order.OnCalc -= Order_OnCalc;
                관세척.Remove(order);
            }
            else if (sender is Order관갱생)
            {
                var order = (Order관갱생)sender;
                order.OnDeleted -= Order_OnDeleted;
                order.OnCalc -= Order_OnCalc;
                관갱생.Remove(order);
            }

            // Rename must come before Calc because Calc copies each sub-order's Title into its
            // header row. Reversing the two calls would print titles that still contain the gap
            // left by the removed item.
            Rename();

            Calc();
        }

        /// <summary>
        /// Any recalculation in a sub-order triggers a renumber followed by a full rebuild of this
        /// parent. The full rebuild keeps the totals and row order consistent across all sections.
        /// </summary>
        private void Order_OnCalc(object sender, EventArgs e)
        {
            Rename();

            Calc();
        }

        /// <summary>
        /// Numbers the titles of all sub-orders. 신설관로 items become 1.1, 1.2 and so on. Every other
        /// kind shares a single running counter under heading 2, in the order of the loops below.
        /// </summary>
        private void Rename()
        {
            // order1 is the heading number and order2 is the running sub-number within that
            // heading.
            var order1 = 1;
            var order2 = 1;
            foreach (var order in 신설관로)
            {
                order.Title = $"{order1}.{order2++} 신설관로";
            }

            // order1 is still 1 here, so this always switches to heading 2. For example, with two
            // 신설관로 items the titles become "1.1 신설관로" and "1.2 신설관로", and the remaining sections
            // continue under "2.".
            if (order1 == 1)
            {
                order1 = 2;
            }

            // order2 is reset once and not per section, so numbering runs on across the kinds. For
            // example, one 하천횡단구간 and two 추진공사 give "2.1 하천횡단 구간", "2.2 추진공사" and "2.3 추진공사".
            order2 = 1;
            // Overwrites the heading for the other-works group, replacing the default value the
            // field starts with.
            Title기타공사 = $"{order1}. 기타 공사비";
            foreach (var order in 하천횡단구간)
            {
                order.Title = $"{order1}.{order2++} 하천횡단 구간";
            }

            foreach (var order in 직관보호공)
            {
                order.Title = $"{order1}.{order2++} 직관보호공 구간";
            }

            foreach (var order in 부단수천공차단)
            {
                order.Title = $"{order1}.{order2++} 부단수 천공·차단";
            }

            foreach (var order in 교량관매달기)
            {
                order.Title = $"{order1}.{order2++} 교량관매달기";
            }

            foreach (var order in 추진공사)
            {
                order.Title = $"{order1}.{order2++} 추진공사";
            }

            foreach (var order in BOX추진공사)
            {
                order.Title = $"{order1}.{order2++} BOX추진공사";
            }

            foreach (var order in 해저관로)
            {
                order.Title = $"{order1}.{order2++} 해저관로";
            }

            foreach (var order in 터널)
            {
                order.Title = $"{order1}.{order2++} 터널";
            }

            foreach (var order in 전기방식)
            {
                order.Title = $"{order1}.{order2++} 전기방식";
            }

            foreach (var order in 관세척)
            {
                order.Title = $"{order1}.{order2++} 관세척";
            }

            foreach (var order in 관갱생)
            {
                order.Title = $"{order1}.{order2++} 관갱생";
            }
        }

        /// <summary>
        /// OnReCalculated fires at the end of every Calc. OnDeleted fires only from Delete.
        /// </summary>
        public event EventHandler OnReCalculated;
        public event EventHandler OnDeleted;

        /// <summary>
        ///     계산된 기준치에 따른 공사 항목
        /// </summary>
        public List<PrintItem> PrintItems => printItems;

        /// <summary>
        ///     합산할 ModelType들
        /// </summary>
        public List<OrderItem> Items => items;

        /// <summary>
        ///     이 공종의 이름
        /// </summary>
        public string ViewName
        {
            get => bld;
            set
            {
                // string.Equals compares ordinally and accepts nulls. Setting the same text again
                // therefore raises no change notification.
                if (string.Equals(bld, value))
                {
                    return;
                }

                bld = value;
                OnPropertyChanged(nameof(ViewName));
            }
        }

        /// <summary>
        /// Rebuilds PrintItems from scratch. Sections are processed in a fixed order, and the
        /// output order follows each collection's order. Within a section, every complete sub-order
        /// produces one Sky header row carrying its Title, a label, a specification string and a
        /// total. The detail rows follow as White rows. A sub-order with missing or non-positive
        /// key input is skipped without any row.
        /// </summary>
        public void Calc()
        {
            // Both lists are cleared first, so repeated calls replace the earlier output instead
            // of appending to it.
            items.Clear();
            printItems.Clear();

            foreach (var order in 신설관로)
            {
                // Converts the sub-order's surcharge setting into the labor factor that is handed
                // to the cost routine.
                var labor = RateConvert.LaborRate(order.할증);

                // A 신설관로 needs all four text fields and a positive length; otherwise it is
                // skipped. SummaryText uses the same test, so the summary lists exactly the
                // sub-orders that are priced here.
                if (string.IsNullOrEmpty(order.관종) || string.IsNullOrEmpty(order.관경) || string.IsNullOrEmpty(order.포장조건) || string.IsNullOrEmpty(order.터파기조건))
                    continue;
                if (!order.관연장.HasValue || order.관연장.Value <= 0)
                    continue;

                // Maps the excavation choice to the label the logic service expects. "제형터파기"
                // becomes "일반터파기", and anything else becomes "가시설터파기(" followed by 가시설 and ")".
                // For example, 가시설 "A" gives "가시설터파기(A)".
                string 터파기조건 = string.Empty;
                if (order.터파기조건 == "제형터파기")
                {
                    터파기조건 = "일반터파기";
                }
                else
                {
                    터파기조건 = $"가시설터파기({order.가시설})";
                }

                // 암 is read with .Value and no HasValue test, so it has to be set on any sub-order
                // that passes the checks above.
                var order신설관로 =
                    logicService.관로.신설관로(order.관종, order.관경, order.포장조건, 터파기조건, order.관연장.Value, order.암.Value, labor);

                // The header's amount is the sum of the detail rows. The specification joins pipe
                // type, diameter, paving and excavation with commas.
                printItems.Add(new PrintItem(PrintColors.Sky, order.Title, "신설관로 계",
                    $"{order.관종},{order.관경:N0},{order.포장조건},{터파기조건}", null, string.Empty, null, order신설관로.Sum(n => n.Amount)));

                // Each row from the logic service becomes one White detail row, in the order the
                // service returned them.
                foreach (var item in order신설관로)
                {
                    printItems.Add(new PrintItem(PrintColors.White, item));
                }
            }

            // Same pattern as above: a non-empty diameter and a positive length are required, and
            // the header total is the sum of the returned rows.
            foreach (var order in 하천횡단구간)
            {
                if (string.IsNullOrEmpty(order.관경))
                    continue;
                if (!order.관연장.HasValue || order.관연장.Value <= 0)
                    continue;

                var labor = RateConvert.LaborRate(order.할증);
                var orders = logicService.관로.하천횡단구간(order.관경, order.관연장.Value, labor);
                printItems.Add(new PrintItem(PrintColors.Sky, order.Title, "하천횡단구간 계",
                    $"{order.관경:N0}", null, string.Empty, null, orders.Sum(n => n.Amount)));

                foreach (var item in orders)
                {
                    printItems.Add(new PrintItem(PrintColors.White, item));
                }
            }

            foreach (var order in 직관보호공)
            {
                if (string.IsNullOrEmpty(order.관경))
                    continue;
                if (!order.관연장.HasValue || order.관연장.Value <= 0)
                    continue;

                var labor = RateConvert.LaborRate(order.할증);
                var orders = logicService.관로.직관보호공구간(order.관경, order.관연장.Value, labor);
                printItems.Add(new PrintItem(PrintColors.Sky, order.Title, "직관보호공 계",
                    $"{order.관경:N0}", null, string.Empty, null, orders.Sum(n => n.Amount)));

                foreach (var item in orders)
                {
                    printItems.Add(new PrintItem(PrintColors.White, item));
                }
            }

            // Requires a work type, a diameter and a positive count of locations. The temporary
            // bypass pipe fields are optional.
            foreach (var order in 부단수천공차단)
            {
                var labor = RateConvert.LaborRate(order.할증);

                if (string.IsNullOrEmpty(order.공종) || string.IsNullOrEmpty(order.관경))
                    continue;
                if (!order.개소수.HasValue || order.개소수.Value <= 0)
                    continue;

                // A missing bypass length is passed as 0, so the routine always receives a number
                // for it.
                var orders = logicService.관로.부단수천공차단(order.공종, order.관경, order.개소수.Value, order.가배관_관경, order.가배관_연장 ?? 0, labor);

                // Chooses the header label from the prefix of the work type. A work type that
                // starts with none of the three prefixes leaves the label empty, but the rows are
                // still printed.
                var heel = string.Empty;
                if (order.공종.StartsWith("부단수양단차단"))
                {
                    heel = "부단수 양단차단 계";
                }
                else if (order.공종.StartsWith("부단수천공차단"))
                {
                    heel = "부단수 천공차단 계";
                }
                else if (order.공종.StartsWith("부단수분기"))
                {
                    heel = "부단수분기 계";
                }

                printItems.Add(new PrintItem(PrintColors.Sky, order.Title, heel, $"{order.공종}, {order.관경}",
                    null, string.Empty, null, orders.Sum(n => n.Amount)));

                foreach (var item in orders)
                {
                    printItems.Add(new PrintItem(PrintColors.White, item));
                }
            }

            // Bridge-hanging section: needs a diameter and a positive length. The header
            // specification is the diameter text.
            foreach (var order in 교량관매달기)
            {
                var labor = RateConvert.LaborRate(order.할증);

                if (string.IsNullOrEmpty(order.관경))
                    continue;
                if (!order.관연장.HasValue || order.관연장.Value <= 0)
                    continue;

                var orders = logicService.관로.교량관매달기(order.관경, order.관연장.Value, labor);
                printItems.Add(new PrintItem(PrintColors.Sky, order.Title, "교량관매달기 계", $"{order.관경}",
                    null, string.Empty, null, orders.Sum(n => n.Amount)));

                foreach (var item in orders)
                {
                    printItems.Add(new PrintItem(PrintColors.White, item));
                }
            }

            // Jacking works have two layouts, chosen by 공종. For any 공종 other than "인력식추진" or
            // "기계식추진", the rows are fetched but nothing is added to PrintItems.
            foreach (var order in 추진공사)
            {
                var labor = RateConvert.LaborRate(order.할증);

                if (string.IsNullOrEmpty(order.공종) || string.IsNullOrEmpty(order.관경_본관))
                    continue;
                if (!order.연장.HasValue || order.연장.Value <= 0)
                    continue;

                // Every jacking parameter is passed to the routine. Only 공종, 관경_본관 and 연장 are
                // validated beforehand.
                var orders = logicService.관로.추진공사(order.공종, order.관경_본관, order.관경_추진외관, order.추진범위, order.연장.Value,
                    order.지반조건, order.추진기지_가시설, order.도달기지_가시설, labor);
                // Manual jacking regroups the flat result rows into six numbered lines. Rows 0 and
                // 1 print directly as 1 and 2. Rows 2 to 6 make up 관부설공 (3). A computed 부대공 line
                // follows (4). Rows 7 and 8 make up 구조물공 (5), and rows 9 and 10 make up 추진기지 및
                // 도달기지 (6).
                if (order.공종 == "인력식추진")
                {
                    // The header starts with the plain sum of all rows. That total is replaced at
                    // the end, once the 부대공 line has been added.
                    var headItem = new PrintItem(PrintColors.Sky, order.Title, "추진공사 계", $"{order.공종}, {order.관경_본관}",
                        null, string.Empty, null, orders.Sum(n => n.Amount));
                    // Rows 0 and 1 are read by index, so the result must contain at least two
                    // rows. The Skip and Take groups below simply come out shorter when rows are
                    // missing.
                    var item1 = orders[0];
                    var item2 = orders[1];
                    printItems.Add(headItem);
                    printItems.Add(new PrintItem(PrintColors.Orange, "1.", item1));
                    printItems.Add(new PrintItem(PrintColors.Orange, "2.", item2));
                    // Rows 2 to 6. The same lazy sequence is both summed for the group line and
                    // listed as detail rows.
                    var orders3 = orders.Skip(2).Take(5);
                    var item3 = new PrintItem(PrintColors.Orange, "3.", "관부설공", string.Empty,
                        null, string.Empty, null, orders3.Sum(n => n.Amount));
                    printItems.Add(item3);
                    foreach (var item in orders3)
                    {
                        printItems.Add(new PrintItem(PrintColors.White, item));
                    }

                    var item4 = new PrintItem(PrintColors.Orange, "4.", "부대공", string.Empty,
                        30, "%", null, ((item2.Amount + item3.Amount) * 0.3));
                    printItems.Add(item4);
                    // Rows 7 and 8 form the 구조물공 group.
                    var orders5 = orders.Skip(7).Take(2);
                    var item5 = new PrintItem(PrintColors.Orange, "5.", "구조물공", string.Empty,
                        null, string.Empty, null, orders5.Sum(n => n.Amount));
                    printItems.Add(item5);
                    foreach (var item in orders5)
                    {
                        printItems.Add(new PrintItem(PrintColors.White, item));
                    }

                    // Rows 9 and 10 form the 추진기지 및 도달기지 group.
                    var orders6 = orders.Skip(9).Take(2);
                    var item6 = new PrintItem(PrintColors.Orange, "6.", "추진기지 및 도달기지", string.Empty,
                        null, string.Empty, null, orders6.Sum(n => n.Amount));
                    printItems.Add(item6);
                    foreach (var item in orders6)
                    {
                        printItems.Add(new PrintItem(PrintColors.White, item));
                    }

                    // The final total is the sum of the six numbered lines. It therefore includes
                    // the computed 부대공, which is not one of the returned rows.
                    headItem.Amount = item1.Amount + item2.Amount + item3.Amount + item4.Amount + item5.Amount +
                                      item6.Amount;
                }
                else if (order.공종 == "기계식추진")
                {
                    // Expects at least 10 result rows. Row 0 is printed directly. Rows 1 to 5 are
                    // grouped as 관부설공, rows 6 and 7 as 구조물공, and rows 8 and 9 as 추진기지 및 도달기지. The
                    // groups are numbered 1 to 5.
                    var headItem = new PrintItem(PrintColors.Sky, order.Title, "계", $"{order.공종}, {order.관경_본관}",
                        null, string.Empty, null, orders.Sum(n => n.Amount));
                    var item1 = orders[0];
                    printItems.Add(headItem);
                    printItems.Add(new PrintItem(PrintColors.Orange, "1.", item1));

                    var orders2 = orders.Skip(1).Take(5);
                    var item2 = new PrintItem(PrintColors.Orange, "2.", "관부설공", string.Empty,
                        null, string.Empty, null, orders2.Sum(n => n.Amount));
                    printItems.Add(item2);
                    foreach (var item in orders2)
                    {
                        printItems.Add(new PrintItem(PrintColors.White, item));
                    }

                    var item3 = new PrintItem(PrintColors.Orange, "3.", "부대공", string.Empty,
                        50, "%", null, ((item1.Amount + item2.Amount) * 0.5));
                    printItems.Add(item3);
                    var orders4 = orders.Skip(6).Take(2);
                    var item4 = new PrintItem(PrintColors.Orange, "4.", "구조물공", string.Empty,
                        null, string.Empty, null, orders4.Sum(n => n.Amount));
                    printItems.Add(item4);
                    foreach (var item in orders4)
                    {
                        printItems.Add(new PrintItem(PrintColors.White, item));
                    }

                    var orders5 = orders.Skip(8).Take(2);
                    var item5 = new PrintItem(PrintColors.Orange, "5.", "추진기지 및 도달기지", string.Empty,
                        null, string.Empty, null, orders5.Sum(n => n.Amount));
                    printItems.Add(item5);
                    foreach (var item in orders5)
                    {
                        printItems.Add(new PrintItem(PrintColors.White, item));
                    }

                    // As in the manual case, the header total is recomputed from the five numbered
                    // lines so that it includes the computed 부대공.
                    headItem.Amount = item1.Amount + item2.Amount + item3.Amount + item4.Amount + item5.Amount;
                }
            }

            // BOX jacking checks only for a positive length, and the routine receives nothing but
            // that length.
            foreach (var order in BOX추진공사)
            {
                if (!order.관연장.HasValue || order.관연장.Value <= 0)
                    continue;

                var orders = logicService.관로.BOX추진공사(order.관연장.Value);

                // The specification is taken from the first returned row's Standard. First throws
                // when the sequence is empty, so the routine must return at least one row.
                printItems.Add(new PrintItem(PrintColors.Sky, order.Title, $"BOX추진공사 계", $"{orders.First().Standard}",
                    null, string.Empty, null, orders.Sum(n => n.Amount)));

                foreach (var item in orders)
                {
                    printItems.Add(new PrintItem(PrintColors.White, item));
                }
            }

            // Only the length is validated. 관경 is passed as it stands, and the specification again
            // comes from the first returned row.
            foreach (var order in 해저관로)
            {
                if (!order.관연장.HasValue || order.관연장.Value <= 0)
                    continue;

                var orders = logicService.관로.해저관로(order.관경, order.관연장.Value);
                printItems.Add(new PrintItem(PrintColors.Sky, order.Title, "해저관로 계", $"{orders.First().Standard}",
                    null, string.Empty, null, orders.Sum(n => n.Amount)));

                foreach (var item in orders)
                {
                    printItems.Add(new PrintItem(PrintColors.White, item));
                }
            }

            // 공법 appears only in the header text. The routine receives the diameter and the
            // length.
            foreach (var order in 터널)
            {
                if (string.IsNullOrEmpty(order.관경))
                    continue;
                if (!order.관연장.HasValue || order.관연장.Value <= 0)
                    continue;

                var orders = logicService.관로.터널(order.관경, order.관연장.Value);
                printItems.Add(new PrintItem(PrintColors.Sky, order.Title, $"터널 계", $"{order.공법}, {order.관경}",
                    null, string.Empty, null, orders.Sum(n => n.Amount)));

                foreach (var item in orders)
                {
                    printItems.Add(new PrintItem(PrintColors.White, item));
                }
            }

            // Cathodic protection uses neither a labor factor nor a specification, so the header's
            // specification text is empty.
            foreach (var order in 전기방식)
            {
                if (!order.관연장.HasValue || order.관연장.Value <= 0)
                    continue;

                var orders = logicService.관로.전기방식(order.관연장.Value);

                printItems.Add(new PrintItem(PrintColors.Sky, order.Title, $"전기방식 계", $"",
                    null, string.Empty, null, orders.Sum(n => n.Amount)));

                foreach (var item in orders)
                {
                    printItems.Add(new PrintItem(PrintColors.White, item));
                }
            }

            // Pipe cleaning requires a diameter and a positive quantity. 관세척_구분 is used only in
            // the header text.
            foreach (var order in 관세척)
            {
                var labor = RateConvert.LaborRate(order.할증);

                if (string.IsNullOrEmpty(order.관세척_관경))
                    continue;
                if (!order.관세척_수량.HasValue || order.관세척_수량.Value <= 0)
                    continue;

                var orders = logicService.관로.관세척(order.관세척_관경, order.관세척_수량.Value, labor);
                printItems.Add(
                    new PrintItem(PrintColors.Sky, order.Title, $"관세척 계", $"{order.관세척_구분}, {order.관세척_관경}",
                        null, string.Empty, null, orders.Sum(n => n.Amount)));

                foreach (var item in orders)
                {
                    printItems.Add(new PrintItem(PrintColors.White, item));
                }
            }

            // Pipe rehabilitation passes its type, diameter and quantity, together with the labor
            // factor, to the routine.
            foreach (var order in 관갱생)
            {
                var labor = RateConvert.LaborRate(order.할증);

                if (string.IsNullOrEmpty(order.관갱생_관경))
                    continue;
                if (!order.관갱생_수량.HasValue || order.관갱생_수량.Value <= 0)
                    continue;

                var orders = logicService.관로.관갱생(order.관갱생_구분, order.관갱생_관경, order.관갱생_수량.Value, labor);
                printItems.Add(new PrintItem(PrintColors.Sky, order.Title, $"관갱생 계",
                    $"{order.관갱생_구분}, {order.관갱생_관경}", null, string.Empty, null, orders.Sum(n => n.Amount)));

                foreach (var item in orders)
                {
                    printItems.Add(new PrintItem(PrintColors.White, item));
                }
            }

            // Raised only after PrintItems is complete, so listeners always read a fully rebuilt
            // list.
            OnReCalculated?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Only raises OnDeleted. Removing this object is left to whoever handles the event.
        /// </summary>
        public void Delete()
        {
            OnDeleted?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Builds a text listing of the sub-orders, one line per complete sub-order, grouped by
        /// kind in the same order as Calc. Each line ends with "\r\n".
        /// </summary>
        public string SummaryText(int number = 0)
        {
            // Starts as null. Appending to a null string in C# treats it as empty. If no sub-order
            // passes its checks, null is returned rather than an empty string.
            var summaryText = default(string);

            // Each kind numbers its own lines from 1, and only sub-orders that pass the checks are
            // counted. These numbers can therefore differ from the Title numbering that Rename
            // assigns.
            var order = 1;
            foreach (var item in 신설관로)
            {
                if (string.IsNullOrEmpty(item.관종) || string.IsNullOrEmpty(item.관경) || string.IsNullOrEmpty(item.포장조건) || string.IsNullOrEmpty(item.터파기조건))
                    continue;
                if (!item.관연장.HasValue || item.관연장.Value <= 0)
                    continue;

                var 터파기조건 = string.Empty;
                if (item.터파기조건 == "제형터파기")
                {
                    터파기조건 = "일반터파기";
                }
                else
                {
                    터파기조건 = $"가시설터파기({item.가시설})";
                }

                // Example line: "※ 신설관로1: " followed by type, diameter, paving, excavation label
                // and "할증(" with the surcharge and ")". The excavation label is mapped exactly as
                // in Calc.
                summaryText += $"※ 신설관로{order++}: {item.관종},{item.관경:N0},{item.포장조건},{터파기조건},할증({item.할증}) \r\n";
            }

            order = 1;
            foreach (var item in 하천횡단구간)
            {
                if (string.IsNullOrEmpty(item.관경))
                    continue;
                if (!item.관연장.HasValue || item.관연장.Value <= 0)
                    continue;

                // N0 prints the length with group separators and no decimals. For example, 1500
                // prints as "1,500".
                summaryText += $"※ 하천횡단구간{order++}: {item.관경:N0}, {item.관연장:N0}m, 할증({item.할증}) \r\n";
            }

            order = 1;
            // A 직관보호공 line is written only when the diameter is non-empty and the length is
            // positive, which is the same condition Calc applies.
            foreach (var item in 직관보호공)
            {
                if (string.IsNullOrEmpty(item.관경))
                    continue;
                if (item.관연장.HasValue && item.관연장.Value > 0 && !string.IsNullOrEmpty(item.관경))
                {
                    if (!item.관연장.HasValue || item.관연장.Value <= 0)
                        continue;

                    summaryText += $"※ 직관보호공구간{order++}: {item.관경:N0}, {item.관연장:N0}m, 할증({item.할증}) \r\n";
                }
            }

            order = 1;
            foreach (var item in 부단수천공차단)
            {
                if (string.IsNullOrEmpty(item.공종) || string.IsNullOrEmpty(item.관경))
                    continue;
                if (!item.개소수.HasValue || item.개소수.Value <= 0)
                    continue;

                // Shows the location count with N0 followed by "개소".
                summaryText += $"※ 부단수 천공·차단{order++}: {item.공종}, {item.관경}, {item.개소수:N0}개소, 할증({item.할증}) \r\n";
            }

            order = 1;
            foreach (var item in 교량관매달기)
            {
                if (string.IsNullOrEmpty(item.관경))
                    continue;
                if (!item.관연장.HasValue || item.관연장.Value <= 0)
                    continue;

                summaryText += $"※ 교량관매달기{order++}: {item.관경}, {item.관연장:N0}m, 할증({item.할증}) \r\n";
            }

            order = 1;
            foreach (var item in 추진공사)
            {
                if (string.IsNullOrEmpty(item.공종) || string.IsNullOrEmpty(item.관경_본관))
                    continue;
                if (!item.연장.HasValue || item.연장.Value <= 0)
                    continue;

                // Lists every jacking input, including those that Calc does not validate, so unset
                // optional values show up as empty text.
                summaryText += $"※ 추진공사{order++}: {item.공종}, 관경(본관:{item.관경_본관}), 관경(추진외관:{item.관경_추진외관}), " +
                               $"연장({item.연장:N0}m), 추진범위({item.추진범위}), 지반조건({item.지반조건}), " +
                               $"추진기지(가시설:{item.추진기지_가시설}), 도달기지(가시설:{item.도달기지_가시설}), 할증({item.할증}) \r\n";
            }

            order = 1;
            foreach (var item in BOX추진공사)
            {
                if (!item.관연장.HasValue || item.관연장.Value <= 0)
                    continue;

                // BOX jacking lines show only the length, matching the single input its routine
                // receives.
                summaryText += $"※ BOX추진공사{order++}: 연장({item.관연장:N0}m) \r\n";
            }

            order = 1;
            foreach (var item in 해저관로)
            {
                if (!item.관연장.HasValue || item.관연장.Value <= 0)
                    continue;

                summaryText += $"※ 해저관로{order++}: {item.관경}, {item.관연장:N0}m \r\n";
            }

            order = 1;
            foreach (var item in 터널)
            {
                if (string.IsNullOrEmpty(item.관경))
                    continue;
                if (!item.관연장.HasValue || item.관연장.Value <= 0)
                    continue;

                summaryText += $"※ 터널{order++}: {item.공법}, {item.관경}, {item.관연장:N0}m \r\n";
            }

            order = 1;
            foreach (var item in 전기방식)
            {
                if (!item.관연장.HasValue || item.관연장.Value <= 0)
                    continue;

                summaryText += $"※ 전기방식{order++}: 연장({item.관연장:N0}m) \r\n";
            }

            order = 1;
            foreach (var item in 관세척)
            {
                if (string.IsNullOrEmpty(item.관세척_관경))
                    continue;
                if (!item.관세척_수량.HasValue || item.관세척_수량.Value <= 0)
                    continue;

                summaryText += $"※ 관세척{order++}: {item.관세척_구분}, {item.관세척_관경}, {item.관세척_수량:N0}m, 할증({item.할증}) \r\n";
            }

            order = 1;
            foreach (var item in 관갱생)
            {
                if (string.IsNullOrEmpty(item.관갱생_관경))
                    continue;
                if (!item.관갱생_수량.HasValue || item.관갱생_수량.Value <= 0)
                    continue;

                summaryText += $"※ 관갱생{order++}: {item.관갱생_구분}, {item.관갱생_관경}, {item.관갱생_수량:N0}m, 할증({item.할증}) \r\n";
            }

            // The result is either null or text whose every line ends with "\r\n".
            return summaryText;
        }

        /// <summary>
        /// Raises PropertyChanged for the given name. Every setter in this class calls it only when
        /// the value actually changes.
        /// </summary>
        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #region OrderList

        /// <summary>
        /// Backing fields for the sub-order collections. Each is set once in the constructor and
        /// can be replaced through the public setters.
        /// </summary>
        private ObservableCollection<Order신설관로> _신설관로;
        private ObservableCollection<Order하천횡단구간> _하천횡단구간;
        private ObservableCollection<Order직관보호공> _직관보호공;
        private ObservableCollection<Order부단수천공차단> _부단수천공차단;
        private ObservableCollection<Order교량관매달기> _교량관매달기;
        private ObservableCollection<Order추진공사> _추진공사;
        private ObservableCollection<OrderBOX추진공사> _BOX추진공사;
        private ObservableCollection<Order해저관로> _해저관로;
        private ObservableCollection<Order터널> _터널;
        private ObservableCollection<Order전기방식> _전기방식;
        private ObservableCollection<Order관세척> _관세척;
        private ObservableCollection<Order관갱생> _관갱생;

        /// <summary>
        /// Replacing a collection does not attach handlers to the sub-orders in the new collection.
        /// Only sub-orders created by AddOrderCommand report back to this parent.
        /// </summary>
        public ObservableCollection<Order신설관로> 신설관로
        {
            get => _신설관로;
            set
            {
                // ObservableCollection does not override Equals, so this is a reference
                // comparison: assigning the same instance again does nothing.
                if (Equals(신설관로, value))
                {
                    return;
                }

                _신설관로 = value;
                // Also announces AddOrderCommand, so views re-read the command after a collection
                // is swapped.
                OnPropertyChanged(nameof(AddOrderCommand));
                OnPropertyChanged(nameof(신설관로));
            }
        }

        public ObservableCollection<Order하천횡단구간> 하천횡단구간
        {
            get => _하천횡단구간;

            set
            {
                if (Equals(하천횡단구간, value))
                {
                    return;
                }

                _하천횡단구간 = value;
                OnPropertyChanged(nameof(AddOrderCommand));
                OnPropertyChanged(nameof(하천횡단구간));
            }
        }

        public ObservableCollection<Order직관보호공> 직관보호공
        {
            get => _직관보호공;

            set
            {
                if (Equals(직관보호공, value))
                {
                    return;
                }

                _직관보호공 = value;
                OnPropertyChanged(nameof(AddOrderCommand));
                OnPropertyChanged(nameof(직관보호공));
            }
        }

        public ObservableCollection<Order부단수천공차단> 부단수천공차단
        {
            get => _부단수천공차단;

            set
            {
                if (Equals(부단수천공차단, value))
                {
                    return;
                }

                _부단수천공차단 = value;
                OnPropertyChanged(nameof(AddOrderCommand));
                OnPropertyChanged(nameof(부단수천공차단));
            }
        }

        public ObservableCollection<Order교량관매달기> 교량관매달기
        {
            get => _교량관매달기;

            set
            {
                if (Equals(교량관매달기, value))
                {
                    return;
                }

                _교량관매달기 = value;
                OnPropertyChanged(nameof(AddOrderCommand));
                OnPropertyChanged(nameof(교량관매달기));
            }
        }

        public ObservableCollection<Order추진공사> 추진공사
        {
            get => _추진공사;

            set
            {
                if (Equals(추진공사, value))
                {
                    return;
                }

                _추진공사 = value;
                OnPropertyChanged(nameof(AddOrderCommand));
                OnPropertyChanged(nameof(추진공사));
            }
        }

        public ObservableCollection<OrderBOX추진공사> BOX추진공사
        {
            get => _BOX추진공사;

            set
            {
                if (Equals(BOX추진공사, value))
                {
                    return;
                }

                _BOX추진공사 = value;
                OnPropertyChanged(nameof(AddOrderCommand));
                OnPropertyChanged(nameof(BOX추진공사));
            }
        }

        public ObservableCollection<Order해저관로> 해저관로
        {
            get => _해저관로;

            set
            {
                if (Equals(해저관로, value))
                {
                    return;
                }

                _해저관로 = value;
                OnPropertyChanged(nameof(AddOrderCommand));
                OnPropertyChanged(nameof(해저관로));
            }
        }

        public ObservableCollection<Order터널> 터널
        {
            get => _터널;

            set
            {
                if (Equals(터널, value))
                {
                    return;
                }

                _터널 = value;
                OnPropertyChanged(nameof(AddOrderCommand));
                OnPropertyChanged(nameof(터널));
            }
        }

        public ObservableCollection<Order전기방식> 전기방식
        {
            get => _전기방식;
            set
            {
                if (Equals(전기방식, value))
                {
                    return;
                }

                _전기방식 = value;
                OnPropertyChanged(nameof(AddOrderCommand));
                OnPropertyChanged(nameof(전기방식));
            }
        }

        public ObservableCollection<Order관세척> 관세척
        {
            get => _관세척;

            set
            {
                if (Equals(관세척, value))
                {
                    return;
                }

                _관세척 = value;
                OnPropertyChanged(nameof(AddOrderCommand));
                OnPropertyChanged(nameof(관세척));
            }
        }

        public ObservableCollection<Order관갱생> 관갱생
        {
            get => _관갱생;
            set
            {
                if (Equals(관갱생, value))
                {
                    return;
                }

                _관갱생 = value;
                OnPropertyChanged(nameof(AddOrderCommand));
                OnPropertyChanged(nameof(관갱생));
            }
        }

        #endregion

        #region PrintTitle

        /// <summary>
        /// Heading texts exposed for binding. Among these, Rename writes only Title기타공사.
        /// </summary>
        private string _title = "관로";
        /// <summary>
        /// Initial text only. The first Rename replaces it with "2. 기타 공사비".
        /// </summary>
        private string _title기타공사 = "2. 기타공사";
        private string _title하천횡단구간 = "#하천횡단구간";
        private string _title직관보호공 = "#직관보호공구간";
        private string _title부단수천공차단 = "#부단수 천공·차단";
        private string _title교량관매달기 = "#교량관매달기";
        private string _title추진공사 = "#추진공사";
        private string _titleBOX추진공사 = "#BOX추진공사";
        private string _title해저관로 = "#해저관로";
        private string _title터널 = "#터널";
        private string _title전기방식 = "#전기방식";
        private string _title관세척 = "#관세척";
        private string _title관갱생 = "#관갱생";

        /// <summary>
        /// Top-level title of this order. Its setter follows the same ordinal no-op-on-equal rule
        /// as ViewName.
        /// </summary>
        public string Title
        {
            get => _title;
            set
            {
                if (string.Equals(_title, value))
                {
                    return;
                }

                _title = value;
                OnPropertyChanged(nameof(Title));
            }
        }

        public string Title기타공사
        {
            get => _title기타공사;
            set
            {
                if (string.Equals(_title기타공사, value))
                {
                    return;
                }

                _title기타공사 = value;
                OnPropertyChanged(nameof(Title기타공사));
            }
        }

        public string Title하천횡단구간
        {
            get => _title하천횡단구간;

            set
            {
                if (string.Equals(_title하천횡단구간, value))
                {
                    return;
                }

                _title하천횡단구간 = value;
                OnPropertyChanged(nameof(Title하천횡단구간));
            }
        }

        public string Title직관보호공
        {
            get => _title직관보호공;
            set
            {
                if (string.Equals(_title직관보호공, value))
                {
                    return;
                }

                _title직관보호공 = value;
                OnPropertyChanged(nameof(Title직관보호공));
            }
        }

        public string Title부단수천공차단
        {
            get => _title부단수천공차단;
            set
            {
                if (string.Equals(_title부단수천공차단, value))
                {
                    return;
                }

                _title부단수천공차단 = value;
                OnPropertyChanged(nameof(Title부단수천공차단));
            }
        }

        public string Title교량관매달기
        {
            get => _title교량관매달기;
            set
            {
                if (string.Equals(_title교량관매달기, value))
                {
                    return;
                }

                _title교량관매달기 = value;
                OnPropertyChanged(nameof(Title교량관매달기));
            }
        }

        public string Title추진공사
        {
            get => _title추진공사;
            set
            {
                if (string.Equals(_title추진공사, value))
                {
                    return;
                }

                _title추진공사 = value;
                OnPropertyChanged(nameof(Title추진공사));
            }
        }

        public string TitleBOX추진공사
        {
            get => _titleBOX추진공사;

            set
            {
                if (string.Equals(_titleBOX추진공사, value))
                {
                    return;
                }

                _titleBOX추진공사 = value;
                OnPropertyChanged(nameof(TitleBOX추진공사));
            }
        }

        public string Title해저관로
        {
            get => _title해저관로;

            set
            {
                if (string.Equals(_title해저관로, value))
                {
                    return;
                }

                _title해저관로 = value;
                OnPropertyChanged(nameof(Title해저관로));
            }
        }

        public string Title터널
        {
            get => _title터널;

            set
            {
                if (string.Equals(_title터널, value))
                {
                    return;
                }

                _title터널 = value;
                OnPropertyChanged(nameof(Title터널));
            }
        }

        public string Title전기방식
        {
            get => _title전기방식;

            set
            {
                if (string.Equals(_title전기방식, value))
                {
                    return;
                }

                _title전기방식 = value;
                OnPropertyChanged(nameof(Title전기방식));
            }
        }

        public string Title관세척
        {
            get => _title관세척;
            set
            {
                if (string.Equals(_title관세척, value))
                {
                    return;
                }

                _title관세척 = value;
                OnPropertyChanged(nameof(Title관세척));
            }
        }

        public string Title관갱생
        {
            get => _title관갱생;
            set
            {
                if (string.Equals(_title관갱생, value))
                {
                    return;
                }

                _title관갱생 = value;
                OnPropertyChanged(nameof(Title관갱생));
            }
        }

        #endregion
    }
}
