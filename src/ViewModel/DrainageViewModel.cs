/*
 * Keeps an ordered list of 배수지 orders and a flat list of print rows built from them.
 * AddOrderCommand creates an order, subscribes to its recalculation and deletion events, inserts
 * it and renumbers the titles, while ReCalcCommand asks every order to calculate. Each order's
 * OnReCalculated or OnDeleted event rebuilds Items from all orders still in the list, with two
 * blank Total rows between neighbouring orders.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using ObbeLia.Model;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace ObbeLia.ViewModel
{
    public class DrainageViewModel : ViewModelBase
    {
        #region Fileds
        private bool _isBusy;
        #endregion Fileds

        #region Public Property
        public bool IsBusy
        {
            get => _isBusy;
            set
            {
                if (_isBusy == value) { return; }
                _isBusy = value;
                RaisePropertyChanged(nameof(IsBusy));
            }
        }

        public ObservableCollection<IOrder> Orders => _orders;

        public ObservableCollection<PrintItem> Items => _items;
        #endregion Public Property

        private ObservableCollection<IOrder> _orders = new ObservableCollection<IOrder>();
        private ObservableCollection<PrintItem> _items = new ObservableCollection<PrintItem>();

        #region Public Command
        /// <summary>
        /// The getter builds a new RelayCommand on every read, and both commands act on the same
        /// Orders collection.
        /// </summary>
        public RelayCommand ReCalcCommand => new RelayCommand(ReCalc);

        public RelayCommand<string> AddOrderCommand =>
            new RelayCommand<string>((name) =>
            {
                if (name == "배수지")
                {
                    Order배수지 order = new Order배수지();
                    order.OnReCalculated += Order_OnReCalculated;
                    order.OnDeleted += Order_OnDeleted;
                    // A new order goes right after the last existing 배수지 order, or first when
                    // there is none; with three orders present it lands at index 3.
                    var last = Orders.OfType<Order배수지>().LastOrDefault();
                    if(last == null)
                    {
                        Orders.Insert(0, order);
                    }
                    else
                    {
                        Orders.Insert(Orders.IndexOf(last) + 1, order);
                    }
                }
                // Runs for any name, so an unrecognised name adds nothing but still renumbers.
                Rename();
            });
        #endregion Public Command

        #region Init, Load, Unload

        public DrainageViewModel()
        {
        }
        #endregion Init, Load, Unload

        #region Private Methods
        /// <summary>
        /// Numbers orders by position: three orders get "1. 배수지" to "3. 배수지", and deleting the
        /// second turns the third into "2. 배수지". The loop casts every entry, so Orders must hold
        /// only Order배수지.
        /// </summary>
        void Rename()
        {
            var c = 1;
            foreach (Order배수지 order in Orders)
            {
                order.Title = $"{c++}. 배수지";
            }
        }
        #endregion Private Methods


        #region Event Methods

        private void ReCalc()
        {
            foreach (IOrder order in Orders)
            {
                order.Calc();
            }
        }

        private void Order_OnReCalculated(object sender, EventArgs e)
        {
            // Rebuilds from scratch rather than touching only the sender's rows. Orders with 3 and
            // 4 print rows give 3 + 2 separators + 4 = 9 rows, and no separator follows the last
            // order.
            Items.Clear();
            foreach (IOrder order in Orders)
            {
                foreach (var item in order.PrintItems)
                    Items.Add(item);

                if (Orders.Last() != order)
                {
                    Items.Add(new PrintItem(PrintColors.Total, null));
                    Items.Add(new PrintItem(PrintColors.Total, null));
                }
            }
        }

        private void Order_OnDeleted(object sender, EventArgs e)
        {
            IOrder order = (IOrder)sender;
            // Unsubscribing first stops the removed order from starting further rebuilds. The
            // rebuild below matches Order_OnReCalculated and leaves Items empty once no orders
            // remain.
            order.OnDeleted -= Order_OnDeleted;
            order.OnReCalculated -= Order_OnReCalculated;
            Orders.Remove(order);
            Rename();
            Items.Clear();
            foreach (IOrder forder in Orders)
            {
                foreach (var item in forder.PrintItems)
                    Items.Add(item);

                if (Orders.Last() != forder)
                {
                    Items.Add(new PrintItem(PrintColors.Total, null));
                    Items.Add(new PrintItem(PrintColors.Total, null));
                }
            }
        }

        #endregion Event Methods
    }

}
