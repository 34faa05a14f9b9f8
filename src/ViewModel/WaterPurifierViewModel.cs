/*
 * Manages a list of purifier process orders grouped in a fixed order: Order표준정수공정 with Name
 * 급속여과공정, Order표준정수공정 with Name 고도정수공정, Order완속여과공정, then OrderFA개량, plus a flat list of their
 * print rows. The one class Order표준정수공정 backs two groups, told apart by their Name.
 * AddOrderCommand creates and subscribes an order, inserts it at the end of its group and
 * renumbers titles via Rename, and ReCalcCommand calls Calc on every order. A subscribed order
 * raising OnReCalculated or OnDeleted makes Items be rebuilt from all orders' PrintItems. Deletion
 * also detaches the handlers and renumbers the remaining orders.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Helpers;
using ObbeLia.Model;
using System;
using System.Collections.ObjectModel;
using System.Linq;

namespace ObbeLia.ViewModel
{
    public class WaterPurifierViewModel : ViewModelBase
    {
        private ObservableCollection<IOrder> _orders = new ObservableCollection<IOrder>();
        private ObservableCollection<PrintItem> _items = new ObservableCollection<PrintItem>();
        #region Properties
        private bool _isBusy;
        /// <summary>
        /// PropertyChanged fires only when the value changes.
        /// </summary>
        public bool IsBusy
        {
            get { return _isBusy; }
            set
            {
                if (_isBusy == value)
                    return;
                _isBusy = value;
                RaisePropertyChanged("IsBusy");
            }
        }
        public ObservableCollection<IOrder> Orders { get => _orders; }

        public ObservableCollection<PrintItem> Items { get => _items; }

        public RelayCommand ReCalcCommand
        {
            get
            {
                return new RelayCommand(ReCalc);
            }
        }

        public RelayCommand<string> AddOrderCommand
        {
            get
            {
                return new RelayCommand<string>((name) =>
                {
                    // Counts are taken before insertion, with the two Order표준정수공정 groups counted
                    // separately by Name. Sums of these counts give the index where an empty group
                    // begins.
                    int nStandRapid = Orders.OfType<Order표준정수공정>().Where(n => n.Name == "급속여과공정").Count();
                    int nStandCompound = Orders.OfType<Order표준정수공정>().Where(n => n.Name == "고도정수공정").Count();
                    int nSlow = Orders.OfType<Order완속여과공정>().Count();
                    if (name == "급속여과공정")
                    {
                        Order표준정수공정 order = new Order표준정수공정(name);
                        order.OnReCalculated += Order_OnReCalculated;
                        order.OnDeleted += Order_OnDeleted;
                        // Filtering by Name makes the new order follow the last order of its own
                        // group, not the last order of the other Order표준정수공정 group.
                        var last = Orders.OfType<Order표준정수공정>().Where(n => n.Name == "급속여과공정").LastOrDefault();
                        if (last == null)
                        {
                            Orders.Insert(0, order);
                        }
                        else
                        {
                            Orders.Insert(Orders.IndexOf(last) + 1, order);
                        }
                    }
                    else if (name == "고도정수공정")
                    {
                        Order표준정수공정 order = new Order표준정수공정(name);
                        order.OnReCalculated += Order_OnReCalculated;
                        order.OnDeleted += Order_OnDeleted;
                        var last = Orders.OfType<Order표준정수공정>().Where(n => n.Name == "고도정수공정").LastOrDefault();
                        if (last == null)
                        {
                            // With no 고도정수공정 orders yet, the first one goes right after the 급속여과공정
                            // group, e.g. at index 2 when there are two of those.
                            Orders.Insert(nStandRapid, order);
                        }
                        else
                        {
                            Orders.Insert(Orders.IndexOf(last) + 1, order);
                        }
                    }
                    else if (name == "완속여과공정")
                    {
                        Order완속여과공정 order = new Order완속여과공정();
                        order.OnReCalculated += Order_OnReCalculated;
                        order.OnDeleted += Order_OnDeleted;
                        var last = Orders.OfType<Order완속여과공정>().LastOrDefault();
                        if (last == null)
                        {
                            Orders.Insert(nStandRapid + nStandCompound, order);
                        }
                        else
                        {
                            Orders.Insert(Orders.IndexOf(last) + 1, order);
                        }
                    }
                    else if (name == "F/A개량")
                    {
                        OrderFA개량 order = new OrderFA개량();
                        order.OnReCalculated += Order_OnReCalculated;
                        order.OnDeleted += Order_OnDeleted;
                        var last = Orders.OfType<OrderFA개량>().LastOrDefault();
                        if (last == null)
                        {
                            // Example: two 급속여과공정, one 고도정수공정 and no Order완속여과공정 put the first
                            // OrderFA개량 at index 3.
                            Orders.Insert(nStandRapid + nStandCompound + nSlow, order);
                        }
                        else
                        {
                            Orders.Insert(Orders.IndexOf(last) + 1, order);
                        }
                    }

                    // Renumbering runs on every invocation, even when the name matched no branch
                    // and nothing was added.
                    Rename();
                }
                );
            }
        }
        #endregion Properties
        public WaterPurifierViewModel()
        {
        }

        private void Rename()
        {
            // One counter runs across all four groups in list order, and the two Order표준정수공정
            // groups take their label from Name. For example, one order of each group gives 1.
            // 급속여과공정, 2. 고도정수공정, 3. 완속여과공정 and 4. F/A개량.
            int i = 1;
            var standrapid = Orders.OfType<Order표준정수공정>().Where(n => n.Name == "급속여과공정");
            var standcompound = Orders.OfType<Order표준정수공정>().Where(n => n.Name == "고도정수공정");
            var slow = Orders.OfType<Order완속여과공정>();
            var facon = Orders.OfType<OrderFA개량>();
            foreach (Order표준정수공정 iter in standrapid)
            {
                iter.Title = string.Format("{0}. {1}", i++, iter.Name);
            }
            foreach (Order표준정수공정 iter in standcompound)
            {
                iter.Title = string.Format("{0}. {1}", i++, iter.Name);
            }
            foreach (Order완속여과공정 iter in slow)
            {
                iter.Title = string.Format("{0}. 완속여과공정", i++);
            }
            foreach (OrderFA개량 iter in facon)
            {
                iter.Title = string.Format("{0}. F/A개량", i++);
            }
        }

        /// <summary>
        /// Calls Calc on every order. Items is not touched here; it is rebuilt by
        /// Order_OnReCalculated when an order raises that event.
        /// </summary>
        private void ReCalc()
        {
            foreach (IOrder order in Orders)
            {
                order.Calc();
            }
        }
        /// <summary>
        /// Rebuilds Items from scratch from each order's PrintItems in Orders order, separated by
        /// two blank Total rows that are left out after the final order. An empty Orders never
        /// reaches Last().
        /// </summary>
        private void Order_OnReCalculated(object sender, EventArgs e)
        {
            Items.Clear();
            foreach (IOrder order in Orders)
            {
                foreach (PrintItem iter in order.PrintItems)
                {
                    Items.Add(iter);
                }
                if (Orders.Last() != order)
                {
                    Items.Add(new PrintItem(PrintColors.Total, (OrderItem)null, ""));
                    Items.Add(new PrintItem(PrintColors.Total, (OrderItem)null, ""));
                }
            }
        }

        private void Order_OnDeleted(object sender, EventArgs e)
        {
            // The cast throws if the sender is not an IOrder. Handlers come off before removal so
            // the deleted order cannot rebuild Items again.
            IOrder order = (IOrder)sender;
            order.OnDeleted -= Order_OnDeleted;
            order.OnReCalculated -= Order_OnReCalculated;
            Orders.Remove(order);
            // Renumbers before the rebuild so the remaining titles stay consecutive.
            Rename();

            // Same rebuild as Order_OnReCalculated; deleting the last remaining order leaves Items
            // empty.
            Items.Clear();
            foreach (IOrder iter in Orders)
            {
                foreach (PrintItem item in iter.PrintItems)
                {
                    Items.Add(item);
                }
                if (Orders.Last() != iter)
                {
                    Items.Add(new PrintItem(PrintColors.Total, (OrderItem)null, ""));
                    Items.Add(new PrintItem(PrintColors.Total, (OrderItem)null, ""));
                }
            }
        }
    }
}
