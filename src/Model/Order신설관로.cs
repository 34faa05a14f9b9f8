/*
 * Holds one 신설관로 order entry as a bindable model whose setters raise PropertyChanged only on a
 * real change. 토사 and 암 are kept as complementary percentages: setting either writes 100 minus the
 * value into the other, and the equality guards stop the two setters from calling each other
 * endlessly. The constructor resolves services from the global service locator and copies its
 * defaults from 신설관로_기본값, supplying only 암 and letting 토사 be derived from it. Delete and Calc just
 * raise OnDeleted and OnCalc for subscribers.
 */
using System;
using System.ComponentModel;
using GalaSoft.MvvmLight.Command;
using Newtonsoft.Json;

namespace ObbeLia.Model
{
    /// <summary>
    /// 신설관로 Model
    /// </summary>
    public class Order신설관로 : INotifyPropertyChanged
    {
        private readonly Service.IRateDbService rateService;

        private readonly Service.IDefaultDbService defaultService;


        #region 관종

        private string _관종;
        public string 관종
        {
            set
            {
                // Ordinal comparison, so strings differing only in case count as a change; the
                // same value or null over null returns without notifying.
                if (string.Equals(_관종,value,StringComparison.Ordinal)) return;

                _관종 = value;

                OnPropertyChanged(new PropertyChangedEventArgs(nameof(관종)));
            }

            get
            {
                return _관종;
            }
        }

        #endregion //관종

        #region 관경

        private string _관경;
        public string 관경
        {
            set
            {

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

        #region 포장조건

        private string _포장조건;
        public string 포장조건
        {
            set
            {
                if (string.Equals(_포장조건, value, StringComparison.Ordinal)) return;

                _포장조건 = value;

                OnPropertyChanged(new PropertyChangedEventArgs(nameof(포장조건)));
            }

            get
            {
                return _포장조건;
            }
        }
        #endregion //포장조건

        #region 터파기조건

        private string _터파기조건;
        public string 터파기조건
        {
            set
            {

                if (string.Equals(_터파기조건, value, StringComparison.Ordinal)) return;

                _터파기조건 = value;

                OnPropertyChanged(new PropertyChangedEventArgs(nameof(터파기조건)));
            }

            get
            {
                return _터파기조건;
            }
        }
        #endregion //터파기조건

        #region 가시설

        private string _가시설;
        public string 가시설
        {
            set
            {
                if (string.Equals(_가시설, value, StringComparison.Ordinal)) return;

                _가시설 = value;


                OnPropertyChanged(new PropertyChangedEventArgs(nameof(가시설)));
            }

            get
            {
                return _가시설;
            }
        }
        #endregion //가시설

        #region 관연장

        private double? _관연장;
        public double? 관연장
        {
            set
            {
                // Nullable.Equals treats two nulls as equal, so re-clearing an empty length raises
                // nothing.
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

        #region 토사

        private double? _토사;
        public double? 토사
        {
            set
            {
                if (Nullable.Equals(토사, value)) return;

                _토사 = value;

                // Example: setting 토사 to 40 stores 40, then sets 암 to 60; the 암 setter assigns 토사
                // = 40 back, which now equals the stored value and returns, ending the cycle. A
                // null 토사 gives a null 암, since 100 - null is null, and no range check is made, so
                // 130 yields -30.
                암 = 100 - value;

                // A change made here notifies 토사 twice, once from the nested 암 setter and once
                // here, and 암 once.
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(토사)));
            }

            get
            {
                return _토사;
            }
        }
        #endregion //토사

        #region 암

        private double? _암;
        public double? 암
        {
            set
            {
                // Reads the field directly; the result is the same as going through the getter.
                if (Nullable.Equals(_암, value)) return;

                _암 = value;

                // _암 is stored first so that when the 토사 setter writes back 100 - (100 - value)
                // the guard above sees an equal value and stops.
                토사 = 100 - value;

                // Raised unconditionally: if the nested 토사 setter returned early this is 토사's only
                // notification, otherwise it is a second one.
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(토사)));
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(암)));
            }

            get
            {
                return _암;
            }
        }
        #endregion //암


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
        /// Not set by the constructor, so it stays null until a caller assigns it.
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
        public Order신설관로()
        {
            // Both services must be registered with ServiceLocator.Current before construction;
            // otherwise no default is applied and construction fails.
            rateService = CommonServiceLocator.ServiceLocator.Current.GetInstance<Service.IRateDbService>();
            defaultService = CommonServiceLocator.ServiceLocator.Current.GetInstance<Service.IDefaultDbService>();

            관종 = defaultService.신설관로_기본값.신설관로_관종;
            관경 = defaultService.신설관로_기본값.신설관로_관경;
            포장조건 = defaultService.신설관로_기본값.신설관로_포장조건;
            터파기조건 = defaultService.신설관로_기본값.신설관로_터파기조건;
            가시설 = defaultService.신설관로_기본값.신설관로_가시설;
            관연장 = defaultService.신설관로_기본값.신설관로_관연장;
            // Only 암 is read from the defaults; its setter derives 토사, so a default 암 of 30 leaves
            // 토사 at 70.
            암 = defaultService.신설관로_기본값.신설관로_암;
            할증 = defaultService.신설관로_기본값.신설관로_할증;
        }

        #endregion //생성자

        #region Event

        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // With no subscribers the null-conditional invoke does nothing.
            PropertyChanged?.Invoke(this, eventArgs);
        }


        public event EventHandler OnDeleted;
        public void Delete()
        {
            // Only raises the event; the instance is left unchanged.
            OnDeleted?.Invoke(this, EventArgs.Empty);
        }

        public event EventHandler OnCalc;
        public void Calc()
        {
            // Carries no calculation itself; subscribers receive this instance as sender.
            OnCalc?.Invoke(this, EventArgs.Empty);
        }
        #endregion //Event

    }

}
