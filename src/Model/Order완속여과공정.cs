/*
 * Keeps the editable inputs of one 완속여과공정 order, raises a change event for each property, and
 * turns those inputs into a numbered list of printable cost rows. The constructor resolves its
 * services from the service locator and loads the inputs from the stored defaults. The capacity
 * and pump-head setters share one lookup that sets the inverter maximum and count, and the two
 * rock-share setters derive 토사. Calc clears printItems and rebuilds up to five numbered sections
 * from lists priced by logicService, using 기본토공 for most structures and the rate service for three
 * percentage rows, then raises OnReCalculated. SummaryText renders the same inputs as multi-line
 * text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CommonServiceLocator;
using GalaSoft.MvvmLight.Messaging;
using ObbeLia.Helper;
using ObbeLia.Service;

namespace ObbeLia.Model
{
    /// <summary>
    /// Each setter returns early when the new value equals the stored one, so a change event fires
    /// only on a real change. The only setters that also touch other properties are 시설용량, 송수펌프양정,
    /// 풍화암, 연암 and 정수지. Calc reads the current property values at call time, so editing an input
    /// does not change printItems until Calc runs again.
    /// </summary>
    public class Order완속여과공정 : IOrder, INotifyPropertyChanged
    {
        #region [-var-]

        private IDbService dbService;
        private IQtyDbService qtyService;
        /// <summary>
        /// Supplies the percentages for the 구내배관공, 부대공 and 조경공사 rows that close the civil section
        /// in Calc.
        /// </summary>
        private IRateDbService rateService;
        /// <summary>
        /// Calc gets every priced row list through its 정수시설 member, for earthwork, structures,
        /// building, mechanical, electrical and instrumentation.
        /// </summary>
        private ILogicService logicService;
        /// <summary>
        /// Read only in the constructor, where its 완속여과_기본값 object seeds each input property.
        /// </summary>
        private IDefaultDbService defaultService;

        /// <summary>
        /// Null or a value of 0 or less makes Calc skip all sections. The value also selects the
        /// inverter band in both recompute setters.
        /// </summary>
        private double? _시설용량;
        private double? _토사;
        private double? _풍화암;
        private double? _연암;
        private string _방수종류;
        /// <summary>
        /// Calc turns this text into a numeric rate once, through RateConvert.LaborRate, and passes
        /// that rate to each earthwork and structure pricing call.
        /// </summary>
        private string _할증;
        /// <summary>
        /// Calc adds the site-grading rows only when this holds exactly "있음". Any other text, null
        /// included, leaves them out.
        /// </summary>
        private string _부지정지토공;
        /// <summary>
        /// These four selectors are matched against exact strings. Calc adds a structure only for
        /// its expected name, while SummaryText lists any value other than "없음".
        /// </summary>
        private string _착수;
        private string _침전;
        private string _여과;
        private string _정수지;
        /// <summary>
        /// The temporary-works choices go unchanged to the structure-earthwork pricing call for
        /// their structure and appear in brackets in SummaryText.
        /// </summary>
        private string _착수_가시설;
        private string _침전_가시설;
        private string _여과_가시설;
        private string _정수지_가시설;
        /// <summary>
        /// A pile flag both chooses the pile pricing in the structure call and decides whether the
        /// pile rows are sliced out of the returned list, so the list and the slicing agree.
        /// </summary>
        private bool _착수_말뚝기초;
        private bool _침전_말뚝기초;
        private bool _여과_말뚝기초;
        private bool _고도산화_말뚝기초;
        private bool _정수지_말뚝기초;
        private bool _관리동;
        private bool _창고경비실;
        private bool _염소투입동;
        private string _소독설비;
        private double? _송수펌프양정;
        private bool _변전소설비;
        private bool _동력제어설비;
        private bool _건축전기설비;
        /// <summary>
        /// This flag is forced to true at the end of the constructor and controls the fourth
        /// electrical row.
        /// </summary>
        private bool _직영비;
        /// <summary>
        /// Nullable, and Calc passes null as 0 to the electrical pricing call.
        /// </summary>
        private double? _인버터개수;
        private double? _배관길이;
        private double? _한전직영비;
        private bool _계측제어설비;
        private string _title;

        /// <summary>
        /// The grand-total row label is this value followed by " 계".
        /// </summary>
        private string _viewName = "완속여과공정";

        /// <summary>
        /// The first entry is always the grand-total row once Calc has added rows. The totals at
        /// the end of Calc rely on that position and on the exact Num strings.
        /// </summary>
        private List<PrintItem> printItems;
        private List<OrderItem> items;

        #endregion

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Each property setter calls this with nameof, so a renamed property keeps its event name
        /// in step.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #region [-facilities-]

        /// <summary>
        /// When false, Calc leaves the fourth electrical row out of both the section total and the
        /// printout.
        /// </summary>
        public bool 직영비
        {
            get { return _직영비; }
            set
            {
                if (_직영비 == value) return;
                _직영비 = value;

                RaisePropertyChanged(nameof(직영비));
            }
        }

        public double? 시설용량
        {
            get { return _시설용량;}
            set
            {
                // Assigning the same value, null included, returns here before the inverter lookup
                // runs, so a hand-edited 인버터개수 survives when the same capacity is entered again.
                if (_시설용량 == value) return;
                _시설용량 = value;

                // Each recompute clears the manual-edit flag. Only the high-head branches set it
                // again, and those also drop the count to 1.
                인버터수정 = false;
                // The inverter table is keyed on capacity and pump head, and the 송수펌프양정 setter
                // repeats it, so changing either input recomputes the count. If either value is
                // null, every comparison is false and only the cap below applies.
                if (_시설용량 < 5000)
                {
                    // For example, a capacity of 3000 gives a maximum of 2 and a count of 2, and
                    // the edit flag stays false whatever the pump head is.
                    인버터최대개수 = 2;
                    인버터개수 = 2;
                }
                else if (_시설용량 >= 5000 && _시설용량 < 10000)
                {
                    // Between 5000 and just under 10000 the pump head plays no part, and both
                    // values are 3.
                    인버터최대개수 = 3;
                    인버터개수 = 3;
                }
                else if (_시설용량 >= 10000 && _시설용량 < 20000)
                {
                    인버터최대개수 = 3;
                    // This reads the property, which is the same value as the field. With capacity
                    // 15000 and head 90 the result is a maximum of 3, a count of 1 and the flag
                    // set. With head 60 the count is 3.
                    if (송수펌프양정 >= 80)
                    {
                        인버터수정 = true;
                        인버터개수 = 1;
                    }
                    else
                    {
                        인버터개수 = 3;
                    }
                }
                else if (_시설용량 >= 20000)
                {
                    인버터최대개수 = 4;
                    // At 20000 or more the head threshold falls to 50, so a head of 60 gives 1
                    // inverter here. At capacity 15000 the same head gives 3.
                    if (송수펌프양정 >= 50)
                    {
                        인버터수정 = true;
                        인버터개수 = 1;
                    }
                    else
                    {
                        인버터개수 = 4;
                    }
                }

                // This cap keeps the count within the maximum for the current band, even if a
                // later branch changes.
                if (인버터개수 > 인버터최대개수)
                {
                    인버터개수 = 인버터최대개수;
                }

                // The inverter properties have already raised their own events by this point, so
                // listeners to this event can read the new inverter values.
                RaisePropertyChanged(nameof(시설용량));
            }
        }

        /// <summary>
        /// A value set directly here is overwritten by the next change to 풍화암 or 연암.
        /// </summary>
        public double? 토사
        {
            get { return _토사; }
            set
            {
                if (_토사 == value) return;
                _토사 = value;

                RaisePropertyChanged(nameof(토사));
            }
        }

        public double? 풍화암
        {
            get { return _풍화암; }
            set
            {
                if (_풍화암 == value) return;
                _풍화암 = value;
                // Soil is derived as 100 minus weathered rock minus soft rock. Its setter fires
                // its own change event, and the extra notification below keeps bindings in step.
                Calc토사();

                RaisePropertyChanged(nameof(토사));
                RaisePropertyChanged(nameof(풍화암));
            }
        }

        public double? 연암
        {
            get { return _연암; }
            set
            {
                if (_연암 == value) return;
                _연암 = value;
                Calc토사();

                RaisePropertyChanged(nameof(토사));
                RaisePropertyChanged(nameof(연암));
            }
        }

        private void Calc토사()
        {
            // A null input makes the result null, because the nullable arithmetic propagates. For
            // example, 풍화암 20 and 연암 10 give 토사 70. Nothing stops the result going negative when
            // the two rock shares add up to more than 100.
            double? sum = 100.0 - 풍화암;
            // The result goes through the 토사 setter, so an unchanged result raises no event from
            // there. That is why both rock setters raise it again.
            토사 = sum - 연암;
        }

        public string 방수종류
        {
            get { return _방수종류; }
            set
            {
                // string.Equals here compares ordinally and treats two nulls as equal, so
                // assigning null over null raises nothing.
                if (string.Equals(_방수종류, value)) return;
                _방수종류 = value;

                RaisePropertyChanged(nameof(방수종류));
            }
        }

        public string 할증
        {
            get { return _할증; }
            set
            {
                if (string.Equals(_할증, value)) return;
                _할증 = value;

                RaisePropertyChanged(nameof(할증));
            }
        }

        public string 부지정지토공
        {
            get { return _부지정지토공; }
            set
            {
                if (string.Equals(_부지정지토공, value)) return;
                _부지정지토공 = value;

                RaisePropertyChanged(nameof(부지정지토공));
            }
        }

        public string 착수
        {
            get { return _착수; }
            set
            {
                if (string.Equals(_착수, value)) return;
                _착수 = value;

                RaisePropertyChanged(nameof(착수));
            }
        }

        public string 침전
        {
            get { return _침전; }
            set
            {
                if (string.Equals(_침전, value)) return;
                _침전 = value;

                RaisePropertyChanged(nameof(침전));
            }
        }

        public string 여과
        {
            get { return _여과; }
            set
            {
                if (string.Equals(_여과, value)) return;
                _여과 = value;

                RaisePropertyChanged(nameof(여과));
            }
        }

        public string 정수지
        {
            get { return _정수지; }
            set
            {
                if (string.Equals(_정수지, value)) return;
                _정수지 = value;

                // The 정수지 event fires before the pump head is reset, so a handler for it still
                // sees the old head and the old inverter count.
                RaisePropertyChanged(nameof(정수지));
                // Choosing the second clear-water-tank type forces the pump head to 0. That runs
                // the inverter table again, so the low-head counts apply.
                if (value == "정수지-t2") 송수펌프양정 = 0;
            }
        }

        public string 착수_가시설
        {
            get { return _착수_가시설; }
            set
            {
                if (string.Equals(_착수_가시설, value)) return;
                _착수_가시설 = value;

                RaisePropertyChanged(nameof(착수_가시설));
            }
        }

        public string 침전_가시설
        {
            get { return _침전_가시설; }
            set
            {
                if (string.Equals(_침전_가시설, value)) return;
                _침전_가시설 = value;

                RaisePropertyChanged(nameof(침전_가시설));
            }
        }

        public string 여과_가시설
        {
            get { return _여과_가시설; }
            set
            {
                if (string.Equals(_여과_가시설, value)) return;
                _여과_가시설 = value;

                RaisePropertyChanged(nameof(여과_가시설));
            }
        }

        public string 정수지_가시설
        {
            get { return _정수지_가시설; }
            set
            {
                if (string.Equals(_정수지_가시설, value)) return;
                _정수지_가시설 = value;

                RaisePropertyChanged(nameof(정수지_가시설));
            }
        }

        public bool 착수_말뚝기초
        {
            get { return _착수_말뚝기초; }
            set
            {
                if (_착수_말뚝기초 == value) return;
                _착수_말뚝기초 = value;

                RaisePropertyChanged(nameof(착수_말뚝기초));
            }
        }

        public bool 침전_말뚝기초
        {
            get { return _침전_말뚝기초; }
            set
            {
                if (_침전_말뚝기초 == value) return;
                _침전_말뚝기초 = value;

                RaisePropertyChanged(nameof(침전_말뚝기초));
            }
        }

        public bool 여과_말뚝기초
        {
            get { return _여과_말뚝기초; }
            set
            {
                if (_여과_말뚝기초 == value) return;
                _여과_말뚝기초 = value;

                RaisePropertyChanged(nameof(여과_말뚝기초));
            }
        }

        public bool 고도산화_말뚝기초
        {
            get { return _고도산화_말뚝기초; }
            set
            {
                if (_고도산화_말뚝기초 == value) return;
                _고도산화_말뚝기초 = value;

                RaisePropertyChanged(nameof(고도산화_말뚝기초));
            }
        }

        public bool 정수지_말뚝기초
        {
            get { return _정수지_말뚝기초; }
            set
            {
                if (_정수지_말뚝기초 == value) return;
                _정수지_말뚝기초 = value;

                RaisePropertyChanged(nameof(정수지_말뚝기초));
            }
        }

        public bool 관리동
        {
            get { return _관리동; }
            set
            {
                if (_관리동 == value) return;
                _관리동 = value;

                RaisePropertyChanged(nameof(관리동));
            }
        }

        public bool 창고경비실
        {
            get { return _창고경비실; }
            set
            {
                if (_창고경비실 == value) return;
                _창고경비실 = value;

                RaisePropertyChanged(nameof(창고경비실));
            }
        }

        public bool 염소투입동
        {
            get { return _염소투입동; }
            set
            {
                if (_염소투입동 == value) return;
                _염소투입동 = value;

                RaisePropertyChanged(nameof(염소투입동));
            }
        }

        public string 소독설비
        {
            get { return _소독설비; }
            set
            {
                if (string.Equals(_소독설비, value)) return;
                _소독설비 = value;

                RaisePropertyChanged(nameof(소독설비));
            }
        }

        public double? 송수펌프양정
        {
            get { return _송수펌프양정; }
            set
            {
                // As with capacity, an equal assignment skips the lookup. Setting the head to 0
                // when it is already 0 leaves a hand-edited inverter count in place.
                if (_송수펌프양정 == value) return;
                _송수펌프양정 = value;

                인버터수정 = false;
                // This table is the same one used in the 시설용량 setter. Keep both copies identical,
                // or the count will depend on which input was edited last.
                if (_시설용량 < 5000)
                {
                    인버터최대개수 = 2;
                    인버터개수 = 2;
                }
                else if (_시설용량 >= 5000 && _시설용량 < 10000)
                {
                    인버터최대개수 = 3;
                    인버터개수 = 3;
                }
                else if (_시설용량 >= 10000 && _시설용량 < 20000)
                {
                    인버터최대개수 = 3;
                    // With capacity 12000, a head of 80 gives a count of 1 and sets the flag,
                    // while a head of 79 gives 3.
                    if (_송수펌프양정 >= 80)
                    {
                        인버터수정 = true;
                        인버터개수 = 1;
                    }
                    else
                    {
                        인버터개수 = 3;
                    }
                }
                else if (_시설용량 >= 20000)
                {
                    인버터최대개수 = 4;
                    if (송수펌프양정 >= 50)
                    {
                        인버터수정 = true;
                        인버터개수 = 1;
                    }
                    else
                    {
                        인버터개수 = 4;
                    }
                }

                if (인버터개수 > 인버터최대개수)
                {
                    인버터개수 = 인버터최대개수;
                }

                // This event fires after the inverter events, the same order the capacity setter
                // uses.
                RaisePropertyChanged(nameof(송수펌프양정));
            }
        }

        public bool 변전소설비
        {
            get { return _변전소설비; }
            set
            {
                if (_변전소설비 == value) return;
                _변전소설비 = value;

                RaisePropertyChanged(nameof(변전소설비));
            }
        }

        public bool 동력제어설비
        {
            get { return _동력제어설비; }
            set
            {
                if (_동력제어설비 == value) return;
                _동력제어설비 = value;

                RaisePropertyChanged(nameof(동력제어설비));
            }
        }

        public bool 건축전기설비
        {
            get { return _건축전기설비; }
            set
            {
                if (_건축전기설비 == value) return;
                _건축전기설비 = value;

                RaisePropertyChanged(nameof(건축전기설비));
            }
        }

        /// <summary>
        /// The setter does not clamp. Only the capacity and pump-head setters hold the count within
        /// 인버터최대개수, so a value assigned here, or the constructor default, can go above it.
        /// </summary>
        public double? 인버터개수
        {
            get { return _인버터개수; }
            set
            {
                if (_인버터개수 == value) return;
                _인버터개수 = value;

                RaisePropertyChanged(nameof(인버터개수));
            }
        }

        /// <summary>
        /// The starting values match the smallest capacity band. The edit flag starts true until
        /// the first recompute clears it.
        /// </summary>
        private double _인버터최대개수 = 2;
        /// <summary>
        /// Only the two lookup setters change this. The values they assign are 2, 3 or 4, depending
        /// on the capacity band.
        /// </summary>
        public double 인버터최대개수
        {
            get { return _인버터최대개수; }
            set
            {
                if (_인버터최대개수 == value) return;
                _인버터최대개수 = value;

                RaisePropertyChanged(nameof(인버터최대개수));
            }
        }

        private bool _인버터수정 = true;
        /// <summary>
        /// The lookup sets this true only in the high-head branches, where the count becomes 1. A
        /// null capacity or head leaves it false after any recompute.
        /// </summary>
        public bool 인버터수정
        {
            get { return _인버터수정; }
            set
            {
                if (_인버터수정 == value) return;
                _인버터수정 = value;

                RaisePropertyChanged(nameof(인버터수정));
            }
        }

        /// <summary>
        /// Passed to the electrical pricing call, with null as 0, and printed with N0 formatting in
        /// SummaryText.
        /// </summary>
        public double? 배관길이
        {
            get { return _배관길이; }
            set
            {
                if (_배관길이 == value) return;
                _배관길이 = value;

                RaisePropertyChanged(nameof(배관길이));
            }
        }

        /// <summary>
        /// Passed to the electrical pricing call with null as 0.
        /// </summary>
        public double? 한전직영비
        {
            get { return _한전직영비; }
            set
            {
                if (_한전직영비 == value) return;
                _한전직영비 = value;

                RaisePropertyChanged(nameof(한전직영비));
            }
        }

        /// <summary>
        /// When false, Calc adds no section 5 rows, and the grand total then has nothing from that
        /// section.
        /// </summary>
        public bool 계측제어설비
        {
            get { return _계측제어설비; }
            set
            {
                if (_계측제어설비 == value) return;
                _계측제어설비 = value;

                RaisePropertyChanged(nameof(계측제어설비));
            }
        }

        public string Title
        {
            get { return _title; }
            set
            {
                if (string.Equals(_title, value)) return;
                _title = value;

                RaisePropertyChanged(nameof(Title));
            }
        }

        #endregion

        public Order완속여과공정()
        {
            // Services are resolved once, when the order is built, so the locator must already
            // hold a registration for each of the five interfaces. CommonServiceLocator throws
            // from GetInstance when one is missing.
            dbService = ServiceLocator.Current.GetInstance<IDbService>();
            qtyService = ServiceLocator.Current.GetInstance<IQtyDbService>();
            rateService = ServiceLocator.Current.GetInstance<IRateDbService>();
            logicService = ServiceLocator.Current.GetInstance<ILogicService>();
            defaultService = ServiceLocator.Current.GetInstance<IDefaultDbService>();

            items     = new List<OrderItem>();
            printItems = new List<PrintItem>();

            // Capacity is assigned while the pump head is still null, so the high-head branches
            // cannot fire yet. The 송수펌프양정 assignment below recomputes the count. The explicit
            // 인버터개수 default is applied last and overrides both results, so keep this order.
            시설용량      = defaultService.완속여과_기본값.시설용량;
            // On a new instance 연암 is still null here, so this assignment derives a null 토사. Once
            // the next line sets 연암, 토사 gets its value, for example 100 − 20 − 10 = 70.
            풍화암      = defaultService.완속여과_기본값.풍화암;
            연암        = defaultService.완속여과_기본값.연암;
            부지정지토공    = defaultService.완속여과_기본값.부지정지토공;
            방수종류      = defaultService.완속여과_기본값.방수종류;
            할증        = defaultService.완속여과_기본값.할증;
            착수        = defaultService.완속여과_기본값.착수;
            착수_가시설    = defaultService.완속여과_기본값.착수_가시설;
            착수_말뚝기초   = defaultService.완속여과_기본값.착수_말뚝기초;
            침전        = defaultService.완속여과_기본값.침전;
            침전_가시설    = defaultService.완속여과_기본값.침전_가시설;
            침전_말뚝기초   = defaultService.완속여과_기본값.침전_말뚝기초;
            여과        = defaultService.완속여과_기본값.여과;
            여과_가시설    = defaultService.완속여과_기본값.여과_가시설;
            여과_말뚝기초   = defaultService.완속여과_기본값.여과_말뚝기초;
            // If the default here is "정수지-t2", the setter forces the head to 0. The default head
            // assigned below then replaces that value.
            정수지       = defaultService.완속여과_기본값.정수지;
            정수지_가시설   = defaultService.완속여과_기본값.정수지_가시설;
            정수지_말뚝기초  = defaultService.완속여과_기본값.정수지_말뚝기초;
            관리동       = defaultService.완속여과_기본값.관리동;
            창고경비실     = defaultService.완속여과_기본값.창고경비실;
            염소투입동     = defaultService.완속여과_기본값.염소투입동;
            소독설비      = defaultService.완속여과_기본값.소독설비;

            송수펌프양정   = defaultService.완속여과_기본값.송수펌프양정;
            변전소설비     = defaultService.완속여과_기본값.변전소설비;
            동력제어설비   = defaultService.완속여과_기본값.동력제어설비;
            건축전기설비   = defaultService.완속여과_기본값.건축전기설비;
            인버터개수     = defaultService.완속여과_기본값.인버터개수;
            배관길이      = defaultService.완속여과_기본값.배관길이;
            한전직영비     = defaultService.완속여과_기본값.한전직영비;

            계측제어설비    = defaultService.완속여과_기본값.계측제어설비;
            // Direct-cost lines start enabled for every new order, whatever the stored defaults
            // say.
            직영비        = true;
        }

        /// <summary>
        /// OnReCalculated fires at the end of every Calc call, even when the capacity check leaves
        /// the lists empty. OnDeleted fires only from Delete.
        /// </summary>
        public event EventHandler OnReCalculated;
        public event EventHandler OnDeleted;

        /// <summary>
        /// These return the live list instances. Calc clears and refills the same objects, so a
        /// caller that holds a list sees each rebuild, with no new reference.
        /// </summary>
        public List<PrintItem> PrintItems => printItems;
        public List<OrderItem> Items => items;

        /// <summary>
        /// Changing this does not relabel existing rows. The new name appears in the grand-total
        /// label only on the next Calc.
        /// </summary>
        public string ViewName
        {
            get
            {
                return _viewName;
            }
            set
            {
                if (string.Equals(_viewName, value)) return;
                _viewName = value;

                RaisePropertyChanged(nameof(ViewName));
            }
        }

        /// <summary>
        /// This rebuilds both lists from scratch on every call. Section headers use the numbers
        /// "1." to "5.", and subsection headers under civil works use "1.n". The totals below find
        /// rows by those strings, so the numbering format must not change.
        /// </summary>
        public void Calc()
        {
            // Both lists are cleared first, so nothing from an earlier run remains, even when the
            // capacity check then fails.
            items.Clear();
            printItems.Clear();

            // This is the running "1.n" counter. After the structure blocks it holds one past the
            // last number used, and the totals loops use it as their bound.
            int index = 1;

            //1. 기본설정
            double rate = RateConvert.LaborRate(할증);
            // When capacity is null or not positive, the lists stay empty and only the
            // recalculated event fires. A cleared 풍화암 or 연암 counts as 0 %.
            if (시설용량 > 0)
            {
                //토공비율 계산
                logicService.정수시설.완속_토공비율(시설용량.Value, 풍화암 ?? 0, 연암 ?? 0, 방수종류);
                // This list is priced every time, even when site grading is off. Its sum also
                // seeds the provisional grand total and the civil header, and both are replaced
                // later.
                var orderItems = logicService.정수시설.완속토공(시설용량.Value, rate);
                // The first row is the grand total. Its amount here is only provisional and is
                // replaced near the end of this method.
                printItems.Add(new PrintItem(PrintColors.None, null, ViewName + " 계", string.Format("Q={0:N0}㎥/일", 시설용량.Value), null, null, null, orderItems.Sum(n => n.Amount), null));
                // The "1." header is found again by its Num string near the end of this method,
                // where its amount is replaced with the sum of all "1.n" headers.
                printItems.Add(new PrintItem(PrintColors.Black, "1.", "토목공사", null, null, null, null, orderItems.Sum(n => n.Amount), null));

                //부지정지토공
                if (부지정지토공 == "있음")
                {
                    // This post-increment gives site grading the first civil number. The structure
                    // blocks below take the next numbers in turn.
                    printItems.Add(new PrintItem(PrintColors.Yellow, $"1.{index++}", "부지정지토공", null, orderItems.Sum(n => n.RealQty), "㎥", null, orderItems.Sum(n => n.Amount), null));
                    foreach (var item in orderItems) printItems.Add(new PrintItem(PrintColors.White, item, ""));
                }

                //착수정
                if (착수 == "착수정")
                {
                    // The last argument picks which structure the logic service prices. Each
                    // structure block passes its own letter to both calls, so its earthwork and
                    // structure lists match.
                    var 착수_토 = logicService.정수시설.완속토공_구조물토공(시설용량.Value, 착수_가시설, rate, "E");
                    var 착수_공 = logicService.정수시설.완속토공_구조물공(시설용량.Value, 착수_말뚝기초, rate, "E");
                    // 기본토공 returns the index it was given, so the caller advances it. The next
                    // structure then takes the following "1.n" number.
                    index = 기본토공("착수정", index, 착수_토, 착수_공, 착수_말뚝기초);
                    index++;
                }

                //보통침전지
                if (침전 == "보통침전지")
                {
                    var 침전_토 = logicService.정수시설.완속토공_구조물토공(시설용량.Value, 침전_가시설, rate, "F");
                    var 침전_공 = logicService.정수시설.완속토공_구조물공(시설용량.Value, 침전_말뚝기초, rate, "F");
                    index = 기본토공("보통침전지", index, 침전_토, 침전_공, 침전_말뚝기초);
                    index++;
                }

                //완속여과지
                if (여과 == "완속여과지")
                {
                    var 여과_토 = logicService.정수시설.완속토공_구조물토공(시설용량.Value, 여과_가시설, rate, "G");
                    var 여과_공 = logicService.정수시설.완속토공_구조물공(시설용량.Value, 여과_말뚝기초, rate, "G");

                    // The structure header totals the whole earthwork list and the whole structure
                    // list, the 구체배관공 and 기타공 rows included.
                    printItems.Add(new PrintItem(PrintColors.Yellow, $"1.{index}", "완속여과지", null, null, null, null, 여과_토.Sum(n => n.Amount) + 여과_공.Sum(n => n.Amount), null));
                    // The rows with these four codes still add to the earthwork amount, but their
                    // quantities are left out of the summed volume.
                    printItems.Add(new PrintItem(PrintColors.Orange, $"1.{index}.1", "토공", null,
                        여과_토.Where(n => n.Item.Code != "X100A060300-4N" && n.Item.Code != "X100A060300-5N" && n.Item.Code != "X100A060300-6N" && n.Item.Code != "X100A060300-7N").Sum(c => c.RealQty),
                        "㎥", null, 여과_토.Sum(n => n.Amount), null));
                    foreach (var n in 여과_토) printItems.Add(new PrintItem(PrintColors.White, n, ""));

                    // The 구조물공 subtotal leaves out the two named rows, which appear on their own
                    // as the ".3" and ".4" rows after the sliced groups.
                    printItems.Add(new PrintItem(PrintColors.Orange, $"1.{index}.2", "구조물공", null, null, null, null, 여과_공.Where(n => n.Name != "구체배관공" && n.Name != "기타공").Sum(n => n.Amount), null));

                    // sub numbers the sliced groups as ".2.1", ".2.2" and so on, and num is the
                    // running offset into 여과_공. The slices rely on the list's fixed order: 4
                    // concrete, 1 form, 2 scaffold, 1 shoring, 3 waterproofing and 2 rebar rows,
                    // which is 13 in all.
                    int sub = 1;
                    int num = 0;
                    //콘크리트
                    var list = 여과_공.Take(4);
                    num += 4;
                    // The unit price is the group amount divided by the group quantity. With
                    // double arithmetic, a zero quantity sum gives NaN or infinity, not an
                    // exception.
                    printItems.Add(new PrintItem(PrintColors.Magenta, $"1.{index}.2.{sub++}", "콘크리트", "", list.Sum(n => n.RealQty), "㎥", list.Sum(n => n.Amount) / list.Sum(n => n.RealQty), list.Sum(n => n.Amount), ""));
                    foreach (var n in list) printItems.Add(new PrintItem(PrintColors.White, n, ""));

                    //거푸집
                    list = 여과_공.Skip(num).Take(1); num++;
                    printItems.Add(new PrintItem(PrintColors.Magenta, $"1.{index}.2.{sub++}", "거푸집", "", list.Sum(n => n.RealQty), "㎥", list.Sum(n => n.Amount) / list.Sum(n => n.RealQty), list.Sum(n => n.Amount), ""));
                    foreach (var n in list) printItems.Add(new PrintItem(PrintColors.White, n, ""));

                    //비계
                    list = 여과_공.Skip(num).Take(2); num += 2;
                    printItems.Add(new PrintItem(PrintColors.Magenta, $"1.{index}.2.{sub++}", "비계", "", list.Sum(n => n.RealQty), "㎥", list.Sum(n => n.Amount) / list.Sum(n => n.RealQty), list.Sum(n => n.Amount), ""));
                    foreach (var n in list) printItems.Add(new PrintItem(PrintColors.White, n, ""));

                    //동바리
                    list = 여과_공.Skip(num).Take(1); num++;
                    printItems.Add(new PrintItem(PrintColors.Magenta, $"1.{index}.2.{sub++}", "동바리", "", list.Sum(n => n.RealQty), "공㎥", list.Sum(n => n.Amount) / list.Sum(n => n.RealQty), list.Sum(n => n.Amount), ""));
                    foreach (var n in list) printItems.Add(new PrintItem(PrintColors.White, n, ""));

                    //방수방식
                    list = 여과_공.Skip(num).Take(3); num += 3;
                    printItems.Add(new PrintItem(PrintColors.Magenta, $"1.{index}.2.{sub++}", "방수방식", "", list.Sum(n => n.RealQty), "㎥", list.Sum(n => n.Amount) / list.Sum(n => n.RealQty), list.Sum(n => n.Amount), ""));
                    foreach (var n in list) printItems.Add(new PrintItem(PrintColors.White, n, ""));

                    //철근
                    list = 여과_공.Skip(num).Take(2); num += 2;
                    printItems.Add(new PrintItem(PrintColors.Magenta, $"1.{index}.2.{sub++}", "철근", "", list.Sum(n => n.RealQty), "ton", list.Sum(n => n.Amount) / list.Sum(n => n.RealQty), list.Sum(n => n.Amount), ""));
                    foreach (var n in list) printItems.Add(new PrintItem(PrintColors.White, n, ""));

                    // After the 13 fixed rows num is 13, so the pile group reads offsets 13 and 14
                    // and gets the next sub number.
                    if (여과_말뚝기초)
                    {
                        list = 여과_공.Skip(num).Take(2); num += 2;
                        printItems.Add(new PrintItem(PrintColors.Magenta, $"1.{index}.2.{sub++}", "말뚝기초", "", list.Sum(n => n.RealQty), "본", list.Sum(n => n.Amount) / list.Sum(n => n.RealQty), list.Sum(n => n.Amount), ""));
                        foreach (var n in list) printItems.Add(new PrintItem(PrintColors.White, n, ""));
                    }

                    //여재
                    list = 여과_공.Skip(15).Take(2);
                    printItems.Add(new PrintItem(PrintColors.Magenta, $"1.{index}.2.{sub++}", "여재", "모래", list.Sum(n => n.RealQty), "㎥", list.Sum(n => n.Amount) / list.Sum(n => n.RealQty), list.Sum(n => n.Amount), ""));
                    foreach (var n in list) printItems.Add(new PrintItem(PrintColors.White, n, ""));

                    //하부집수장치
                    list = 여과_공.Skip(17).Take(1);
                    printItems.Add(new PrintItem(PrintColors.Magenta, $"1.{index}.2.{sub++}", "하부집수장치", "유공블럭", list.Sum(n => n.RealQty), "㎥", list.Sum(n => n.Amount) / list.Sum(n => n.RealQty), list.Sum(n => n.Amount), ""));
                    foreach (var n in list) printItems.Add(new PrintItem(PrintColors.White, n, ""));

                    //구체배관공
                    list = 여과_공.Where(n => n.Name == "구체배관공").Take(1);
                    // First() throws if the list has no row with this name. The same holds for the
                    // other-works row below.
                    printItems.Add(new PrintItem(PrintColors.Orange, $"1.{index}.3", list.First(), ""));
                    //기타
                    list = 여과_공.Where(n => n.Name == "기타공").Take(1);
                    printItems.Add(new PrintItem(PrintColors.Orange, $"1.{index}.4", list.First(), ""));

                    // This moves the counter past the slow-filter block, in the same way the calls
                    // to 기본토공 are followed by an increment.
                    index++;
                }

                //정수지
                if (정수지 == "정수지-t1")
                {
                    // t1 and t2 are priced under different structure letters. Any other 정수지 value
                    // adds no tank rows and uses no number.
                    var 정수_토 = logicService.정수시설.완속토공_구조물토공(시설용량.Value, 정수지_가시설, rate, "H");
                    var 정수_공 = logicService.정수시설.완속토공_구조물공(시설용량.Value, 정수지_말뚝기초, rate, "H");
                    index = 기본토공("정수지-t1", index, 정수_토, 정수_공, 정수지_말뚝기초);
                    index++;
                }
                else if (정수지 == "정수지-t2")
                {
                    var 정수_토 = logicService.정수시설.완속토공_구조물토공(시설용량.Value, 정수지_가시설, rate, "I");
                    var 정수_공 = logicService.정수시설.완속토공_구조물공(시설용량.Value, 정수지_말뚝기초, rate, "I");
                    index = 기본토공("정수지-t2", index, 정수_토, 정수_공, 정수지_말뚝기초);
                    index++;
                }

                // This is the base for the three percentage rows. It covers only the structure and
                // site-grading headers added so far.
                double sum = 0;
                // This adds only the structure headers "1.1" up to the last used number.
                // Subsections such as "1.1.2" never match the exact string.
                for (int i = 1; i < index; i++)
                {
                    var part = printItems.FirstOrDefault(n => n.Num == $"1.{i}");
                    if (part != null) sum += part.Amount.Value;
                }

                //구내배관공
                var 구내배관공 = new PrintItem(PrintColors.Green, $"1.{index}", "구내배관공", "", rateService.완속여과공정.구내배관공, "%", sum, sum * rateService.완속여과공정.구내배관공 / 100, "");
                index++;
                // The bases compound: each later percentage row includes the earlier ones. With
                // rates 5 and 10 on 1,000,000, 부대공 is taken on 1,050,000 and gives 105,000, and
                // 조경공사 is then taken on 1,155,000.
                sum += 구내배관공.Amount.Value;
                //부대공
                var 부대공 = new PrintItem(PrintColors.Green, $"1.{index}", "부대공", "", rateService.완속여과공정.부대공, "%", sum, sum * rateService.완속여과공정.부대공 / 100, "");
                index++;
                sum += 부대공.Amount.Value;
                //조경공사
                var 조경공사 = new PrintItem(PrintColors.Green, $"1.{index}", "조경공사", "", rateService.완속여과공정.조경공사, "%", sum, sum * rateService.완속여과공정.조경공사 / 100, "");
                // After this, index is one past 조경공사, so the recount loop below reaches the last
                // percentage row.
                index++;

                // These rows are added only after all three amounts are computed, so the loop
                // above never counts them.
                printItems.Add(구내배관공);
                printItems.Add(부대공);
                printItems.Add(조경공사);

                if (printItems.FirstOrDefault(n => n.Num == "1.") is PrintItem 토공)
                {
                    double total = 0;
                    // This recomputes the civil total from every "1.n" header, now including the
                    // three percentage rows. The lookup for "1.0" never matches.
                    for (int i = 0; i < index; i++)
                    {
                        var part = printItems.FirstOrDefault(n => n.Num == $"1.{i}");
                        if (part != null) total += part.Amount.Value;
                    }
                    토공.Amount = total;
                }

                //2. 건축
                var 건축공사 = logicService.정수시설.완속_건축(시설용량.Value, 관리동, 창고경비실, 염소투입동, 정수지);
                // The building result is expected to hold at least six entries. A row with an
                // empty name is skipped without using up a number.
                if (건축공사.Any(n => n.Name != "기타공" && !string.IsNullOrEmpty(n.Name)))
                {
                    // The counter is reused for the "2.n" rows. Each row with a name takes the
                    // next number, so if entry 1 has an empty name, entry 2 is numbered "2.2".
                    index = 1;
                    printItems.Add(new PrintItem(PrintColors.Black, "2.", "건축공사", "", null, "", null, 건축공사.Sum(n => n.Amount), ""));
                    if (!string.IsNullOrEmpty(건축공사[0].Name)) printItems.Add(new PrintItem(PrintColors.Green, $"2.{index++}", 건축공사[0], ""));
                    if (!string.IsNullOrEmpty(건축공사[1].Name)) printItems.Add(new PrintItem(PrintColors.Green, $"2.{index++}", 건축공사[1], ""));
                    if (!string.IsNullOrEmpty(건축공사[2].Name)) printItems.Add(new PrintItem(PrintColors.Green, $"2.{index++}", 건축공사[2], ""));
                    if (!string.IsNullOrEmpty(건축공사[3].Name)) printItems.Add(new PrintItem(PrintColors.Green, $"2.{index++}", 건축공사[3], ""));
                    if (!string.IsNullOrEmpty(건축공사[4].Name)) printItems.Add(new PrintItem(PrintColors.Green, $"2.{index++}", 건축공사[4], ""));
                    if (!string.IsNullOrEmpty(건축공사[5].Name)) printItems.Add(new PrintItem(PrintColors.Green, $"2.{index++}", 건축공사[5], ""));
                }

                //3. 기계
                var 기계공사 = logicService.정수시설.완속_기계(시설용량.Value, 송수펌프양정 ?? 0, 소독설비, 착수, 침전, 여과, 정수지);
                // Unlike the building check, a lone 기타공 row is enough here to add the mechanical
                // section.
                if (기계공사.Any(n => !string.IsNullOrEmpty(n.Name)))
                {
                    index = 1;
                    printItems.Add(new PrintItem(PrintColors.Black, "3.", "기계공사", "", null, "", null, 기계공사.Sum(n => n.Amount), ""));
                    if (!string.IsNullOrEmpty(기계공사[0].Name)) printItems.Add(new PrintItem(PrintColors.Green, $"3.{index++}", 기계공사[0], ""));
                    if (!string.IsNullOrEmpty(기계공사[1].Name)) printItems.Add(new PrintItem(PrintColors.Green, $"3.{index++}", 기계공사[1], ""));
                    if (!string.IsNullOrEmpty(기계공사[2].Name)) printItems.Add(new PrintItem(PrintColors.Green, $"3.{index++}", 기계공사[2], ""));
                    if (!string.IsNullOrEmpty(기계공사[3].Name)) printItems.Add(new PrintItem(PrintColors.Green, $"3.{index++}", 기계공사[3], ""));
                    if (!string.IsNullOrEmpty(기계공사[4].Name)) printItems.Add(new PrintItem(PrintColors.Green, $"3.{index++}", 기계공사[4], ""));
                    if (!string.IsNullOrEmpty(기계공사[5].Name)) printItems.Add(new PrintItem(PrintColors.Green, $"3.{index++}", 기계공사[5], ""));
                }

                //4. 전기
                var 전기공사 = logicService.정수시설.완속_전기(시설용량.Value,
                                                          변전소설비, 동력제어설비, 건축전기설비, 정수지,
                                                          송수펌프양정 ?? 0, 인버터개수 ?? 0, 배관길이 ?? 0, 한전직영비 ?? 0);
                // When direct costs are off, the section total covers only the first three
                // electrical rows, and the fourth row is left out of the printout.
                if (직영비)
                    printItems.Add(new PrintItem(PrintColors.Black, "4.", "전기공사", "", null, "", null, 전기공사.Sum(n => n.Amount), ""));
                else
                    printItems.Add(new PrintItem(PrintColors.Black, "4.", "전기공사", "", null, "", null, 전기공사.Take(3).Sum(n => n.Amount), ""));
                // The electrical header is added whatever the names are, and the indexing below
                // reads entries 0 to 3, so the pricing call must return at least four rows.
                index = 1;
                if (!string.IsNullOrEmpty(전기공사[0].Name)) printItems.Add(new PrintItem(PrintColors.Green, $"4.{index++}", 전기공사[0], ""));
                if (!string.IsNullOrEmpty(전기공사[1].Name)) printItems.Add(new PrintItem(PrintColors.Green, $"4.{index++}", 전기공사[1], ""));
                if (!string.IsNullOrEmpty(전기공사[2].Name)) printItems.Add(new PrintItem(PrintColors.Green, $"4.{index++}", 전기공사[2], ""));
                if (직영비 && !string.IsNullOrEmpty(전기공사[3].Name)) printItems.Add(new PrintItem(PrintColors.Green, $"4.{index++}", 전기공사[3], ""));

                //5. 계측제어
                if (계측제어설비)
                {
                    // Only entry 0 gets its own "5.1" row. The section header still totals every
                    // entry the call returns.
                    var 계측공사 = logicService.정수시설.완속_계측제어(시설용량.Value);
                    printItems.Add(new PrintItem(PrintColors.Black, "5.", "계측제어공사", "", null, "", null, 계측공사.Sum(n => n.Amount), ""));
                    if (!string.IsNullOrEmpty(계측공사[0].Name)) printItems.Add(new PrintItem(PrintColors.Green, "5.1", 계측공사[0], ""));
                }

                // The grand total is the sum of the section headers only. A section that was not
                // added contributes nothing.
                printItems.First().Amount = printItems.Where(n => n.Num == "1." || n.Num == "2." || n.Num == "3." || n.Num == "4." || n.Num == "5.").Sum(n => n.Amount);

                // Below 500 in capacity, only the top two levels of rows are kept in the printout.
                if (시설용량 < 500)
                {
                    printItems.RemoveAll(n => n.Level > 1);
                }
            }

            // Handlers run after printItems is complete. On an empty run they see an empty list.
            OnReCalculated?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// This only raises the event. The lists and inputs stay as they are, and removal is up to
        /// the handlers.
        /// </summary>
        public void Delete()
        {
            OnDeleted?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// A number of 0 or less leaves the title unnumbered. Nullable values, a cleared capacity
        /// too, format as empty text.
        /// </summary>
        public string SummaryText(int number = 0)
        {
            var numText = number > 0 ? number.ToString() : string.Empty;

            // N0 rounds to a whole number and inserts the current culture's group separator, so a
            // capacity of 1500 prints as 1,500. Plain string concatenation turns null text values
            // into empty text.
            return $"※ 완속여과공정{numText}: " + String.Format("\r\n    «토목» Q={0:N0}㎥/일, 토사({1}%)풍화암({2}%)연암({3}%),", 시설용량, 토사, 풍화암, 연암)
                                        + " " + 방수종류 + ", "
                                        + (부지정지토공 == "있음" ? "부지정지토공" : string.Empty) + ","
                                        + (착수 != "없음" ? 착수 + "(가시설[" + 착수_가시설 + "],말뚝기초[" + (착수_말뚝기초 ? "o" : "x") + "]), " : "")
                                        + (침전 != "없음" ? 침전 + "(가시설[" + 침전_가시설 + "],말뚝기초[" + (침전_말뚝기초 ? "o" : "x") + "]), " : "")
                                        + (여과 != "없음" ? 여과 + "(가시설[" + 여과_가시설 + "],말뚝기초[" + (여과_말뚝기초 ? "o" : "x") + "]), " : "")
                                        + (정수지 != "없음" ? 정수지 + "(가시설[" + 정수지_가시설 + "],말뚝기초[" + (정수지_말뚝기초 ? "o" : "x") + "]), " : "")
                                        + "\r\n    «건축» " + (관리동 ? "관리동," : "") + (창고경비실 ? "창고/경비실," : "") + (염소투입동 ? "염소투입동," : "")
                                        + "\r\n    «기계» " + String.Format("소독설비({0}), 송수펌프양정({1:N0}m), ", 소독설비, 송수펌프양정)
                                        + "\r\n    «전기» " + (변전소설비 ? "변전소설비," : "") + (동력제어설비 ? "동력제어설비," : "") + (건축전기설비 ? "건축전기설비," : "")
                                        + String.Format(" 인버터({0:N0}개), 전기방식배관길이({1:N0}m), 한전직영비({2:N0}m)", 인버터개수, 배관길이, 한전직영비)
                                        + "\r\n    «계측제어» " + (계측제어설비 ? "계측제어설비(있음)," : "계측제어설비(없음),")
                                        + "\r\n    «할증» " + 할증;
        }

        /// <summary>
        /// This adds the header, earthwork and structure rows for one structure numbered
        /// "1.{index}", and returns the same index unchanged. The structure rows use the same fixed
        /// slice offsets as the slow filter block. The pile rows are included only when 말뚝기초, the
        /// flag the structure list was priced with, is set.
        /// </summary>
        int 기본토공(string title, int index, List<OrderItem> list1, List<OrderItem> list2, bool 말뚝기초)
        {
            // The structure header totals both lists, the 구체배관공 and 기타공 rows included.
            printItems.Add(new PrintItem(PrintColors.Yellow, $"1.{index}", title, null, null, null, null, list1.Sum(n => n.Amount) + list2.Sum(n => n.Amount), null));

            // Only rows with this one code are left out of the summed earthwork volume. Their
            // amounts are still included in the earthwork total.
            printItems.Add(new PrintItem(PrintColors.Orange, $"1.{index}.1", "토공", null, list1.Where(n => n.Item.Code != "X100A060300-4N").Sum(c => c.RealQty), "㎥", null, list1.Sum(n => n.Amount), null));
            foreach (var n in list1) printItems.Add(new PrintItem(PrintColors.White, n, ""));

            // As in the slow-filter block, the subtotal leaves out the two named rows, which are
            // listed as ".3" and ".4".
            printItems.Add(new PrintItem(PrintColors.Orange, $"1.{index}.2", "구조물공", null, null, null, null, list2.Where(n => n.Name != "구체배관공" && n.Name != "기타공").Sum(n => n.Amount), null));

            // Here the group numbers ".2.1" to ".2.7" are fixed in the format strings, not
            // counted. The pile group therefore always carries ".2.7" when it is present.
            int num = 0;
            //콘크리트
            var list = list2.Take(4);
            num += 4;
            // The slices read the same fixed order as the slow-filter block: 4, 1, 2, 1, 3 and 2
            // rows, then 2 pile rows when the flag is set.
            printItems.Add(new PrintItem(PrintColors.Magenta, $"1.{index}.2.1", "콘크리트", "", list.Sum(n => n.RealQty), "㎥", list.Sum(n => n.Amount)/list.Sum(n => n.RealQty), list.Sum(n => n.Amount), ""));
            foreach (var n in list) printItems.Add(new PrintItem(PrintColors.White, n, ""));

            //거푸집
            list = list2.Skip(num).Take(1); num++;
            printItems.Add(new PrintItem(PrintColors.Magenta, $"1.{index}.2.2", "거푸집", "", list.Sum(n => n.RealQty), "㎥", list.Sum(n => n.Amount) / list.Sum(n => n.RealQty), list.Sum(n => n.Amount), ""));
            foreach (var n in list) printItems.Add(new PrintItem(PrintColors.White, n, ""));

            //비계
            list = list2.Skip(num).Take(2); num+=2;
            printItems.Add(new PrintItem(PrintColors.Magenta, $"1.{index}.2.3", "비계", "", list.Sum(n => n.RealQty), "㎥", list.Sum(n => n.Amount) / list.Sum(n => n.RealQty), list.Sum(n => n.Amount), ""));
            foreach (var n in list) printItems.Add(new PrintItem(PrintColors.White, n, ""));

            //동바리
            list = list2.Skip(num).Take(1); num++;
            printItems.Add(new PrintItem(PrintColors.Magenta, $"1.{index}.2.4", "동바리", "", list.Sum(n => n.RealQty), "공㎥", list.Sum(n => n.Amount) / list.Sum(n => n.RealQty), list.Sum(n => n.Amount), ""));
            foreach (var n in list) printItems.Add(new PrintItem(PrintColors.White, n, ""));

            //방수방식
            list = list2.Skip(num).Take(3); num += 3;
            printItems.Add(new PrintItem(PrintColors.Magenta, $"1.{index}.2.5", "방수방식", "", list.Sum(n => n.RealQty), "㎥", list.Sum(n => n.Amount) / list.Sum(n => n.RealQty), list.Sum(n => n.Amount), ""));
            foreach (var n in list) printItems.Add(new PrintItem(PrintColors.White, n, ""));

            //철근
            list = list2.Skip(num).Take(2); num += 2;
            printItems.Add(new PrintItem(PrintColors.Magenta, $"1.{index}.2.6", "철근", "", list.Sum(n => n.RealQty), "ton", list.Sum(n => n.Amount) / list.Sum(n => n.RealQty), list.Sum(n => n.Amount), ""));
            foreach (var n in list) printItems.Add(new PrintItem(PrintColors.White, n, ""));

            if (말뚝기초)
            {
                list = list2.Skip(num).Take(2); num += 2;
                printItems.Add(new PrintItem(PrintColors.Magenta, $"1.{index}.2.7", "말뚝기초", "", list.Sum(n => n.RealQty), "본", list.Sum(n => n.Amount) / list.Sum(n => n.RealQty), list.Sum(n => n.Amount), ""));
                foreach (var n in list) printItems.Add(new PrintItem(PrintColors.White, n, ""));
            }

            //구체배관공
            list = list2.Where(n => n.Name == "구체배관공").Take(1);
            // These two rows keep the numbers ".3" and ".4" whether or not the pile group was
            // added.
            printItems.Add(new PrintItem(PrintColors.Orange, $"1.{index}.3",  list.First(), ""));
            //기타
            list = list2.Where(n => n.Name == "기타공").Take(1);
            printItems.Add(new PrintItem(PrintColors.Orange, $"1.{index}.4",  list.First(), ""));

            // The caller adds one after each call, so the next structure starts at the following
            // "1.n" number.
            return index;
        }
    }
}
