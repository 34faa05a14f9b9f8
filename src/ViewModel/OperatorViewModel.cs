/*
 * Keeps a list of Order운영비 orders and a flat list of their print rows for binding. AddOrderCommand
 * creates an order, subscribes to its recalculation and deletion events and places it after the
 * existing ones, and ReCalcCommand calls Calc on every order. When any subscribed order raises
 * OnReCalculated or OnDeleted, Items is cleared and rebuilt from scratch from the orders'
 * PrintItems.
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
    public class OperatorViewModel : ViewModelBase
    {
        private ObservableCollection<IOrder> _orders = new ObservableCollection<IOrder>();
        private ObservableCollection<PrintItem> _items = new ObservableCollection<PrintItem>();
        #region Properties
        private bool _isBusy;
        /// <summary>
        /// PropertyChanged is raised only on a real change; assigning the current value does
        /// nothing.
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
                // Only the name 운영비 adds an order; any other parameter, null included, is ignored.
                return new RelayCommand<string>((name) =>
                {
                    if (name == "운영비")
                    {
                        Order운영비 order = new Order운영비();
                        order.OnReCalculated += Order_OnReCalculated;
                        order.OnDeleted += Order_OnDeleted;
                        // The order goes right after the last Order운영비, or at index 0 when none
                        // exists, so orders stay in creation order.
                        var last = Orders.OfType<Order운영비>().LastOrDefault();
                        if (last == null)
                        {
                            Orders.Insert(0, order);
                        }
                        else
                        {
                            Orders.Insert(Orders.IndexOf(last) + 1, order);
                        }
                    }
                }
                );
            }
        }
        #endregion Properties
        public OperatorViewModel()
        {
        }

        private void ReCalc()
        {
            foreach (IOrder order in Orders)
            {
                order.Calc();
            }
        }
        /// <summary>
        /// Concatenates each order's PrintItems in Orders order, with two blank Total rows between
        /// consecutive orders but none after the last. With no orders the loop never reaches
        /// Last().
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
            // The sender must be an IOrder or the cast throws. Both handlers are detached before
            // removal so the removed order can no longer rebuild Items.
            IOrder order = (IOrder)sender;
            order.OnDeleted -= Order_OnDeleted;
            order.OnReCalculated -= Order_OnReCalculated;
            Orders.Remove(order);

            // Same rebuild as on recalculation, now without the removed order; removing the only
            // order leaves Items empty.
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
