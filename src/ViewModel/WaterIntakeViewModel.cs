/*
 * Manages a list of water-intake orders of four types, grouped in the type order Order집수매거,
 * Order침사지, Order취수펌프장, Order강변여과, plus a flat list of their print rows. AddOrderCommand creates
 * an order of the named type, subscribes to its events, inserts it at the end of its group and
 * renumbers all titles through Rename. ReCalcCommand calls Calc on every order. Any subscribed
 * order raising OnReCalculated or OnDeleted causes Items to be cleared and rebuilt from every
 * order's PrintItems. Deletion also detaches the handlers and renumbers the remaining orders.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using GalaSoft.MvvmLight.Helpers;
using GalaSoft.MvvmLight.Messaging;
using ObbeLia.Model;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;

namespace ObbeLia.ViewModel
{
    public class WaterIntakeViewModel : ViewModelBase
    {
        private ObservableCollection<IOrder> _orders = new ObservableCollection<IOrder>();
        private ObservableCollection<PrintItem> _items = new ObservableCollection<PrintItem>();
        #region Properties
        private bool _isBusy;
        /// <summary>
        /// The setter skips equal values, so PropertyChanged fires only on a change.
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
                    // Group sizes are counted before inserting. An empty group starts at the sum
                    // of the sizes of the groups ahead of it.
                    int nCollection = Orders.OfType<Order집수매거>().Count();
                    int nBasin = Orders.OfType<Order침사지>().Count();
                    int nWellpump = Orders.OfType<Order취수펌프장>().Count();
                    if (name == "집수매거")
                    {
                        Order집수매거 order = new Order집수매거();
                        order.OnReCalculated += Order_OnReCalculated;
                        order.OnDeleted += Order_OnDeleted;
                        var last = Orders.OfType<Order집수매거>().LastOrDefault();
                        if (last == null)
                        {
                            Orders.Insert(0, order);
                        }
                        else
                        {
                            Orders.Insert(Orders.IndexOf(last) + 1, order);
                        }
                    }
                    else if (name == "침사지")
                    {
                        Order침사지 order = new Order침사지();
                        order.OnReCalculated += Order_OnReCalculated;
                        order.OnDeleted += Order_OnDeleted;
                        var last = Orders.OfType<Order침사지>().LastOrDefault();
                        if (last == null)
                        {
                            Orders.Insert(nCollection, order);
                        }
                        else
                        {
                            Orders.Insert(Orders.IndexOf(last) + 1, order);
                        }
                    }
                    else if (name == "취수펌프장")
                    {
                        Order취수펌프장 order = new Order취수펌프장();
                        order.OnReCalculated += Order_OnReCalculated;
                        order.OnDeleted += Order_OnDeleted;
                        var last = Orders.OfType<Order취수펌프장>().LastOrDefault();
                        if (last == null)
                        {
                            // Example: with two Order집수매거 and one Order침사지, the first Order취수펌프장
                            // lands at index 3, directly after them.
                            Orders.Insert(nCollection + nBasin, order);
                        }
                        else
                        {
                            Orders.Insert(Orders.IndexOf(last) + 1, order);
                        }
                    }
                    else if (name == "강변여과")
                    {
                        Order강변여과 order = new Order강변여과();
                        order.OnReCalculated += Order_OnReCalculated;
                        order.OnDeleted += Order_OnDeleted;
                        var last = Orders.OfType<Order강변여과>().LastOrDefault();
                        if (last == null)
                        {
                            // The first Order강변여과 starts after the other three groups.
                            Orders.Insert(nCollection + nBasin + nWellpump, order);
                        }
                        else
                        {
                            Orders.Insert(Orders.IndexOf(last) + 1, order);
                        }
                    }

                    // Runs for every parameter, including unrecognised names that added nothing,
                    // so titles are renumbered on each invocation.
                    Rename();
                }
                );
            }
        }
        #endregion Properties
        public WaterIntakeViewModel()
        {
        }

        /// <summary>
        /// Numbers titles with one counter running across the groups in type order, which matches
        /// each order's position while groups are contiguous. For example, two Order집수매거 and one
        /// Order침사지 become 1. 집수매거, 2. 집수매거 and 3. 침사지.
        /// </summary>
        private void Rename()
        {
            var collection = Orders.OfType<Order집수매거>();
            var basin = Orders.OfType<Order침사지>();
            var wellpump = Orders.OfType<Order취수펌프장>();
            var riverbank = Orders.OfType<Order강변여과>();
            int i = 1;
            foreach (Order집수매거 iter in collection)
            {
                iter.Title = string.Format("{0}. 집수매거", i++);
            }
            foreach (Order침사지 iter in basin)
            {
                iter.Title = string.Format("{0}. 침사지", i++);
            }
            foreach (Order취수펌프장 iter in wellpump)
            {
                iter.Title = string.Format("{0}. 취수펌프장", i++);
            }
            foreach (Order강변여과 iter in riverbank)
            {
                iter.Title = string.Format("{0}. 강변여과", i++);
            }
        }

        /// <summary>
        /// Calls Calc on each order in list order. Items is not touched here; it is rebuilt by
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
        /// Rebuilds Items as the orders' PrintItems in Orders order, with two blank Total rows
        /// between consecutive orders and none after the last. For example, orders A, B, C give A
        /// rows, 2 blanks, B rows, 2 blanks, C rows.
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
            // The sender must be an IOrder or the cast throws. Detaching both handlers first stops
            // the removed order from rebuilding Items later.
            IOrder order = (IOrder)sender;
            order.OnDeleted -= Order_OnDeleted;
            order.OnReCalculated -= Order_OnReCalculated;
            Orders.Remove(order);
            // Renumbering closes the gap left by the removed order, so titles stay consecutive:
            // deleting the order titled 2 turns the old 3 into 2.
            Rename();

            // Same rebuild as on recalculation; with no orders left, Items stays empty.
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
