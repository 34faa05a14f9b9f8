/*
 * Holds one 해저관로 order entry as a bindable model whose 관경, 관연장, Title and 할증 setters raise
 * PropertyChanged only when the value changes. The constructor resolves services from the global
 * service locator and fills 관경, 관연장 and 할증 from the 해저관로_ fields of 신설관로_기본값, the same defaults
 * object Order신설관로 reads. Delete and Calc only raise OnDeleted and OnCalc.
 */
using System;
using System.ComponentModel;
using GalaSoft.MvvmLight.Command;
using Newtonsoft.Json;

namespace ObbeLia.Model
{
    /// <summary>
    /// 해저관로 Model
    /// </summary>
    public class Order해저관로 : INotifyPropertyChanged
    {
        private readonly Service.IRateDbService rateService;

        private readonly Service.IDefaultDbService defaultService;
        #region 관경

        private string _관경;
        public string 관경
        {
            set
            {
                // Ordinal comparison: a case-only difference counts as a change, while the same
                // value or null over null returns early.
                if (string.Equals(_관경, value, StringComparison.Ordinal)) return;

                _관경 = value;

                OnPropertyChanged(new PropertyChangedEventArgs(nameof(관경)));
            }

            get
            {
                return _관경;
            }
        }
        #endregion //관경

        #region 관연장

        private double? _관연장;
        public double? 관연장
        {
            set
            {
                // Two nulls compare equal, so re-clearing an empty length raises no notification.
                if (Nullable.Equals(관연장, value)) return;

                _관연장 = value;

                OnPropertyChanged(new PropertyChangedEventArgs(nameof(관연장)));
            }

            get
            {
                return _관연장;
            }
        }
        #endregion //관연장

        #region Title

        private string _title;
        /// <summary>
        /// Never set by the constructor, so it remains null until assigned.
        /// </summary>
        public string Title
        {
            set
            {
                if (string.Equals(_title, value, StringComparison.Ordinal)) return;

                _title = value;

                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Title)));
            }

            get
            {
                return _title;
            }
        }
        #endregion

        #region 할증

        private string _할증;
        public string 할증
        {
            set
            {
                if (string.Equals(_할증, value, StringComparison.Ordinal)) return;

                _할증 = value;

                OnPropertyChanged(new PropertyChangedEventArgs(nameof(할증)));
            }

            get
            {
                return _할증;
            }
        }
        #endregion

        #region 생성자
        public Order해저관로()
        {
            // ServiceLocator.Current must supply both services before any instance is created.
            rateService = CommonServiceLocator.ServiceLocator.Current.GetInstance<Service.IRateDbService>();
            defaultService = CommonServiceLocator.ServiceLocator.Current.GetInstance<Service.IDefaultDbService>();

            // Defaults come from 신설관로_기본값; if that object is null the constructor throws
            // NullReferenceException.
            관경 = defaultService.신설관로_기본값.해저관로_관경;
            관연장 = defaultService.신설관로_기본값.해저관로_연장;
            할증 = defaultService.신설관로_기본값.해저관로_할증;
        }

        #endregion //생성자

        #region Event

        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Raising with no subscribers is a no-op.
            PropertyChanged?.Invoke(this, eventArgs);
        }


        public event EventHandler OnDeleted;
        public void Delete()
        {
            OnDeleted?.Invoke(this, EventArgs.Empty);
        }

        public event EventHandler OnCalc;
        public void Calc()
        {
            OnCalc?.Invoke(this, EventArgs.Empty);
        }
        #endregion //Event

    }
}
