/*
 * Keeps an ordered list of 가압장 orders and a flat list of print rows built from them.
 * AddOrderCommand creates an order, hooks its recalculation and deletion events, inserts it and
 * renumbers the titles, while ReCalcCommand asks every order to calculate. Each order's
 * OnReCalculated or OnDeleted event rebuilds Items from all orders still in the list, with two
 * blank Total rows between neighbouring orders.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.CommandWpf;
using ObbeLia.Model;
using System;
using System.Collections.ObjectModel;
using System.Linq;

namespace ObbeLia.ViewModel
{
    /// <summary>
    /// 가압시설
    /// </summary>
    public class PressureViewModel : ViewModelBase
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
        /// The getter returns a new RelayCommand on each read; both commands work on the same
        /// Orders collection.
        /// </summary>
        public RelayCommand ReCalcCommand => new RelayCommand(ReCalc);

        public RelayCommand<string> AddOrderCommand =>
            new RelayCommand<string>((name) =>
            {
                if (name == "가압장")
                {
                    Order가압장 order = new Order가압장();
                    order.OnReCalculated += Order_OnReCalculated;
                    order.OnDeleted += Order_OnDeleted;
                    // A new order is placed right after the last existing 가압장 order, or at the
                    // front when there is none; with two orders present it goes to index 2.
                    var last = Orders.OfType<Order가압장>().LastOrDefault();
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

        public PressureViewModel()
        {
        }
        #endregion Init, Load, Unload

        #region Private Methods
        /// <summary>
        /// Titles follow list position: four orders become "1. 가압장" to "4. 가압장", and removing the
        /// first shifts each later title down by one. The loop casts every entry, so Orders must
        /// hold only Order가압장.
        /// </summary>
        void Rename()
        {
            var c = 1;
            foreach (Order가압장 order in Orders)
            {
                order.Title = $"{c++}. 가압장";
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
            // Rebuilds the whole list rather than only the sender's rows. Orders with 2, 5 and 1
            // print rows give 2 + 2 + 5 + 2 + 1 = 12 rows, with no separator after the last order.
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
            // Detaching both handlers first keeps the removed order from starting further
            // rebuilds. The rebuild below matches Order_OnReCalculated, and Items stays empty once
            // the last order is gone.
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
