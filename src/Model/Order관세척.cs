/*
 * Holds one 관세척 order entry as a bindable model: each property setter stores a new value and
 * raises PropertyChanged only when it differs from the stored one, so bound views are not
 * refreshed for nothing. The constructor resolves two services through the global service locator
 * and fills the fields from the 관세척및관갱생_기본값 defaults. Delete and Calc hold no logic of their own;
 * they only raise OnDeleted and OnCalc and leave the handling to subscribers.
 */
using System;
using System.ComponentModel;
using GalaSoft.MvvmLight.Command;
using Newtonsoft.Json;

namespace ObbeLia.Model
{
    /// <summary>
    /// 관세척 Model
    /// </summary>
    public class Order관세척 : INotifyPropertyChanged
    {
        /// <summary>
        /// Resolved once in the constructor from the service locator and, being readonly, never
        /// reassigned afterwards.
        /// </summary>
        private readonly Service.IRateDbService rateService;

        private readonly Service.IDefaultDbService defaultService;


        #region 관세척 구분

        private string _관세척_구분;
        public string 관세척_구분
        {
            set
            {
                // Ordinal comparison: a value that differs only in case, such as "a" versus "A",
                // counts as a change and notifies, while assigning the same string, or null over
                // null, returns early.
                if (string.Equals(_관세척_구분, value, StringComparison.Ordinal)) return;

                _관세척_구분 = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(관세척_구분)));
            }

            get
            {
                return _관세척_구분;
            }
        }
        #endregion //관세척 구분


        #region 관세척 관경

        private string _관세척_관경;
        public string 관세척_관경
        {
            set
            {
                if (string.Equals(_관세척_관경, value, StringComparison.Ordinal)) return;

                _관세척_관경 = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(관세척_관경)));
            }

            get
            {
                return _관세척_관경;
            }
        }
        #endregion //관세척 관경

        #region 관세척 수량

        private double? _관세척_수량;
        public double? 관세척_수량
        {
            set
            {
                // Nullable.Equals treats two nulls as equal but null and 0 as different, so
                // clearing an empty quantity raises nothing while changing null to 0 does.
                if (Nullable.Equals(관세척_수량, value)) return;

                _관세척_수량 = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(관세척_수량)));
            }

            get
            {
                return _관세척_수량;
            }
        }
        #endregion //관세척 수량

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

        #region Title

        private string _title;
        /// <summary>
        /// The constructor never assigns Title, so it stays null until a caller sets it.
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

        #region 생성자
        /// <summary>
        /// Defaults come from the pipe cleaning and rehabilitation set.
        /// </summary>
        public Order관세척()
        {
            // ServiceLocator.Current must already provide both services when an instance is
            // created; otherwise construction fails before any default is applied.
            rateService = CommonServiceLocator.ServiceLocator.Current.GetInstance<Service.IRateDbService>();
            defaultService = CommonServiceLocator.ServiceLocator.Current.GetInstance<Service.IDefaultDbService>();

            // These assignments run through the setters, but no handler can be attached during
            // construction, so their notifications reach no one; a null 관세척및관갱생_기본값 makes the
            // constructor throw NullReferenceException.
            관세척_구분 = defaultService.관세척및관갱생_기본값.관세척_구분;
            관세척_관경 = defaultService.관세척및관갱생_기본값.관세척_관경;
            관세척_수량 = defaultService.관세척및관갱생_기본값.관세척_수량;
            할증 = defaultService.관세척및관갱생_기본값.관세척_할증;
        }

        #endregion //생성자

        #region Event

        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The null-conditional invoke makes raising with no subscribers a no-op.
            PropertyChanged?.Invoke(this, eventArgs);
        }


        public event EventHandler OnDeleted;
        public void Delete()
        {
            // Only signals; the instance itself is not changed or released here.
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
