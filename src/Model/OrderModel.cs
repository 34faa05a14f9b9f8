/*
 * Defines one bindable input record for each kind of work item, each holding nullable numbers,
 * text fields and a title that a view can edit. Every property setter returns early when the new
 * value equals the stored one, using Nullable.Equals for numbers and ordinal comparison for text;
 * otherwise it stores the value and raises PropertyChanged with the property's name. Delete and
 * Calc do no work of their own; they raise OnDeleted or OnCalc, and subscribers remove or
 * recalculate the item. Every class except the first gets its services from the global service
 * locator, and most of them seed their inputs from the shared defaults record. The locator
 * therefore has to be set up before those items are created.
 */
using System;
using System.Windows;
using System.ComponentModel;
using System.Windows.Controls;
using ObbeLia.Service;

namespace ObbeLia.Model
{
    /// <summary>
    /// Holds one nullable amount and a title. It is the only class here whose constructor neither
    /// resolves services nor assigns defaults, so both properties start as null.
    /// </summary>
    public class Order용역대가 : INotifyPropertyChanged
    {
        /// <summary>
        /// Null stands for "not entered". The setter treats null-to-null as unchanged and raises
        /// nothing.
        /// </summary>
        double? _용역대가;
        string _title;

        /// <summary>
        /// Raised only after a setter has stored a different value. The name comes from nameof, so
        /// a rename keeps the event text and the property in step.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        public Order용역대가()
        {
        }
        public double? 용역대가
        {
            get => _용역대가;
            set
            {
                // The comparison goes through the getter, which returns the field directly.
                // Assigning 5 twice therefore raises one notification, not two.
                if (Nullable.Equals(용역대가, value)) return;
                _용역대가=value;
                OnPropertyChanged(nameof(용역대가));
            }
        }

        public string Title
        {
            get => _title;
            set
            {
                // Ordinal comparison treats values that differ only in letter case as a change.
                // Two nulls count as equal, so nothing is raised for them.
                if (String.Equals(_title, value, StringComparison.Ordinal)) return;
                _title=value;
                OnPropertyChanged(nameof(Title));
            }
        }

        /// <summary>
        /// The item never removes itself from anything. Whatever subscribes decides what deletion
        /// means.
        /// </summary>
        public event EventHandler OnDeleted;

        /// <summary>
        /// Passes this instance as the sender, so one handler can serve many items. With no
        /// subscriber, the call does nothing.
        /// </summary>
        public void Delete() { OnDeleted?.Invoke(this, EventArgs.Empty); }


        /// <summary>
        /// Signals that a result should be recomputed from the current property values. The item
        /// keeps no result field of its own.
        /// </summary>
        public event EventHandler OnCalc;

        public void Calc() { OnCalc?.Invoke(this, EventArgs.Empty);}

        /// <summary>
        /// Protected, so only this class can raise notifications through it. The null-conditional
        /// invoke means assignments made in the constructor raise nothing, because no handler can
        /// be attached before the constructor returns.
        /// </summary>
        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// Three nullable numeric inputs and a title. The constructor resolves both services but
    /// assigns no defaults, so every input starts as null, unlike most of the items below.
    /// </summary>
    public class Order기존펌프교체 : INotifyPropertyChanged
    {
        IRateDbService rateService;
        IDefaultDbService defaultService;
        double? _유량;
        double? _양정;
        double? _대수;
        string _title;

        public event PropertyChangedEventHandler PropertyChanged;

        public Order기존펌프교체()
        {
            // ServiceLocator.Current has to be configured before this constructor runs. Each new
            // item asks the locator again rather than sharing one resolved instance.
            rateService = CommonServiceLocator.ServiceLocator.Current.GetInstance<IRateDbService>();
            defaultService = CommonServiceLocator.ServiceLocator.Current.GetInstance<IDefaultDbService>();
        }

        public double? 대수
        {
            get => _대수;
            set
            {
                // Same early-return guard as the other numeric setters. Changing 대수 raises exactly
                // one notification, named 대수.
                if (Nullable.Equals(대수, value)) return;
                _대수 = value;
                OnPropertyChanged(nameof(대수));
            }
        }

        public double? 양정
        {
            get => _양정;
            set
            {
                if (Nullable.Equals(양정, value)) return;
                _양정 = value;
                OnPropertyChanged(nameof(양정));
            }
        }

        public double? 유량
        {
            get => _유량;
            set
            {
                if (Nullable.Equals(유량, value)) return;
                _유량 = value;
                OnPropertyChanged(nameof(유량));
            }
        }

        public string Title
        {
            get => _title;
            set
            {
                if (String.Equals(_title, value, StringComparison.Ordinal)) return;
                _title = value;
                OnPropertyChanged(nameof(Title));
            }
        }

        /// <summary>
        /// Deletion is delegated to subscribers, as in every item in this file. Raising the event
        /// leaves the values in this item as they were.
        /// </summary>
        public event EventHandler OnDeleted;

        public void Delete() { OnDeleted?.Invoke(this, EventArgs.Empty); }


        public event EventHandler OnCalc;

        public void Calc() { OnCalc?.Invoke(this, EventArgs.Empty);}

        /// <summary>
        /// Each class carries its own copy of this helper rather than inheriting one. A change to
        /// notification behaviour therefore has to be repeated in every class.
        /// </summary>
        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// Besides 연장 and 할증, this item holds 성토 and 절토 as a complementary pair. The two setters keep
    /// them summing to 100 whenever one is set to a non-null value.
    /// </summary>
    public class Order진입도로 : INotifyPropertyChanged
    {
        IRateDbService rateService;
        IDefaultDbService defaultService;
        double? _성토;
        double? _절토;
        double? _연장;
        string _할증;
        string _title;

        public event PropertyChangedEventHandler PropertyChanged;

        public Order진입도로()
        {
            // The defaults service is used at once below. A missing registration therefore stops
            // construction before any property is seeded.
            rateService = CommonServiceLocator.ServiceLocator.Current.GetInstance<IRateDbService>();
            defaultService = CommonServiceLocator.ServiceLocator.Current.GetInstance<IDefaultDbService>();
            // Defaults are assigned through the setters, not the fields. Any side effects in a
            // setter also run here.
            연장 = defaultService.기타공사_기본값.진입도로_연장;
            // Setting 절토 also drives 성토 through the paired setter. A default of 60 leaves 성토 at
            // 40, so 성토 needs no default of its own.
            절토 = defaultService.기타공사_기본값.진입도로_절토;
            // 할증 is kept as text. This class neither parses nor checks it.
            할증 = defaultService.기타공사_기본값.진입도로_할증;
        }
        public double? 성토
        {
            get => _성토;
            set
            {
                // This guard is what ends the mutual calls between 성토 and 절토. Without it, each
                // setter would call the other forever.
                if (Nullable.Equals(성토, value)) return;
                _성토=value;
                // The field is written before the partner is updated, so the partner's echo of 100
                // minus its own value meets the guard above at once. Trace for 30: _성토 becomes 30,
                // 절토 receives 70 and calls back with 30, which returns immediately; then 절토
                // notifies, then 성토 notifies. Null gives 100 - null = null, so clearing one clears
                // the other. Nothing is clamped, so 120 yields -20.
                절토=100-value;
                // Both fields are stored before either notification goes out, so a handler for
                // either name sees a matching pair.
                OnPropertyChanged(nameof(성토));
            }
        }

        public double? 절토
        {
            get => _절토;
            set
            {
                if (Nullable.Equals(절토, value)) return;
                _절토=value;
                // Mirror of the 성토 setter. Setting 절토 to 25 stores 25 and sends 75 to 성토, whose
                // echo of 25 hits the guard and stops.
                성토=100-value;
                OnPropertyChanged(nameof(절토));
            }
        }

        public double? 연장
        {
            get => _연장;
            set
            {
                // Independent of the pair. Changing 연장 never touches 성토 or 절토.
                if (Nullable.Equals(연장, value)) return;
                _연장=value;
                OnPropertyChanged(nameof(연장));
            }
        }

        public string 할증
        {
            get => _할증;
            set
            {
                if (String.Equals(_할증, value, StringComparison.Ordinal)) return;
                _할증=value;
                OnPropertyChanged(nameof(할증));
            }
        }

        public string Title
        {
            get => _title;
            set
            {
                if (String.Equals(_title, value, StringComparison.Ordinal)) return;
                _title=value;
                OnPropertyChanged(nameof(Title));
            }
        }

        public event EventHandler OnDeleted;

        /// <summary>
        /// Deleting does not reset the pair or the defaults. Subscribers receive the item with its
        /// last values.
        /// </summary>
        public void Delete() { OnDeleted?.Invoke(this, EventArgs.Empty); }


        public event EventHandler OnCalc;

        public void Calc() { OnCalc?.Invoke(this, EventArgs.Empty);}

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// One text input (관경), one nullable number (수량) and a text 할증, each seeded from its own entry
    /// in the defaults record.
    /// </summary>
    public class Order소규모유량수압감시 : INotifyPropertyChanged
    {
        IRateDbService rateService;
        IDefaultDbService defaultService;
        string _관경;
        double? _수량;
        string _할증;
        string _title;

        public event PropertyChangedEventHandler PropertyChanged;

        public Order소규모유량수압감시()
        {
            rateService = CommonServiceLocator.ServiceLocator.Current.GetInstance<IRateDbService>();
            defaultService = CommonServiceLocator.ServiceLocator.Current.GetInstance<IDefaultDbService>();
            // The defaults are read once, at construction. Editing the defaults record later does
            // not update items that already exist.
            관경 = defaultService.기타공사_기본값.소규모유량수압감시_관경;
            // Goes through the 수량 setter. A null default simply leaves the field null.
            수량 = defaultService.기타공사_기본값.소규모유량수압감시_수량;
            할증 = defaultService.기타공사_기본값.소규모유량수압감시_할증;
        }

        public double? 수량
        {
            get => _수량;
            set
            {
                if (Nullable.Equals(수량, value)) return;
                _수량=value;
                OnPropertyChanged(nameof(수량));
            }
        }

        public string Title
        {
            get => _title;
            set
            {
                if (String.Equals(_title, value, StringComparison.Ordinal)) return;
                _title=value;
                OnPropertyChanged(nameof(Title));
            }
        }

        public string 관경
        {
            get => _관경;
            set
            {
                // 관경 is compared as exact text, so two spellings of the same size count as a
                // change.
                if (String.Equals(_관경, value, StringComparison.Ordinal)) return;
                _관경=value;
                OnPropertyChanged(nameof(관경));
            }
        }

        public string 할증
        {
            get => _할증;
            set
            {
                if (String.Equals(_할증, value, StringComparison.Ordinal)) return;
                _할증=value;
                OnPropertyChanged(nameof(할증));
            }
        }

        public event EventHandler OnDeleted;

        public void Delete() { OnDeleted?.Invoke(this, EventArgs.Empty); }


        public event EventHandler OnCalc;

        /// <summary>
        /// Recalculation is left to subscribers. Calling Calc does not check that 관경 or 수량 have
        /// values.
        /// </summary>
        public void Calc() { OnCalc?.Invoke(this, EventArgs.Empty);}

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// Five text inputs and a title. Four of them are seeded from defaults; 구분 has no default and
    /// starts null.
    /// </summary>
    public class Order밸브실 : INotifyPropertyChanged
    {
        IRateDbService rateService;
        IDefaultDbService defaultService;
        string _구분;
        string _밸브실;
        string _관경;
        string _가시설;
        string _할증;
        string _title;

        public event PropertyChangedEventHandler PropertyChanged;

        public Order밸브실()
        {
            rateService = CommonServiceLocator.ServiceLocator.Current.GetInstance<IRateDbService>();
            defaultService = CommonServiceLocator.ServiceLocator.Current.GetInstance<IDefaultDbService>();
            // The 밸브실 property is filled from the default entry ending in _종류. Renaming either one
            // means updating this line to keep the pairing.
            밸브실 = defaultService.기타공사_기본값.밸브실_종류;
            관경 = defaultService.기타공사_기본값.밸브실_관경;
            // 가시설 is plain text like the other inputs here, so this item keeps no numeric value at
            // all.
            가시설 = defaultService.기타공사_기본값.밸브실_가시설;
            할증 = defaultService.기타공사_기본값.밸브실_할증;
        }

        public string 할증
        {
            get => _할증;
            set
            {
                if (String.Equals(_할증, value, StringComparison.Ordinal)) return;
                _할증=value;
                OnPropertyChanged(nameof(할증));
            }
        }

        public string Title
        {
            get => _title;
            set
            {
                if (String.Equals(_title, value, StringComparison.Ordinal)) return;
                _title=value;
                OnPropertyChanged(nameof(Title));
            }
        }

        public string 밸브실
        {
            get => _밸브실;
            set
            {
                if (String.Equals(_밸브실, value, StringComparison.Ordinal)) return;
                _밸브실=value;
                OnPropertyChanged(nameof(밸브실));
            }
        }

        public string 관경
        {
            get => _관경;
            set
            {
                if (String.Equals(_관경, value, StringComparison.Ordinal)) return;
                _관경=value;
                OnPropertyChanged(nameof(관경));
            }
        }

        public string 가시설
        {
            get => _가시설;
            set
            {
                if (String.Equals(_가시설, value, StringComparison.Ordinal)) return;
                _가시설=value;
                OnPropertyChanged(nameof(가시설));
            }
        }

        public string 구분
        {
            get => _구분;
            set
            {
                // 구분 changes only through this setter, because the constructor never sets it.
                if (String.Equals(_구분, value, StringComparison.Ordinal)) return;
                _구분=value;
                OnPropertyChanged(nameof(구분));
            }
        }

        public event EventHandler OnDeleted;

        public void Delete() { OnDeleted?.Invoke(this, EventArgs.Empty); }


        public event EventHandler OnCalc;

        /// <summary>
        /// Subscribers read the five text inputs as stored. This class does not convert any of them
        /// to numbers.
        /// </summary>
        public void Calc() { OnCalc?.Invoke(this, EventArgs.Empty);}

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// Mixes three text inputs with the nullable number 용량, all seeded from the defaults record.
    /// </summary>
    public class Order기존구조물철거 : INotifyPropertyChanged
    {
        IRateDbService rateService;
        IDefaultDbService defaultService;
        string _공종;
        string _구조물;
        double? _용량;
        string _할증;
        string _title;

        public event PropertyChangedEventHandler PropertyChanged;

        public Order기존구조물철거()
        {
            rateService = CommonServiceLocator.ServiceLocator.Current.GetInstance<IRateDbService>();
            defaultService = CommonServiceLocator.ServiceLocator.Current.GetInstance<IDefaultDbService>();
            // The 공종 property is filled from the default entry ending in _구분, not one named for
            // 공종. The two names have to stay paired if either is renamed.
            공종 = defaultService.기타공사_기본값.기존구조물철거_구분;
            구조물 = defaultService.기타공사_기본값.기존구조물철거_구조물;
            // 용량 is the only numeric input in this item. Null stays null through the setter.
            용량 = defaultService.기타공사_기본값.기존구조물철거_용량;
            할증 = defaultService.기타공사_기본값.기존구조물철거_할증;
        }

        public double? 용량
        {
            get => _용량;
            set
            {
                if (Nullable.Equals(용량, value)) return;
                _용량=value;
                OnPropertyChanged(nameof(용량));
            }
        }

        public string 할증
        {
            get => _할증;
            set
            {
                if (String.Equals(_할증, value, StringComparison.Ordinal)) return;
                _할증=value;
                OnPropertyChanged(nameof(할증));
            }
        }

        public string Title
        {
            get => _title;
            set
            {
                if (String.Equals(_title, value, StringComparison.Ordinal)) return;
                _title=value;
                OnPropertyChanged(nameof(Title));
            }
        }

        public string 공종
        {
            get => _공종;
            set
            {
                // Ordinal text comparison, like every string setter in this file. Setting an equal
                // string raises nothing.
                if (String.Equals(_공종, value, StringComparison.Ordinal)) return;
                _공종=value;
                OnPropertyChanged(nameof(공종));
            }
        }

        public string 구조물
        {
            get => _구조물;
            set
            {
                if (String.Equals(_구조물, value, StringComparison.Ordinal)) return;
                _구조물=value;
                OnPropertyChanged(nameof(구조물));
            }
        }

        public event EventHandler OnDeleted;

        public void Delete() { OnDeleted?.Invoke(this, EventArgs.Empty); }


        public event EventHandler OnCalc;

        public void Calc() { OnCalc?.Invoke(this, EventArgs.Empty);}

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// Same shape as Order소규모유량수압감시: 관경, 수량 and 할증, seeded from the entries named for this item.
    /// </summary>
    public class Order정밀여과장치 : INotifyPropertyChanged
    {
        IRateDbService rateService;
        IDefaultDbService defaultService;
        string _관경;
        double? _수량;
        string _할증;
        string _title;

        public event PropertyChangedEventHandler PropertyChanged;

        public Order정밀여과장치()
        {
            rateService = CommonServiceLocator.ServiceLocator.Current.GetInstance<IRateDbService>();
            defaultService = CommonServiceLocator.ServiceLocator.Current.GetInstance<IDefaultDbService>();
            // 관경 is assigned before 수량. The order has no effect here because neither setter
            // touches the other property.
            관경 = defaultService.기타공사_기본값.정밀여과장치_관경;
            수량 = defaultService.기타공사_기본값.정밀여과장치_수량;
            할증 = defaultService.기타공사_기본값.정밀여과장치_할증;
        }

        public double? 수량
        {
            get => _수량;
            set
            {
                if (Nullable.Equals(수량, value)) return;
                _수량=value;
                OnPropertyChanged(nameof(수량));
            }
        }

        public string Title
        {
            get => _title;
            set
            {
                if (String.Equals(_title, value, StringComparison.Ordinal)) return;
                _title=value;
                OnPropertyChanged(nameof(Title));
            }
        }

        public string 관경
        {
            get => _관경;
            set
            {
                if (String.Equals(_관경, value, StringComparison.Ordinal)) return;
                _관경=value;
                OnPropertyChanged(nameof(관경));
            }
        }

        public string 할증
        {
            get => _할증;
            set
            {
                if (String.Equals(_할증, value, StringComparison.Ordinal)) return;
                _할증=value;
                OnPropertyChanged(nameof(할증));
            }
        }

        public event EventHandler OnDeleted;

        public void Delete() { OnDeleted?.Invoke(this, EventArgs.Empty); }


        public event EventHandler OnCalc;

        /// <summary>
        /// Like every Calc here, it only raises OnCalc, so the recalculation depends on which
        /// handler is attached.
        /// </summary>
        public void Calc() { OnCalc?.Invoke(this, EventArgs.Empty);}

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// Same fields and behaviour as the two items above. Only the source of its default entries
    /// differs.
    /// </summary>
    public class Order자동드레인 : INotifyPropertyChanged
    {
        IRateDbService rateService;
        IDefaultDbService defaultService;
        string _관경;
        double? _수량;
        string _할증;
        string _title;

        public event PropertyChangedEventHandler PropertyChanged;

        public Order자동드레인()
        {
            rateService = CommonServiceLocator.ServiceLocator.Current.GetInstance<IRateDbService>();
            defaultService = CommonServiceLocator.ServiceLocator.Current.GetInstance<IDefaultDbService>();
            // These read the entries prefixed 자동드레인. Copying this constructor for a new item means
            // changing all three entry names.
            관경 = defaultService.기타공사_기본값.자동드레인_관경;
            수량 = defaultService.기타공사_기본값.자동드레인_수량;
            할증 = defaultService.기타공사_기본값.자동드레인_할증;
        }

        public double? 수량
        {
            get => _수량;
            set
            {
                if (Nullable.Equals(수량, value)) return;
                _수량=value;
                OnPropertyChanged(nameof(수량));
            }
        }

        public string Title
        {
            get => _title;
            set
            {
                if (String.Equals(_title, value, StringComparison.Ordinal)) return;
                _title=value;
                OnPropertyChanged(nameof(Title));
            }
        }

        public string 관경
        {
            get => _관경;
            set
            {
                // Same guard as the other 관경 setters. It raises only when the text actually
                // changes.
                if (String.Equals(_관경, value, StringComparison.Ordinal)) return;
                _관경=value;
                OnPropertyChanged(nameof(관경));
            }
        }

        public string 할증
        {
            get => _할증;
            set
            {
                if (String.Equals(_할증, value, StringComparison.Ordinal)) return;
                _할증=value;
                OnPropertyChanged(nameof(할증));
            }
        }

        public event EventHandler OnDeleted;

        public void Delete() { OnDeleted?.Invoke(this, EventArgs.Empty); }


        public event EventHandler OnCalc;

        public void Calc() { OnCalc?.Invoke(this, EventArgs.Empty);}

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// Holds text 공법, 관경 and 할증 plus a numeric 수량, all four seeded from the defaults record.
    /// </summary>
    public class Order관세척공사 : INotifyPropertyChanged
    {
        /// <summary>
        /// Fields are declared defaults-first, but the constructor resolves the rate service first.
        /// The order has no effect, since the two calls are independent.
        /// </summary>
        IDefaultDbService defaultService;
        IRateDbService rateService;
        string _공법;
        string _관경;
        double? _수량;
        string _할증;
        string _title;

        public event PropertyChangedEventHandler PropertyChanged;

        public Order관세척공사()
        {
            rateService = CommonServiceLocator.ServiceLocator.Current.GetInstance<IRateDbService>();
            defaultService = CommonServiceLocator.ServiceLocator.Current.GetInstance<IDefaultDbService>();
            // 공법 is the input specific to this item. It is seeded first, and only 할증 shares its
            // text-only handling with the other items.
            공법 = defaultService.기타공사_기본값.관세척공사_공법;
            관경 = defaultService.기타공사_기본값.관세척공사_관경;
            수량 = defaultService.기타공사_기본값.관세척공사_수량;
            할증 = defaultService.기타공사_기본값.관세척공사_할증;
        }
        public double? 수량
        {
            get => _수량;
            set
            {
                if (Nullable.Equals(수량, value)) return;
                _수량=value;
                OnPropertyChanged(nameof(수량));
            }
        }

        public string Title
        {
            get => _title;
            set
            {
                if (String.Equals(_title, value, StringComparison.Ordinal)) return;
                _title=value;
                OnPropertyChanged(nameof(Title));
            }
        }

        public string 공법
        {
            get => _공법;
            set
            {
                // A changed 공법 raises its own notification. The item does not clear or adjust 관경
                // or 수량 in response.
                if (String.Equals(_공법, value, StringComparison.Ordinal)) return;
                _공법=value;
                OnPropertyChanged(nameof(공법));
            }
        }

        public string 관경
        {
            get => _관경;
            set
            {
                if (String.Equals(_관경, value, StringComparison.Ordinal)) return;
                _관경=value;
                OnPropertyChanged(nameof(관경));
            }
        }

        public string 할증
        {
            get => _할증;
            set
            {
                if (String.Equals(_할증, value, StringComparison.Ordinal)) return;
                _할증=value;
                OnPropertyChanged(nameof(할증));
            }
        }

        public event EventHandler OnDeleted;

        public void Delete() { OnDeleted?.Invoke(this, EventArgs.Empty); }


        public event EventHandler OnCalc;

        public void Calc() { OnCalc?.Invoke(this, EventArgs.Empty);}

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// Holds 관경, 수량, 할증 and the nullable number 디지털이미지전송장치, all seeded from the defaults record.
    /// </summary>
    public class Order스마트미터링 : INotifyPropertyChanged
    {
        IRateDbService rateService;
        IDefaultDbService defaultService;
        string _관경;
        double? _디지털이미지전송장치;
        double? _수량;
        string _할증;
        string _title;

        public event PropertyChangedEventHandler PropertyChanged;

        public Order스마트미터링()
        {
            rateService = CommonServiceLocator.ServiceLocator.Current.GetInstance<IRateDbService>();
            defaultService = CommonServiceLocator.ServiceLocator.Current.GetInstance<IDefaultDbService>();
            관경 = defaultService.기타공사_기본값.스마트미터링_관경;
            수량 = defaultService.기타공사_기본값.스마트미터링_수량;
            // 디지털이미지전송장치 is a nullable number, not a flag. It is seeded right after 수량 and
            // independently of it.
            디지털이미지전송장치 = defaultService.기타공사_기본값.스마트미터링_디지털이미지전송장치;
            할증 = defaultService.기타공사_기본값.스마트미터링_할증;
        }

        public string 관경
        {
            get => _관경;
            set
            {
                if (String.Equals(_관경, value, StringComparison.Ordinal)) return;
                _관경=value;
                OnPropertyChanged(nameof(관경));
            }
        }

        public double? 수량
        {
            get => _수량;
            set
            {
                if (Nullable.Equals(수량, value)) return;
                _수량=value;
                OnPropertyChanged(nameof(수량));
            }
        }

        public string Title
        {
            get => _title;
            set
            {
                if (String.Equals(_title, value, StringComparison.Ordinal)) return;
                _title=value;
                OnPropertyChanged(nameof(Title));
            }
        }

        public double? 디지털이미지전송장치
        {
            get => _디지털이미지전송장치;
            set
            {
                // Uses Nullable.Equals like the other numeric setters, so 0 and null count as
                // different values and switching between them raises a notification.
                if (Nullable.Equals(디지털이미지전송장치, value)) return;
                _디지털이미지전송장치=value;
                OnPropertyChanged(nameof(디지털이미지전송장치));
            }
        }

        public string 할증
        {
            get => _할증;
            set
            {
                if (String.Equals(_할증, value, StringComparison.Ordinal)) return;
                _할증=value;
                OnPropertyChanged(nameof(할증));
            }
        }

        public event EventHandler OnDeleted;

        public void Delete() { OnDeleted?.Invoke(this, EventArgs.Empty); }


        public event EventHandler OnCalc;

        /// <summary>
        /// Subscribers receive this instance and read all four inputs from it. No calculation state
        /// lives here.
        /// </summary>
        public void Calc() { OnCalc?.Invoke(this, EventArgs.Empty);}

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>
    /// The smallest seeded item: only 연장 and 할증 come from the defaults record, and Title starts
    /// null as in every class here.
    /// </summary>
    public class Order가물막이 : INotifyPropertyChanged
    {
        IRateDbService rateService;
        IDefaultDbService defaultService;
        double? _연장;
        string _할증;
        string _title;

        public event PropertyChangedEventHandler PropertyChanged;

        public Order가물막이()
        {
            rateService = CommonServiceLocator.ServiceLocator.Current.GetInstance<IRateDbService>();
            defaultService = CommonServiceLocator.ServiceLocator.Current.GetInstance<IDefaultDbService>();
            // Reads the entries prefixed 가물막이. A null default leaves 연장 unset without raising
            // anything.
            연장 = defaultService.기타공사_기본값.가물막이_연장;
            할증 = defaultService.기타공사_기본값.가물막이_할증;
        }

        public double? 연장
        {
            get => _연장;
            set
            {
                // Same guard as every numeric setter. Equal values, including two nulls, return
                // before the field or the event is touched.
                if (Nullable.Equals(연장, value)) return;
                _연장=value;
                OnPropertyChanged(nameof(연장));
            }
        }

        public string 할증
        {
            get => _할증;
            set
            {
                if (String.Equals(_할증, value, StringComparison.Ordinal)) return;
                _할증=value;
                OnPropertyChanged(nameof(할증));
            }
        }

        public string Title
        {
            get => _title;
            set
            {
                if (String.Equals(_title, value, StringComparison.Ordinal)) return;
                _title=value;
                OnPropertyChanged(nameof(Title));
            }
        }

        public event EventHandler OnDeleted;

        public void Delete() { OnDeleted?.Invoke(this, EventArgs.Empty); }


        public event EventHandler OnCalc;

        /// <summary>
        /// Raising OnCalc with no handler attached does nothing, so creating an item without wiring
        /// it up leaves Calc without effect.
        /// </summary>
        public void Calc() { OnCalc?.Invoke(this, EventArgs.Empty);}

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
