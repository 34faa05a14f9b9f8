/*
 * Combines eleven kinds of sub-orders into one cost breakdown and a text summary, with each kind
 * kept in its own observable collection. AddOrderCommand creates a sub-order by name, hooks its
 * delete and calc events, adds it and runs its Calc. Order_OnDeleted reverses those steps and then
 * recalculates. Calc empties printItems and rebuilds it by walking the collections in a fixed
 * order, asking logicService.기타 for the line items of each sub-order, and then raises
 * OnReCalculated. Rename numbers the sub-order titles in that same order, so the headers in
 * printItems match what the sub-orders display. SummaryText walks the same collections and mostly
 * applies the same input checks.
 */
using CommonServiceLocator;
using DevExpress.Spreadsheet;
using GalaSoft.MvvmLight.CommandWpf;
using ObbeLia.Helper;
using ObbeLia.Service;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;


namespace ObbeLia.Model
{
    public class Order기타공사 : IOrder, INotifyPropertyChanged
    {
        IDbService dbService;
        private readonly IQtyDbService qtyService;
        private readonly IRateDbService rateService;
        /// <summary>
        /// Provides the 기타 calculators that Calc calls for every kind of sub-order.
        /// </summary>
        private readonly ILogicService logicService;

        /// <summary>
        /// Calc empties this list and refills it on every call, so holders of PrintItems keep the
        /// same list instance and see the new rows once OnReCalculated fires.
        /// </summary>
        List<PrintItem> printItems;
        List<OrderItem> items;
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raised once at the end of every Calc, even when no rows were produced.
        /// </summary>
        public event EventHandler OnReCalculated;
        /// <summary>
        /// Raised by Delete; this class never removes itself, so whoever holds it must handle the
        /// event.
        /// </summary>
        public event EventHandler OnDeleted;
        public List<PrintItem> PrintItems => printItems;
        public List<OrderItem> Items => items;

        public string ViewName
        {
            // The ordinal comparison means PropertyChanged fires only on an actual text change;
            // the initial value "기타" comes from the field initializer further down.
            get => viewName; set
            {
                if (string.Equals(viewName, value, StringComparison.Ordinal))
                    return;
                this.viewName = value;
                this.OnPropertyChanged(nameof(this.ViewName));
            }
        }
        public RelayCommand<string> AddOrderCommand
        {
            // Each read builds a new RelayCommand. That is why every collection setter also raises
            // PropertyChanged for AddOrderCommand: bindings re-read the property and get a fresh
            // command. A name that matches no branch adds nothing but still leads to Rename.
            get
            {
                return new RelayCommand<string>(name =>
                {
                    // Each branch follows the same order: subscribe, add, then Calc. Because the
                    // handlers are attached first, an OnCalc raised by the new child's Calc
                    // already reaches this order. Because the child is added first, the Rename
                    // inside this order's Calc counts it.
                    if (name == "진입도로")
                    {
                        var tmp = new Order진입도로();
                        tmp.OnDeleted += Order_OnDeleted; ;
                        tmp.OnCalc += Order_OnCalc; ;
                        진입도로.Add(tmp);
                        tmp.Calc();
                    }
                    else if (name == "가물막이")
                    {
                        var tmp = new Order가물막이();
                        tmp.OnDeleted += Order_OnDeleted; ;
                        tmp.OnCalc += Order_OnCalc; ;
                        가물막이.Add(tmp);
                        tmp.Calc();
                    }
                    else if (name == "소규모유량수압감시")
                    {
                        var tmp = new Order소규모유량수압감시();
                        tmp.OnDeleted += Order_OnDeleted; ;
                        tmp.OnCalc += Order_OnCalc; ;
                        소규모유량수압감시.Add(tmp);
                        tmp.Calc();
                    }
                    else if (name == "스마트미터링")
                    {
                        var tmp = new Order스마트미터링();
                        tmp.OnDeleted += Order_OnDeleted; ;
                        tmp.OnCalc += Order_OnCalc; ;
                        스마트미터링.Add(tmp);
                        tmp.Calc();
                    }
                    else if (name == "관세척공사")
                    {
                        var tmp = new Order관세척공사();
                        tmp.OnDeleted += Order_OnDeleted; ;
                        tmp.OnCalc += Order_OnCalc; ;
                        관세척공사.Add(tmp);
                        tmp.Calc();
                    }
                    else if (name == "자동드레인")
                    {
                        var tmp = new Order자동드레인();
                        tmp.OnDeleted += Order_OnDeleted; ;
                        tmp.OnCalc += Order_OnCalc; ;
                        자동드레인.Add(tmp);
                        tmp.Calc();
                    }
                    else if (name == "정밀여과장치")
                    {
                        var tmp = new Order정밀여과장치();
                        tmp.OnDeleted += Order_OnDeleted; ;
                        tmp.OnCalc += Order_OnCalc; ;
                        정밀여과장치.Add(tmp);
                        tmp.Calc();
                    }
                    else if (name == "기존구조물철거")
                    {
                        var tmp = new Order기존구조물철거();
                        tmp.OnDeleted += Order_OnDeleted; ;
                        tmp.OnCalc += Order_OnCalc; ;
                        기존구조물철거.Add(tmp);
                        tmp.Calc();
                    }
                    else if (name == "밸브실")
                    {
                        var tmp = new Order밸브실();
                        tmp.OnDeleted += Order_OnDeleted; ;
                        tmp.OnCalc += Order_OnCalc; ;
                        밸브실.Add(tmp);
                        tmp.Calc();
                    }
                    else if (name == "기존펌프교체")
                    {
                        var tmp = new Order기존펌프교체();
                        tmp.OnDeleted += Order_OnDeleted; ;
                        tmp.OnCalc += Order_OnCalc; ;
                        기존펌프교체.Add(tmp);
                        tmp.Calc();
                    }
                    else if (name == "GIS용역대가")
                    {
                        // The GIS branch uses the Order용역대가 type, and Order_OnDeleted matches on
                        // that type to remove it from GIS용역대가.
                        var tmp = new Order용역대가();
                        tmp.OnDeleted += Order_OnDeleted; ;
                        tmp.OnCalc += Order_OnCalc; ;
                        GIS용역대가.Add(tmp);
                        tmp.Calc();
                    }
                    // Renumbers titles after the add, whether or not the child's Calc caused this
                    // order to recalculate, so the new child gets its position number right away.
                    Rename();
                });
            }
        }

        /// <summary>
        /// Uses the sender's runtime type to pick the collection. Both handlers are detached before
        /// removal, so a removed child can no longer trigger recalculation here. A sender of any
        /// other type leaves the collections unchanged but still causes a renumber and a
        /// recalculation.
        /// </summary>
        private void Order_OnDeleted(object sender, EventArgs e)
        {
            if (sender is Order진입도로)
            {
                var tmp = (Order진입도로)sender;
                tmp.OnDeleted -= Order_OnDeleted; ;
                tmp.OnCalc -= Order_OnCalc; ;
                진입도로.Remove(tmp);
            }
            else if (sender is Order가물막이)
            {
                var tmp = (Order가물막이)sender;
                tmp.OnDeleted -= Order_OnDeleted; ;
                tmp.OnCalc -= Order_OnCalc; ;
                가물막이.Remove(tmp);
            }
            else if (sender is Order소규모유량수압감시)
            {
                var tmp = (Order소규모유량수압감시)sender;
                tmp.OnDeleted -= Order_OnDeleted; ;
                tmp.OnCalc -= Order_OnCalc; ;
                소규모유량수압감시.Remove(tmp);
            }
            else if (sender is Order스마트미터링)
            {
                var tmp = (Order스마트미터링)sender;
                tmp.OnDeleted -= Order_OnDeleted; ;
                tmp.OnCalc -= Order_OnCalc; ;
                스마트미터링.Remove(tmp);
            }
            else if (sender is Order관세척공사)
            {
                var tmp = (Order관세척공사)sender;
                tmp.OnDeleted -= Order_OnDeleted; ;
                tmp.OnCalc -= Order_OnCalc; ;
                관세척공사.Remove(tmp);
            }
            else if (sender is Order자동드레인)
            {
                var tmp = (Order자동드레인)sender;
                tmp.OnDeleted -= Order_OnDeleted; ;
                tmp.OnCalc -= Order_OnCalc; ;
                자동드레인.Remove(tmp);
            }
            else if (sender is Order정밀여과장치)
            {
                var tmp = (Order정밀여과장치)sender;
                tmp.OnDeleted -= Order_OnDeleted; ;
                tmp.OnCalc -= Order_OnCalc; ;
                정밀여과장치.Remove(tmp);
            }
            else if (sender is Order기존구조물철거)
            {
                var tmp = (Order기존구조물철거)sender;
                tmp.OnDeleted -= Order_OnDeleted; ;
                tmp.OnCalc -= Order_OnCalc; ;
                기존구조물철거.Remove(tmp);
            }
            else if (sender is Order밸브실)
            {
                var tmp = (Order밸브실)sender;
                tmp.OnDeleted -= Order_OnDeleted; ;
                tmp.OnCalc -= Order_OnCalc; ;
                밸브실.Remove(tmp);
            }
            else if (sender is Order기존펌프교체)
            {
                var tmp = (Order기존펌프교체)sender;
                tmp.OnDeleted -= Order_OnDeleted; ;
                tmp.OnCalc -= Order_OnCalc; ;
                기존펌프교체.Remove(tmp);
            }
            else if (sender is Order용역대가)
            {
                var tmp = (Order용역대가)sender;
                tmp.OnDeleted -= Order_OnDeleted; ;
                tmp.OnCalc -= Order_OnCalc; ;
                GIS용역대가.Remove(tmp);
            }
            // Renumbers the remaining children before the rows are rebuilt; Calc also calls Rename
            // itself, so the titles stay correct either way.
            Rename();
            Calc();
        }
        /// <summary>
        /// Any change reported by any hooked child rebuilds the whole breakdown, not just that
        /// child's rows.
        /// </summary>
        private void Order_OnCalc(object sender, EventArgs e)
        {
            this.Calc();
        }

        /// <summary>
        /// Takes all four services from the global ServiceLocator, so the locator must be set up
        /// before this order is constructed. The collections are assigned through their property
        /// setters, so each assignment raises PropertyChanged, and Equals on a null field lets the
        /// assignment through.
        /// </summary>
        public Order기타공사()
        {
            dbService = ServiceLocator.Current.GetInstance<IDbService>();
            qtyService = ServiceLocator.Current.GetInstance<IQtyDbService>();
            rateService = ServiceLocator.Current.GetInstance<IRateDbService>();
            logicService = ServiceLocator.Current.GetInstance<ILogicService>();

            items = new List<OrderItem>();
            printItems = new List<PrintItem>();
            가물막이 = new ObservableCollection<Order가물막이>();
            관세척공사 = new ObservableCollection<Order관세척공사>();
            기존구조물철거 = new ObservableCollection<Order기존구조물철거>();
            밸브실 = new ObservableCollection<Order밸브실>();
            소규모유량수압감시 = new ObservableCollection<Order소규모유량수압감시>();
            스마트미터링 = new ObservableCollection<Order스마트미터링>();
            자동드레인 = new ObservableCollection<Order자동드레인>();
            정밀여과장치 = new ObservableCollection<Order정밀여과장치>();
            진입도로 = new ObservableCollection<Order진입도로>();
            기존펌프교체 = new ObservableCollection<Order기존펌프교체>();
            GIS용역대가 = new ObservableCollection<Order용역대가>();
        }

        /// <summary>
        /// Keeps one running section number across all kinds, and a sub-index that continues
        /// through the five smart-network kinds without resetting per kind. Example: one 진입도로, one
        /// 가물막이, two 스마트미터링 and one 관세척공사 give "1. 진입도로", "2. 가물막이", "3.1 스마트미터링", "3.2 스마트미터링" and
        /// "3.3 관세척공사". After the increment below, a 밸브실 becomes "4. 밸브실".
        /// </summary>
        private void Rename()
        {
            var number = 1;
            var number2 = 1;
            foreach (var item in 진입도로)
            {
                item.Title = string.Format("{0}. 진입도로", number++);
            }
            foreach (var item in 가물막이)
            {
                item.Title = string.Format("{0}. 가물막이", number++);
            }
            foreach (var item in 소규모유량수압감시)
            {
                // The smart-network kinds do not advance number here; they share the one section
                // number that the group header in Calc reads back from the first title.
                item.Title = string.Format("{0}.{1} 소규모 유량수압감시", number, number2++);
            }
            foreach (var item in 스마트미터링)
            {
                item.Title = string.Format("{0}.{1} 스마트미터링", number, number2++);
            }
            foreach (var item in 관세척공사)
            {
                item.Title = string.Format("{0}.{1} 관세척공사", number, number2++);
            }
            foreach (var item in 자동드레인)
            {
                item.Title = string.Format("{0}.{1} 자동드레인", number, number2++);
            }
            foreach (var item in 정밀여과장치)
            {
                item.Title = string.Format("{0}.{1} 정밀여과장치", number, number2++);
            }
            // Section numbers move past the smart-network group only when it has at least one
            // child; otherwise the following sections would skip a number.
            if (소규모유량수압감시.Any() || 스마트미터링.Any() || 관세척공사.Any() || 자동드레인.Any() || 정밀여과장치.Any())
            {
                number++;
            }
            foreach (var item in 기존구조물철거)
            {
                item.Title = string.Format("{0}. 기존 구조물철거", number++);
            }
            foreach (var item in 밸브실)
            {
                item.Title = string.Format("{0}. 밸브실", number++);
            }
            foreach (var item in 기존펌프교체)
            {
                item.Title = string.Format("{0}. 기존펌프교체", number++);
            }
            foreach (var item in GIS용역대가)
            {
                item.Title = string.Format("{0}. GIS용역대가", number++);
            }
        }

        string viewName = "기타";

        public void Calc()
        {
            // The rebuild starts from empty lists, so removed or now-invalid sub-orders leave no
            // stale rows behind.
            items.Clear();
            printItems.Clear();
            // Renumbers before any row is built, because the headers copy item.Title and the
            // smart-network label is cut from a title.
            Rename();
            // Stays null when no smart-network child exists. The five smart blocks below read it
            // only after producing rows, and producing rows requires a child in that collection,
            // which also means the header was created.
            PrintItem tmpSmartItem = null;
            foreach (var item in 진입도로)
            {
                // The surcharge's labor rate is passed to the calculator. A 연장 that is null or not
                // positive skips the item, with no header and no rows.
                var rate = item.할증.LaborRate();
                if (item.연장 != null)
                    if (item.연장 > 0)
                    {
                        // A cleared 성토 or 절토 counts as 0 %.
                        var temps = logicService.기타.진입도로((double)item.연장
                                                            , item.성토 ?? 0
                                                            , item.절토 ?? 0
                                                            , rate);
                        // The header total here comes from temps[0] alone, and exactly entries 0
                        // to 2 are printed, so the calculator must return at least three items.
                        printItems.Add(new PrintItem(PrintColors.Silver, item.Title, "계(진입도로)", "", null, "", null, temps[0].Amount, ""));
                        printItems.Add(new PrintItem(PrintColors.White, temps[0], ""));
                        printItems.Add(new PrintItem(PrintColors.White, temps[1], ""));
                        printItems.Add(new PrintItem(PrintColors.White, temps[2], ""));
                    }
            }
            foreach (var item in 가물막이)
            {
                var rate = item.할증.LaborRate();
                if (item.연장 != null)
                    if (item.연장 > 0)
                    {
                        var temps = logicService.기타.가물막이((double)item.연장
                                                            , rate);
                        // Unlike 진입도로, this header totals every returned item and prints each one.
                        printItems.Add(new PrintItem(PrintColors.Silver, item.Title, "계(가물막이)", "", null, "", null, temps.Sum(n => n.Amount), ""));
                        foreach (var temp in temps)
                        {
                            printItems.Add(new PrintItem(PrintColors.White, temp, ""));
                        }
                    }
            }
            // The group header is added once, with amount 0, before any of its sub-sections; the
            // five blocks below add their totals to it. If children exist but none pass their
            // checks, the header stays at 0.
            if (소규모유량수압감시.Any() || 스마트미터링.Any() || 관세척공사.Any() || 자동드레인.Any() || 정밀여과장치.Any())
            {
                //계(스마트 관망관리)
                dynamic tmp = null;
                // The variable is dynamic because the five child types differ; only Title is read
                // from it, and that is resolved at run time. The first non-empty collection, in
                // title order, supplies the title.
                if (소규모유량수압감시.Any())
                    tmp = 소규모유량수압감시.First();
                else if (스마트미터링.Any())
                    tmp = 스마트미터링.First();
                else if (관세척공사.Any())
                    tmp = 관세척공사.First();
                else if (자동드레인.Any())
                    tmp = 자동드레인.First();
                else if (정밀여과장치.Any())
                    tmp = 정밀여과장치.First();

                // The smart-network header takes its label from the first child's title up to and
                // including its first dot. Rename runs at the top of Calc, so that title is current.
                // "3.1 스마트미터링" gives "3." and "10.1 스마트미터링" gives "10.", so the label becomes
                // "3. 스마트 관망관리" or "10. 스마트 관망관리".
                tmpSmartItem = new PrintItem(PrintColors.Silver, name: "계(스마트 관망관리)", 공종: tmp.Title.Substring(0, tmp.Title.IndexOf('.') + 1) + " 스마트 관망관리", amount: 0);
                printItems.Add(tmpSmartItem);
            }
            // Sub-section numbers start again at 1 inside the smart group and count only the kinds
            // that produced rows. Example: with no 소규모 rows but rows for 스마트미터링 and 관세척, these
            // become "1." 스마트미터링 and "2." 관세척.
            var number = 1;
            {
                List<OrderItem> lst = new List<OrderItem>();
                foreach (var item in 소규모유량수압감시)
                {
                    // A null 수량 fails the lifted "> 0" comparison, so the cast to double just
                    // below never sees null.
                    if (!string.IsNullOrEmpty(item.관경) && item.수량 > 0)
                    {
                        var temps = logicService.기타.소규모유량수압감시(item.관경, (double)item.수량);
                        lst.AddRange(temps);
                    }
                }
                if (lst.Any())
                {
                    printItems.Add(new PrintItem(PrintColors.LightGray, $"{number++}.", "소규모유량수압감시", "", null, "", null, lst.Sum(n => n.Amount), ""));
                    foreach (var item in lst)
                    {
                        printItems.Add(new PrintItem(PrintColors.White, item, ""));
                    }
                    // tmpSmartItem is non-null here because lst could only fill if 소규모유량수압감시 has a
                    // child, and that child caused the group header to be created.
                    tmpSmartItem.Amount += lst.Sum(n => n.Amount);
                }
            }
            {
                // temp2 collects the returned items that carry the one item code tested below,
                // across all 스마트미터링 children; temp1 collects every other item.
                List<OrderItem> temp1 = new List<OrderItem>();
                List<OrderItem> temp2 = new List<OrderItem>();
                foreach (var item in 스마트미터링)
                {
                    if (!string.IsNullOrEmpty(item.관경) && item.수량 > 0)
                    {
                        var temps = logicService.기타.스마트미터링(item.관경, item.수량 ?? 0, item.디지털이미지전송장치 ?? 0);
                        // Items with this code from every child are merged into a single printed
                        // row, while all other items are listed one by one.
                        if (temps.Any(n => n.Item.Code == "GZZZZZ0724N"))
                        {
                            temp2.AddRange(temps.Where(n => n.Item.Code == "GZZZZZ0724N").ToArray());
                        }
                        if (temps.Any(n => n.Item.Code != "GZZZZZ0724N"))
                        {
                            temp1.AddRange(temps.Where(n => n.Item.Code != "GZZZZZ0724N").ToArray());
                        }
                    }
                }
                if (temp1.Any() || temp2.Any())
                {
                    // The sub-section total covers both the merged items and the listed ones.
                    printItems.Add(new PrintItem(PrintColors.LightGray, $"{number++}.", "스마트미터링", "", null, "", null, temp1.Sum(n => n.Amount) + temp2.Sum(n => n.Amount), ""));

                    if (temp2.Any())
                    {
                        // The merged row takes its name, standard, unit and price from the first
                        // matched item and sums quantity and amount. Example: two children each
                        // returning quantity 3 give one row with quantity 6 and the two amounts
                        // added together, shown at the first item's price.
                        printItems.Add(new PrintItem(PrintColors.AliceBlue, "", temp2[0].Name, temp2[0].Standard, temp2.Sum(n => n.Qty), temp2[0].Unit, temp2[0].Price, temp2.Sum(n => n.Amount), ""));
                    }
                    foreach (var item in temp1)
                    {
                        printItems.Add(new PrintItem(PrintColors.White, item, ""));
                    }
                    tmpSmartItem.Amount += temp1.Sum(n => n.Amount) + temp2.Sum(n => n.Amount);
                }
            }
            {
                List<OrderItem> lst = new List<OrderItem>();
                foreach (var item in 관세척공사)
                {
                    // 공법 must be non-empty for an item to count, but only 관경 and 수량 are passed to
                    // the calculator.
                    if (!string.IsNullOrEmpty(item.공법) && !string.IsNullOrEmpty(item.관경))
                    {
                        if (item.수량 > 0)
                        {
                            var temps = logicService.기타.관세척공사(item.관경, item.수량 ?? 0);
                            lst.AddRange(temps);
                        }
                    }
                }
                if (lst.Any())
                {
                    printItems.Add(new PrintItem(PrintColors.LightGray, $"{number++}.", "관세척", "", null, "", null, lst.Sum(n => n.Amount), ""));
                    foreach (var item in lst)
                    {
                        printItems.Add(new PrintItem(PrintColors.White, item, ""));
                    }
                    // Reached only when 관세척공사 produced rows, so the group header exists.
                    tmpSmartItem.Amount += lst.Sum(n => n.Amount);
                }
            }
            {
                List<OrderItem> lst = new List<OrderItem>();
                foreach (var item in 자동드레인)
                {
                    // Like the other smart kinds, an empty 관경 or a missing or non-positive 수량
                    // skips the child without a row.
                    if (!string.IsNullOrEmpty(item.관경))
                    {
                        if (item.수량 > 0)
                        {
                            var temps = logicService.기타.자동드레인(item.관경, item.수량 ?? 0);
                            lst.AddRange(temps);
                        }
                    }
                }
                if (lst.Any())
                {
                    printItems.Add(new PrintItem(PrintColors.LightGray, $"{number++}.", "자동드레인", "", null, "", null, lst.Sum(n => n.Amount), ""));
                    foreach (var item in lst)
                    {
                        printItems.Add(new PrintItem(PrintColors.White, item, ""));
                    }
                    tmpSmartItem.Amount += lst.Sum(n => n.Amount);
                }
            }
            {
                List<OrderItem> lst = new List<OrderItem>();
                foreach (var item in 정밀여과장치)
                {
                    if (!string.IsNullOrEmpty(item.관경))
                    {
                        if (item.수량 > 0)
                        {
                            var temps = logicService.기타.정밀여과장치(item.관경, item.수량 ?? 0);
                            lst.AddRange(temps);
                        }
                    }
                }
                if (lst.Any())
                {
                    printItems.Add(new PrintItem(PrintColors.LightGray, $"{number++}.", "정밀여과장치", "", null, "", null, lst.Sum(n => n.Amount), ""));
                    foreach (var item in lst)
                    {
                        printItems.Add(new PrintItem(PrintColors.White, item, ""));
                    }
                    // This is the last addition to the smart header, so its amount is final from
                    // here on.
                    tmpSmartItem.Amount += lst.Sum(n => n.Amount);
                }
            }
            // Requires a non-empty 공종 and a 용량 above zero. 구조물 may be empty, in which case it is
            // left out of the standard text. Example: 공종 "A", no 구조물, 용량 1500 gives "A,
            // Q=1,500㎥/일" under a culture that groups digits with commas.
            foreach (var item in 기존구조물철거)
            {
                var rate = item.할증.LaborRate();
                if (!string.IsNullOrEmpty(item.공종))
                {
                    if (item.용량 > 0)
                    {
                        List<OrderItem> lst = logicService.기타.기존구조물철거(item.공종, item.구조물, (double)item.용량, rate);

                        printItems.Add(new PrintItem(PrintColors.Silver, item.Title, "계(기존구조물철거)", $"{item.공종}, {(string.IsNullOrEmpty(item.구조물) ? "" : item.구조물 + ", ")}Q={item.용량:N0}㎥/일", null, "", null, lst.Sum(n => n.Amount), ""));
                        foreach (var temp in lst)
                        {
                            printItems.Add(new PrintItem(PrintColors.White, temp, ""));
                        }
                    }
                }
            }
            foreach (var item in 밸브실)
            {
                // All three strings must be non-empty; 가시설 is passed through without a check. A
                // header is written only if the calculator returns at least one item.
                var rate = item.할증.LaborRate();
                if (!string.IsNullOrEmpty(item.구분) && !string.IsNullOrEmpty(item.밸브실) && !string.IsNullOrEmpty(item.관경))
                {
                    var lst = logicService.기타.밸브실(item.구분, item.밸브실, item.관경, item.가시설, rate);
                    if (lst.Any())
                    {
                        printItems.Add(new PrintItem(PrintColors.Silver, item.Title, "계(밸브실)", $"{item.구분},{item.밸브실},D{item.관경}", null, "", null, lst.Sum(n => n.Amount), ""));
                        foreach (var temp in lst)
                        {
                            printItems.Add(new PrintItem(PrintColors.White, temp, ""));
                        }
                    }
                }
            }
            foreach (var item in 기존펌프교체)
            {
                // Null values fail each lifted comparison, so the double casts below only run on
                // present, positive numbers.
                if (item.양정 > 0 && item.대수 > 0 && item.유량 > 0)
                {
                    var lst = logicService.기타.기존펌프교체((double)item.유량, (double)item.양정, (double)item.대수);
                    if (lst.Any())
                    {
                        // The standard text shows 유량 with two decimals and 양정 as formatted by
                        // default.
                        printItems.Add(new PrintItem(PrintColors.Silver, item.Title, "계(기존펌프교체)", $"Q={item.유량:N2}㎥/분, {item.양정}m", null, "", null, lst.Sum(n => n.Amount), ""));
                        foreach (var temp in lst)
                        {
                            printItems.Add(new PrintItem(PrintColors.White, temp, ""));
                        }
                    }
                }
            }

            foreach (var item in GIS용역대가)
            {
                // A null or non-positive fee skips the item; otherwise the calculator's items are
                // totalled under one header.
                if (item.용역대가 > 0)
                {
                    var lst = logicService.기타.GIS용역대가((double)item.용역대가);
                    if (lst.Any())
                    {
                        printItems.Add(new PrintItem(PrintColors.Silver, item.Title, "계(GIS용역대가)", "", null, "", null, lst.Sum(n => n.Amount), ""));
                        foreach (var temp in lst)
                        {
                            printItems.Add(new PrintItem(PrintColors.White, temp, ""));
                        }
                    }
                }
            }
            // Raised after printItems is completely rebuilt, so listeners always read a finished
            // breakdown.
            OnReCalculated?.Invoke(this, new EventArgs());
        }

        public void Delete()
        {
            // Only signals; the collections and this order's own rows are left unchanged.
            OnDeleted?.Invoke(this, new EventArgs());
        }

        /// <summary>
        /// Builds a multi-line summary ending each line with CRLF. Each kind has its own counter
        /// starting at 1, separate from the Rename titles. Example: the second valid 밸브실 appears as
        /// "밸브실2" whatever its title number is.
        /// </summary>
        public string SummaryText(int number = 0)
        {
            var summary = "";
            var number2 = 1;
            foreach (var item in 진입도로)
            {
                if (item.연장.HasValue)
                    if (item.연장.Value > 0)
                    {
                        // string.Format prints a null 성토 or 절토 as an empty string, so a cleared
                        // value shows as "()" rather than 0.
                        summary += string.Format("※ 진입도로{0}: {1:N0}m, 성절토비율({2:N0}%)절토({3:N0}%), 할증({4}) \r\n"
                                                , number2++, item.연장, item.성토, item.절토, item.할증);
                    }
            }
            number2 = 1;
            foreach (var item in 가물막이)
            {
                if (item.연장.HasValue)
                    if (item.연장.Value > 0)
                    {
                        summary += string.Format("※ 가물막이{0}: {1:N0}m, 할증({2}) \r\n", number2++, item.연장, item.할증);
                    }
            }
            if (소규모유량수압감시.Any() || 스마트미터링.Any() || 관세척공사.Any() || 자동드레인.Any() || 정밀여과장치.Any())
            {
                // The group line is written whenever any smart-network child exists, even if none
                // of them passes the checks below and nothing follows it.
                summary += "※ 스마트관망관리\r\n";
                number2 = 1;
                foreach (var item in 소규모유량수압감시)
                {
                    if (!string.IsNullOrEmpty(item.관경))
                        if (item.수량 > 0)
                        {
                            // 관경 is a string, and string.Format ignores a format specifier on
                            // non-formattable values, so N0 has no effect and the text appears as
                            // entered after "D".
                            summary += string.Format("    ※ 소규모유량수압감시{0}: D{1:N0}mm, {2:N0}개소 \r\n", number2++, item.관경, item.수량);
                        }
                }
                number2 = 1;
                foreach (var item in 스마트미터링)
                {
                    if (!string.IsNullOrEmpty(item.관경))
                        if (item.수량 > 0)
                        {
                            // A null 디지털이미지전송장치 prints as empty inside the parentheses.
                            summary += string.Format("    ※ 스마트미터링{0}: D{1:N0}mm, {2:N0}개소, 디지털미디어 전송장치({3:N0}개소) \r\n", number2++, item.관경, item.수량, item.디지털이미지전송장치);
                        }
                }
                number2 = 1;
                foreach (var item in 관세척공사)
                {
                    if (!string.IsNullOrEmpty(item.공법) && !string.IsNullOrEmpty(item.관경))
                        if (item.수량 > 0)
                        {
                            // Unlike Calc, the 공법 text is shown here.
                            summary += string.Format("    ※ 관세척공사{0}: {1}, D{2:N0}mm, {3:N0}개소 \r\n", number2++, item.공법, item.관경, item.수량);
                        }
                }
                number2 = 1;
                foreach (var item in 자동드레인)
                {
                    if (!string.IsNullOrEmpty(item.관경))
                        if (item.수량 > 0)
                        {
                            summary += string.Format("    ※ 자동드레인{0}: D{1:N0}mm, {2:N0}개소 \r\n", number2++, item.관경, item.수량);
                        }
                }
                number2 = 1;
                foreach (var item in 정밀여과장치)
                {
                    if (!string.IsNullOrEmpty(item.관경))
                        if (item.수량 > 0)
                        {
                            summary += string.Format("    ※ 정밀여과장치{0}: D{1:N0}mm, {2:N0}개소 \r\n", number2++, item.관경, item.수량);
                        }
                }
            }
            number2 = 1;
            foreach (var item in 기존구조물철거)
            {
                if (!string.IsNullOrEmpty(item.공종))
                    if (item.용량 > 0)
                    {
                        // 구조물 and its trailing comma are added only when 구조물 is non-empty,
                        // matching the header standard built in Calc.
                        summary += string.Format("※ 기존구조물철거{0}: {1}, {2}Q={3:N0}㎥/일, 할증({4}) \r\n", number2++, item.공종, string.IsNullOrEmpty(item.구조물) ? "" : item.구조물 + ", ", item.용량, item.할증);
                    }
            }
            number2 = 1;
            foreach (var item in 밸브실)
            {
                if (!string.IsNullOrEmpty(item.구분) && !string.IsNullOrEmpty(item.밸브실) && !string.IsNullOrEmpty(item.관경))
                {
                    // 가시설 and 할증 are written through their own string form, so a null 가시설 prints
                    // as empty.
                    summary += string.Format("※ 밸브실{0}: {1}, {2}, D{3}, 가시설({4}), 할증({5}) \r\n", number2++, item.구분, item.밸브실, item.관경, item.가시설, item.할증);
                }
            }
            number2 = 1;
            foreach (var item in 기존펌프교체)
            {
                if (item.양정 > 0)
                    if (item.대수 > 0)
                        if (item.유량 > 0)
                        {
                            // Uses the same three checks as Calc, so the summary lists exactly the
                            // pump replacements that produced rows.
                            summary += string.Format("※ 기존펌프교체{0}: Q={1:N2}㎥/분, {2}m, {3:N0}대 \r\n", number2++, item.유량, item.양정, item.대수);
                        }
            }

            number2 = 1;
            foreach (var item in GIS용역대가)
            {
                if (item.용역대가 > 0)
                {
                    // The fee is formatted with two decimals and group separators.
                    summary += string.Format("※ GIS용역대가{0}: {1:N2}m \r\n", number2++, item.용역대가);
                }
            }
            return summary;
        }

        /// <summary>
        /// These are the backing fields for the collection properties below; the constructor always
        /// fills them, so they are non-null after construction unless a setter assigns null.
        /// </summary>
        private ObservableCollection<Order가물막이> _가물막이;
        private ObservableCollection<Order관세척공사> _관세척공사;
        private ObservableCollection<Order기존구조물철거> _기존구조물철거;
        private ObservableCollection<Order밸브실> _밸브실;
        private ObservableCollection<Order소규모유량수압감시> _소규모유량수압감시;
        private ObservableCollection<Order스마트미터링> _스마트미터링;
        private ObservableCollection<Order자동드레인> _자동드레인;
        private ObservableCollection<Order정밀여과장치> _정밀여과장치;
        private ObservableCollection<Order진입도로> _진입도로;
        private ObservableCollection<Order기존펌프교체> _기존펌프교체;
        private ObservableCollection<Order용역대가> _GIS용역대가;
        public ObservableCollection<Order가물막이> 가물막이
        {
            get => _가물막이;
            set
            {
                // ObservableCollection does not override Equals, so this is a reference
                // comparison: putting the same instance back does nothing. Children inside a newly
                // assigned collection are not hooked to Order_OnDeleted or Order_OnCalc; only
                // children added through AddOrderCommand are.
                if (Equals(가물막이, value))
                    return;
                _가물막이 = value;
                // Also notifies AddOrderCommand so bound controls fetch a fresh command instance
                // after a collection is replaced.
                this.OnPropertyChanged(nameof(this.AddOrderCommand));
                this.OnPropertyChanged(nameof(가물막이));
            }
        }
        public ObservableCollection<Order관세척공사> 관세척공사
        {
            get => _관세척공사;
            set
            {
                if (Equals(관세척공사, value))
                    return;
                _관세척공사 = value;
                this.OnPropertyChanged(nameof(this.AddOrderCommand));
                this.OnPropertyChanged(nameof(관세척공사));
            }
        }
        public ObservableCollection<Order기존구조물철거> 기존구조물철거
        {
            get => _기존구조물철거;
            set
            {
                if (Equals(기존구조물철거, value))
                    return;
                _기존구조물철거 = value;
                this.OnPropertyChanged(nameof(this.AddOrderCommand));
                this.OnPropertyChanged(nameof(기존구조물철거));
            }
        }
        public ObservableCollection<Order밸브실> 밸브실
        {
            get => _밸브실;
            set
            {
                if (Equals(밸브실, value))
                    return;
                _밸브실 = value;
                this.OnPropertyChanged(nameof(this.AddOrderCommand));
                this.OnPropertyChanged(nameof(밸브실));
            }
        }
        public ObservableCollection<Order소규모유량수압감시> 소규모유량수압감시
        {
            get => _소규모유량수압감시;
            set
            {
                if (Equals(소규모유량수압감시, value))
                    return;
                _소규모유량수압감시 = value;
                this.OnPropertyChanged(nameof(this.AddOrderCommand));
                this.OnPropertyChanged(nameof(소규모유량수압감시));
            }
        }
        public ObservableCollection<Order스마트미터링> 스마트미터링
        {
            get => _스마트미터링;
            set
            {
                if (Equals(스마트미터링, value))
                    return;
                _스마트미터링 = value;
                this.OnPropertyChanged(nameof(this.AddOrderCommand));
                this.OnPropertyChanged(nameof(스마트미터링));
            }
        }
        public ObservableCollection<Order자동드레인> 자동드레인
        {
            get => _자동드레인;
            set
            {
                if (Equals(자동드레인, value))
                    return;
                _자동드레인 = value;
                this.OnPropertyChanged(nameof(this.AddOrderCommand));
                this.OnPropertyChanged(nameof(자동드레인));
            }
        }
        public ObservableCollection<Order정밀여과장치> 정밀여과장치
        {
            get => _정밀여과장치;
            set
            {
                if (Equals(정밀여과장치, value))
                    return;
                _정밀여과장치 = value;
                this.OnPropertyChanged(nameof(this.AddOrderCommand));
                this.OnPropertyChanged(nameof(정밀여과장치));
            }
        }
        public ObservableCollection<Order진입도로> 진입도로
        {
            get => _진입도로;
            set
            {
                if (Equals(진입도로, value))
                    return;
                _진입도로 = value;
                this.OnPropertyChanged(nameof(this.AddOrderCommand));
                this.OnPropertyChanged(nameof(진입도로));
            }
        }
        public ObservableCollection<Order기존펌프교체> 기존펌프교체
        {
            get => _기존펌프교체;
            set
            {
                if (Equals(기존펌프교체, value))
                    return;
                _기존펌프교체 = value;
                this.OnPropertyChanged(nameof(this.AddOrderCommand));
                this.OnPropertyChanged(nameof(기존펌프교체));
            }
        }
        public ObservableCollection<Order용역대가> GIS용역대가
        {
            get => _GIS용역대가;
            set
            {
                if (Equals(GIS용역대가, value))
                    return;
                _GIS용역대가 = value;
                this.OnPropertyChanged(nameof(this.AddOrderCommand));
                this.OnPropertyChanged(nameof(GIS용역대가));
            }
        }

        /// <summary>
        /// Both overloads end in the same handler call; this one only wraps the name in event args.
        /// </summary>
        protected void OnPropertyChanged(string propertyName)
        {
            this.OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
        }

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The handler is copied to a local before the null check, so an unsubscribe between
            // the check and the call cannot cause a null dereference.
            PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if (propertyChanged == null)
                return;
            propertyChanged(this, eventArgs);
        }
    }
}
