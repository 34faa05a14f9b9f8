/*
 * Holds one 기타공사 order, created in the constructor, and mirrors its print rows into Items.
 * ReCalcCommand calls the order's Calc, and the order's OnReCalculated event then clears Items and
 * refills it from the order's PrintItems.
 */
using System;
using GalaSoft.MvvmLight;
using System.Collections.ObjectModel;
using ObbeLia.Model;
using GalaSoft.MvvmLight.CommandWpf;

namespace ObbeLia.ViewModel
{
    /// <summary>
    /// 기타공사 
    /// </summary>
    public class EtcViewModel : ViewModelBase
    {
        #region Fields
        private bool _isBusy;
        Order기타공사 _order;
        #endregion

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

        public Order기타공사 Order => _order;

        public ObservableCollection<PrintItem> Items => _items;
        #endregion Public Property

        private ObservableCollection<PrintItem> _items = new ObservableCollection<PrintItem>();

        #region Public Command
        public RelayCommand ReCalcCommand => new RelayCommand(ReCalc);

        public RelayCommand<string> AddOrderCommand =>
            new RelayCommand<string>((name) =>
            {

            });
        #endregion Public Command

        #region Init, Load, Unload

        public EtcViewModel()
        {
            _order = new Order기타공사();
            // This subscription is what keeps Items current; without it Calc would run but the
            // bound list would not change.
            _order.OnReCalculated += Order_OnReCalculated;
        }
        #endregion Init, Load, Unload

        #region Event Methods

        private void ReCalc()
        {
            if(Order != null)
            {
                Order.Calc();
            }
        }

        private void Order_OnReCalculated(object sender, EventArgs e)
        {
            // Items is cleared before the null check, so with no order the list ends up empty
            // rather than keeping old rows.
            Items.Clear();
            if(Order != null)
            {
                foreach (var item in Order.PrintItems)
                    Items.Add(item);
            }
        }

        #endregion Event Methods
    }
}
