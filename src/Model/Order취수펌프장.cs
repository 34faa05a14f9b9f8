/*
 * Holds the inputs for an intake pump station cost estimate and turns them into a numbered print
 * outline. Property setters keep derived values in step: the soil share follows the two rock
 * shares, and the inverter count and its cap follow capacity and pump head. The constructor
 * resolves the services from the service locator and loads the defaults through the same setters.
 * Calc clears both lists, asks the logic service for one row group per kind of work, and lays the
 * rows out by position under fixed section numbers. It then raises OnReCalculated.
 */
using CommonServiceLocator;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using ObbeLia.Service;
using ObbeLia.Helper;

namespace ObbeLia.Model
{
    /// <summary>
    /// 취수펌프장 규모
    /// </summary>
    public class Order취수펌프장 : IOrder, INotifyPropertyChanged
    {
        #region Fields

        private IDbService dbService;
        private readonly IQtyDbService qtyService;
        private readonly IRateDbService rateService;
        private readonly ILogicService logicService;
        private readonly IDefaultDbService defaultService;

        /// <summary>
        /// Nullable backing fields let an input be cleared; Calc and SummaryText each decide how a
        /// null is treated.
        /// </summary>
        private double? _시설용량;
        private double? _토사;
        private double? _풍화암;
        private double? _연암;
        private string _가시설;
        private bool _말뚝기초;
        private string _방수종류;
        private string _할증;
        /// <summary>
        /// Not nullable, so the head is 0 until the default is loaded, and Calc skips all rows
        /// while it is not positive.
        /// </summary>
        private double _펌프양정;
        private double? _인버터개수;
        private double? _한전직영비;

        #endregion

        #region Constructor

        public Order취수펌프장()
        {
            // ServiceLocator.Current must be configured before this class is built; otherwise
            // resolving any of these services throws.
            dbService = ServiceLocator.Current.GetInstance<IDbService>();
            qtyService = ServiceLocator.Current.GetInstance<IQtyDbService>();
            rateService = ServiceLocator.Current.GetInstance<IRateDbService>();
            logicService = ServiceLocator.Current.GetInstance<ILogicService>();
            defaultService = ServiceLocator.Current.GetInstance<IDefaultDbService>();

            // The lists are created once and only cleared in Calc, so references taken from
            // PrintItems or Items stay valid across recalculations.
            items = new List<OrderItem>();
            printItems = new List<PrintItem>();

            // Defaults go through the setters, so the order matters. Setting 시설용량 first runs the
            // inverter rules while the head is still 0. Setting 펌프양정 after 인버터개수 runs them again
            // and overwrites the loaded count, unless the default head is 0 and that setter
            // returns early.
            시설용량 = defaultService.취수펌프장_기본값.시설용량;
            // 풍화암 is assigned while 연암 is still null, so 토사 is null until the next line computes
            // it.
            풍화암 = defaultService.취수펌프장_기본값.풍화암;
            연암 = defaultService.취수펌프장_기본값.연암;
            가시설 = defaultService.취수펌프장_기본값.가시설;
            말뚝기초 = defaultService.취수펌프장_기본값.말뚝기초;
            방수종류 = defaultService.취수펌프장_기본값.방수종류;
            인버터개수 = defaultService.취수펌프장_기본값.인버터개수;
            한전직영비 = defaultService.취수펌프장_기본값.한전직영비;
            펌프양정 = defaultService.취수펌프장_기본값.펌프양정;
            할증 = defaultService.취수펌프장_기본값.할증;
        }

        #endregion

        #region Bindables

        /// <summary>
        /// [입력] 시설용량
        /// </summary>
        public double? 시설용량
        {
            get => _시설용량;
            set
            {
                // Every setter in this class returns early on an unchanged value, so no
                // notification fires and nothing is recomputed.
                if (_시설용량 == value) { return; }
                _시설용량 = value;
                // The flag starts as false and only the branches that force a count of 1 set it
                // back to true.
                this.인버터수정 = false;

                #region [펌프별 필요 인버터 수]

                // A null capacity fails every comparison, so no branch runs and the previous cap
                // and count are kept. Example: 3,500 with a head of 120 gives a cap of 2, a count
                // of 1 and the flag true. 10,000 with a head of 50 gives a cap of 3 and a count of
                // 3.
                if (시설용량 < 3000)
                {
                    this.인버터최대개수 = 2;
                    this.인버터개수 = 2;
                }
                //1) Q = 3,000 ㎥/일 미만
                else if (시설용량 >= 3000 && 시설용량 < 4000)
                {
                    this.인버터최대개수 = 2;
                    // This branch and the 7,000–30,000 branch are the only two that read the head,
                    // which is why the 펌프양정 setter repeats this whole rule table.
                    if (펌프양정 >= 100)
                    {
                        this.인버터수정 = true;
                        this.인버터개수 = 1;
                    }
                    else
                    {
                        this.인버터개수 = 2;
                    }
                }
                //2) 3,000㎥≤Q < 4,000 ㎥/일
                else if (시설용량 >= 4000 && 시설용량 < 7000)
                {
                    this.인버터최대개수 = 3;
                    this.인버터개수 = 3;
                }
                //3) 4,000 ㎥≤Q< 7,000㎥/일
                else if (시설용량 >= 7000 && 시설용량 < 30000)
                {
                    this.인버터최대개수 = 3;
                    if (펌프양정 >= 80)
                    {
                        this.인버터수정 = true;
                        this.인버터개수 = 1;
                    }
                    else
                    {
                        this.인버터개수 = 3;
                    }
                }
                //4) 7,000 ㎥≤Q< 30,000 ㎥/일
                else if (시설용량 >= 30000 && 시설용량 < 200000)
                {
                    // From 30,000 upward the count is always 1 and only the cap grows with
                    // capacity.
                    this.인버터최대개수 = 4;
                    this.인버터수정 = true;
                    this.인버터개수 = 1;
                }
                //5) 30,000 ㎥≤Q< 200,000㎥/일
                else if (시설용량 >= 200000 && 시설용량 < 350000)
                {
                    this.인버터최대개수 = 6;
                    this.인버터수정 = true;
                    this.인버터개수 = 1;
                }
                //6) 200,000 ㎥≤Q< 350,000㎥/일
                else if (시설용량 >= 350000 && 시설용량 < 500000)
                {
                    this.인버터최대개수 = 7;
                    this.인버터수정 = true;
                    this.인버터개수 = 1;
                }
                //7) 350,000 ㎥≤Q< 500,000㎥/일
                else if (시설용량 >= 500000 && 시설용량 < 700000)
                {
                    this.인버터최대개수 = 8;
                    this.인버터수정 = true;
                    this.인버터개수 = 1;
                }
                //8) 500,000 ㎥≤Q< 700,000㎥/일
                else if (시설용량 >= 700000 && 시설용량 < 1000000)
                {
                    this.인버터최대개수 = 10;
                    this.인버터수정 = true;
                    this.인버터개수 = 1;
                }
                //9) 700,000 ㎥≤Q< 1,000,000㎥/일
                else if (시설용량 >= 1000000)
                {
                    this.인버터최대개수 = 12;
                    this.인버터수정 = true;
                    this.인버터개수 = 1;
                }
                //10) Q ≥ 1,000,000㎥/일

                #endregion

                if (인버터개수 > 인버터최대개수)
                {
                    // Each branch sets a count no higher than its cap, so this clamp only acts
                    // when no branch ran, for example on a null capacity with a count above the
                    // previous cap.
                    인버터개수 = 인버터최대개수;
                }

                // Capacity is announced only after the inverter values have changed and raised
                // their own notifications.
                OnPropertyChanged(nameof(시설용량));
            }
        }
        /// <summary>
        /// [계산] 토사
        /// </summary>
        public double? 토사
        {
            get => _토사;
            set
            {
                // 토사 is also written by Calc토사, so a value bound here is overwritten whenever
                // either rock share changes.
                if (_토사 == value) { return; }
                _토사 = value;
                OnPropertyChanged(nameof(토사));
            }
        }
        public double? 풍화암
        {
            get => _풍화암;
            set
            {
                if (_풍화암 == value) { return; }
                _풍화암 = value;
                // 토사 is announced again after the recompute, even when its value did not change.
                Calc토사();
                OnPropertyChanged(nameof(토사));
                OnPropertyChanged(nameof(풍화암));
            }
        }
        public double? 연암
        {
            get => _연암;
            set
            {
                if (_연암 == value) { return; }
                _연암 = value;
                Calc토사();
                OnPropertyChanged(nameof(토사));
                OnPropertyChanged(nameof(연암));
            }
        }
        /// <summary>
        /// The soil share is whatever is left of 100 after the two rock shares. For example, 20 and
        /// 10 give 70. If either share is null, the result is null.
        /// </summary>
        private void Calc토사()
        {
            토사 = 100 - 풍화암 - 연암;
        }
        /// <summary>
        /// [입력] 가시설
        /// </summary>
        public string 가시설
        {
            get => _가시설;
            set
            {
                if (_가시설 == value) { return; }
                _가시설 = value;
                OnPropertyChanged(nameof(가시설));
            }
        }
        /// <summary>
        /// [입력] 말뚝기초
        /// </summary>
        public bool 말뚝기초
        {
            get => _말뚝기초;
            set
            {
                if (_말뚝기초 == value) { return; }
                _말뚝기초 = value;
                OnPropertyChanged(nameof(말뚝기초));
            }
        }
        /// <summary>
        /// [입력] 방수종류
        /// </summary>
        public string 방수종류
        {
            get => _방수종류;
            set
            {
                if (_방수종류 == value) { return; }
                _방수종류 = value;
                OnPropertyChanged(nameof(방수종류));
            }
        }
        /// <summary>
        /// [입력] 할증
        /// </summary>
        public string 할증
        {
            get => _할증;
            set
            {
                if (_할증 == value) { return; }
                _할증 = value;
                OnPropertyChanged(nameof(할증));
            }
        }
        /// <summary>
        /// [입력] 펌프양정
        /// </summary>
        public double 펌프양정
        {
            get => _펌프양정;
            set
            {
                if (_펌프양정 == value) { return; }
                _펌프양정 = value;
                // Unlike 시설용량, the head is announced before the inverter rules run, so listeners
                // see the new head while the cap and count still hold their old values.
                OnPropertyChanged(nameof(펌프양정));
                #region [펌프별 필요 인버터 수]

                this.인버터수정 = false;

                // The same table as in the 시설용량 setter. Both copies must be kept identical or the
                // result will depend on which input changed last.
                if (시설용량 < 3000)
                {
                    this.인버터최대개수 = 2;
                    this.인버터개수 = 2;
                }
                //1) Q = 3,000 ㎥/일 미만
                else if (시설용량 >= 3000 && 시설용량 < 4000)
                {
                    this.인버터최대개수 = 2;
                    if (펌프양정 >= 100)
                    {
                        this.인버터수정 = true;
                        this.인버터개수 = 1;
                    }
                    else
                    {
                        this.인버터개수 = 2;
                    }
                }
                //2) 3,000㎥≤Q < 4,000 ㎥/일
                else if (시설용량 >= 4000 && 시설용량 < 7000)
                {
                    this.인버터최대개수 = 3;
                    this.인버터개수 = 3;
                }
                //3) 4,000 ㎥≤Q< 7,000㎥/일
                else if (시설용량 >= 7000 && 시설용량 < 30000)
                {
                    this.인버터최대개수 = 3;
                    if (펌프양정 >= 80)
                    {
                        this.인버터수정 = true;
                        this.인버터개수 = 1;
                    }
                    else
                    {
                        this.인버터개수 = 3;
                    }
                }
                //4) 7,000 ㎥≤Q< 30,000 ㎥/일
                else if (시설용량 >= 30000 && 시설용량 < 200000)
                {
                    this.인버터최대개수 = 4;
                    this.인버터수정 = true;
                    this.인버터개수 = 1;
                }
                //5) 30,000 ㎥≤Q< 200,000㎥/일
                else if (시설용량 >= 200000 && 시설용량 < 350000)
                {
                    this.인버터최대개수 = 6;
                    this.인버터수정 = true;
                    this.인버터개수 = 1;
                }
                //6) 200,000 ㎥≤Q< 350,000㎥/일
                else if (시설용량 >= 350000 && 시설용량 < 500000)
                {
                    this.인버터최대개수 = 7;
                    this.인버터수정 = true;
                    this.인버터개수 = 1;
                }
                //7) 350,000 ㎥≤Q< 500,000㎥/일
                else if (시설용량 >= 500000 && 시설용량 < 700000)
                {
                    this.인버터최대개수 = 8;
                    this.인버터수정 = true;
                    this.인버터개수 = 1;
                }
                //8) 500,000 ㎥≤Q< 700,000㎥/일
                else if (시설용량 >= 700000 && 시설용량 < 1000000)
                {
                    this.인버터최대개수 = 10;
                    this.인버터수정 = true;
                    this.인버터개수 = 1;
                }
                //9) 700,000 ㎥≤Q< 1,000,000㎥/일
                else if (시설용량 >= 1000000)
                {
                    this.인버터최대개수 = 12;
                    this.인버터수정 = true;
                    this.인버터개수 = 1;
                }
                //10) Q ≥ 1,000,000㎥/일

                #endregion
                if (인버터개수 > 인버터최대개수)
                {
                    // As in the capacity setter, this clamp only matters when the capacity is
                    // null.
                    인버터개수 = 인버터최대개수;
                }
            }
        }
        /// <summary>
        /// [계산] 인버터개수
        /// </summary>
        public double? 인버터개수
        {
            get => _인버터개수;
            set
            {
                if (_인버터개수 == value) { return; }
                _인버터개수 = value;
                OnPropertyChanged(nameof(인버터개수));
            }
        }
        /// <summary>
        /// [입력] 인버터최대개수
        /// </summary>
        private double _인버터최대개수 = 2;
        /// <summary>
        /// Publicly settable, but each change of capacity or head overwrites it from the rule
        /// table.
        /// </summary>
        public double 인버터최대개수
        {
            get => _인버터최대개수;
            set
            {
                if (_인버터최대개수 == value) { return; }
                _인버터최대개수 = value;
                OnPropertyChanged(nameof(인버터최대개수));
            }
        }
        /// <summary>
        /// [입력] 인버터수정
        /// </summary>
        private bool _인버터수정 = true;
        /// <summary>
        /// Starts true, but the constructor's capacity and head assignments reset it from the rule
        /// table.
        /// </summary>
        public bool 인버터수정
        {
            get { return this._인버터수정; }
            set
            {
                if (this._인버터수정 == value) { return; }
                this._인버터수정 = value;
                OnPropertyChanged(nameof(인버터수정));
            }
        }
        /// <summary>
        /// [입력] 한전직영비
        /// </summary>
        public double? 한전직영비
        {
            get => _한전직영비;
            set
            {
                if (_한전직영비 == value) { return; }
                _한전직영비 = value;
                OnPropertyChanged(nameof(한전직영비));
            }
        }
        /// <summary>
        /// Title
        /// </summary>
        private string _title;
        /// <summary>
        /// Only stored and announced; Calc and SummaryText do not read it.
        /// </summary>
        public string Title
        {
            get => _title;
            set
            {
                if (_title == value) { return; }
                _title = value;
                OnPropertyChanged(nameof(Title));
            }
        }
        #endregion

        #region Interface Members

        private List<PrintItem> printItems;
        private List<OrderItem> items;
        public event PropertyChangedEventHandler PropertyChanged;
        public event EventHandler OnReCalculated;
        public event EventHandler OnDeleted;

        /// <summary>
        /// This IOrder PrintItems
        /// </summary>
        public List<PrintItem> PrintItems
        {
            // Returns the live list that Calc refills, not a copy.
            get => printItems;
        }
        /// <summary>
        /// This IOrder OrderItems
        /// </summary>
        public List<OrderItem> Items
        {
            get => items;
        }
        /// <summary>
        /// this IOrder Caption
        /// </summary>
        private string viewName = "취수펌프장";
        /// <summary>
        /// The total row's label is built from this value, so renaming the view also renames that
        /// row.
        /// </summary>
        public string ViewName
        {
            get => viewName;
            set
            {
                if (viewName == value) { return; }
                viewName = value;
                OnPropertyChanged(nameof(ViewName));
            }
        }
        /// <summary>
        /// This IOrder Calc Method
        /// </summary>
        public void Calc()
        {
            // Both lists are emptied first, so a run that builds no rows leaves nothing from the
            // previous result.
            items.Clear();
            printItems.Clear();

            // A cleared 풍화암 or 연암 counts as 0 %.
            logicService.취수시설.취수펌프장_토공비율(풍화암 ?? 0, 연암 ?? 0);

            // Like the soil ratio call before it, this returns nothing and runs before any row
            // group is requested.
            logicService.취수시설.취수펌프장_방수종류(방수종류);
            // The surcharge text becomes a labour rate that is passed only to the earthwork and
            // structure groups.
            double rate = RateConvert.LaborRate(할증);

            // A cleared 인버터개수 or 한전직영비 counts as 0. When capacity or head is not positive, no
            // rows are built, so both lists stay empty but OnReCalculated is still raised.
            if (시설용량 != null && 시설용량 > 0 && 펌프양정 > 0)
            {
                // Each group is requested once and then summed several times below for the total
                // and section rows.
                var 토공 = logicService.취수시설.취수펌프장_구조물토공(시설용량.Value, 가시설, rate);
                var 구조물공 = logicService.취수시설.취수펌프장_구조물공(시설용량.Value, 말뚝기초, rate);
                var 건축 = logicService.취수시설.취수펌프장_건축(시설용량.Value);
                var 기계 = logicService.취수시설.취수펌프장_기계(시설용량.Value, 펌프양정);
                var 전기 = logicService.취수시설.취수펌프장_전기(시설용량.Value, 펌프양정, 인버터개수 ?? 0, 한전직영비 ?? 0);
                var 계측 = logicService.취수시설.취수펌프장_계측제어(시설용량.Value);

                // 출력 데이터 가공
                printItems.Add(new PrintItem(
                    PrintColors.DarkGray,
                    null,
                    $"{ViewName} 계",
                    $"Q={시설용량.Value:N0}㎥/일, H={펌프양정}m",
                    null, null, null,
                    토공.Sum(n => n.Amount) +
                    구조물공.Sum(n => n.Amount) +
                    건축.Sum(n => n.Amount) +
                    기계.Sum(n => n.Amount) +
                    전기.Sum(n => n.Amount) +
                    계측.Sum(n => n.Amount),
                    null
                ));

                // The civil section total is earthwork plus structures, the same two sums that are
                // added into the grand total.
                printItems.Add(new PrintItem(PrintColors.Gray, "1.", "토목공사", null, null, null, null,
                    토공.Sum(n => n.Amount) + 구조물공.Sum(n => n.Amount), null));
                // The ㎥ quantity leaves out rows with these four item codes, but the amount still
                // sums every earthwork row.
                printItems.Add(new PrintItem(PrintColors.Blush, "1.1", "토공", null,
                    토공.Where(n => n.Item.Code != "X100A060300-4N"
                    && n.Item.Code != "X100A060300-5N"
                    && n.Item.Code != "X100A060300-6N"
                    && n.Item.Code != "X100A060300-7N").Sum(n => n.RealQty), "㎥", null, 토공.Sum(n => n.Amount), null));
                foreach (var item in 토공)
                {
                    printItems.Add(new PrintItem(PrintColors.White, item, ""));
                }
                // The structure section amount leaves out rows with these three names, so it can
                // be smaller than the sum of the rows printed under it.
                printItems.Add(new PrintItem(PrintColors.Blush, "1.2", "구조물공", null, null, null, null,
                    구조물공.Where(n => n.Name != "구내배관공" && n.Name != "부대공" && n.Name != "조경공사").Sum(n => n.Amount), null));
                // The structure rows are read by position: 4 concrete, 1 formwork, 2 scaffolding,
                // 1 shoring, 3 waterproofing and 2 rebar, then 2 pile rows only when 말뚝기초 is true,
                // then five single rows. Without piles the single rows are indexes 13 to 17, and
                // with piles they are 15 to 19.
                var 구조물공Count = 0;
                var 구조물공items = 구조물공.Take(4); 구조물공Count += 4;
                // The unit price is the amount divided by the quantity. For example, 1,000,000
                // over 200 ㎥ gives 5,000.
                printItems.Add(new PrintItem(PrintColors.Ivory, "1.2.1", "콘크리트", "",
                    구조물공items.Sum(n => n.RealQty), "㎥",
                    구조물공items.Sum(n => n.Amount) / 구조물공items.Sum(n => n.RealQty),
                    구조물공items.Sum(n => n.Amount),
                    ""));
                foreach (var item in 구조물공items)
                {
                    printItems.Add(new PrintItem(PrintColors.White, item, ""));
                }
                구조물공items = 구조물공.Skip(구조물공Count).Take(1); ++구조물공Count;//거푸집
                printItems.Add(new PrintItem(PrintColors.Ivory, "1.2.2", "거푸집", "",
                    구조물공items.Sum(n => n.RealQty), "㎡",
                    구조물공items.Sum(n => n.Amount) / 구조물공items.Sum(n => n.RealQty),
                    구조물공items.Sum(n => n.Amount),
                    ""));
                foreach (var item in 구조물공items)
                {
                    printItems.Add(new PrintItem(PrintColors.White, item, ""));
                }
                구조물공items = 구조물공.Skip(구조물공Count).Take(2); 구조물공Count += 2;//비계
                printItems.Add(new PrintItem(PrintColors.Ivory, "1.2.3", "비계", "",
                    구조물공items.Sum(n => n.RealQty), "㎡",
                    구조물공items.Sum(n => n.Amount) / 구조물공items.Sum(n => n.RealQty),
                    구조물공items.Sum(n => n.Amount),
                    ""));
                foreach (var item in 구조물공items)
                {
                    printItems.Add(new PrintItem(PrintColors.White, item, ""));
                }
                구조물공items = 구조물공.Skip(구조물공Count).Take(1); ++구조물공Count;//동바리
                printItems.Add(new PrintItem(PrintColors.Ivory, "1.2.4", "동바리", "",
                    구조물공items.Sum(n => n.RealQty), "공㎥",
                    구조물공items.Sum(n => n.Amount) / 구조물공items.Sum(n => n.RealQty),
                    구조물공items.Sum(n => n.Amount),
                    ""));
                foreach (var item in 구조물공items)
                {
                    printItems.Add(new PrintItem(PrintColors.White, item, ""));
                }
                구조물공items = 구조물공.Skip(구조물공Count).Take(3);  구조물공Count += 3;//방수방식
                printItems.Add(new PrintItem(PrintColors.Ivory, "1.2.5", "방수방식", "",
                    구조물공items.Sum(n => n.RealQty), "㎡",
                    구조물공items.Sum(n => n.Amount) / 구조물공items.Sum(n => n.RealQty),
                    구조물공items.Sum(n => n.Amount),
                    ""));
                foreach (var item in 구조물공items)
                {
                    printItems.Add(new PrintItem(PrintColors.White, item, ""));
                }
                구조물공items = 구조물공.Skip(구조물공Count).Take(2);  구조물공Count += 2;//철근
                printItems.Add(new PrintItem(PrintColors.Ivory, "1.2.6", "철근", "",
                    구조물공items.Sum(n => n.RealQty), "ton",
                    구조물공items.Sum(n => n.Amount) / 구조물공items.Sum(n => n.RealQty),
                    구조물공items.Sum(n => n.Amount),
                    ""));
                foreach (var item in 구조물공items)
                {
                    printItems.Add(new PrintItem(PrintColors.White, item, ""));
                }

                // This must be the same flag that was passed to the structure group request, or
                // every later slice would be shifted by two rows.
                if (말뚝기초)
                {
                    구조물공items = 구조물공.Skip(구조물공Count).Take(2);  구조물공Count += 2;//말뚝기초
                    printItems.Add(new PrintItem(PrintColors.Ivory, "1.2.7", "말뚝기초", "",
                        구조물공items.Sum(n => n.RealQty), "본",
                        구조물공items.Sum(n => n.Amount) / 구조물공items.Sum(n => n.RealQty),
                        구조물공items.Sum(n => n.Amount),
                        ""));
                    foreach (var item in 구조물공items)
                    {
                        printItems.Add(new PrintItem(PrintColors.White, item, ""));
                    }
                }

                구조물공items = 구조물공.Skip(구조물공Count).Take(1); ++구조물공Count;
                // First needs the slice to hold a row; a structure list shorter than this position
                // makes it throw.
                printItems.Add(new PrintItem(
                    PrintColors.Gray, 
                    "1.2.8", 
                    구조물공items.First(), ""));

                구조물공items = 구조물공.Skip(구조물공Count).Take(1); ++구조물공Count;
                printItems.Add(new PrintItem(
                    PrintColors.Gray, 
                    "1.2.9", 
                    구조물공items.First(), ""));

                // The last three structure rows are printed at section level 1.3 to 1.5 rather
                // than under 1.2.
                구조물공items = 구조물공.Skip(구조물공Count).Take(1); ++구조물공Count;
                printItems.Add(new PrintItem(
                    PrintColors.Green, 
                    "1.3", 
                    구조물공items.First(), ""));

                구조물공items = 구조물공.Skip(구조물공Count).Take(1); ++구조물공Count;
                printItems.Add(new PrintItem(
                    PrintColors.Green, 
                    "1.4", 
                    구조물공items.First(), ""));

                구조물공items = 구조물공.Skip(구조물공Count).Take(1); ++구조물공Count;
                printItems.Add(new PrintItem(
                    PrintColors.Green, 
                    "1.5", 
                    구조물공items.First(), ""));


                printItems.Add(new PrintItem(PrintColors.Gray, "2.", "건축공사", null, null, "㎡", null, 건축.Sum(n => n.Amount), null));
                // With two building rows they are numbered 2.1 and 2.3, leaving out 2.2. Any count
                // other than two or three prints only the section header.
                if (건축.Count() == 2)
                {
                    printItems.Add(new PrintItem(PrintColors.Green, "2.1", 건축[0], ""));
                    printItems.Add(new PrintItem(PrintColors.Green, "2.3", 건축[1], ""));
                }
                else if (건축.Count() == 3)
                {
                    printItems.Add(new PrintItem(PrintColors.Green, "2.1", 건축[0], ""));
                    printItems.Add(new PrintItem(PrintColors.Green, "2.2", 건축[1], ""));
                    printItems.Add(new PrintItem(PrintColors.Green, "2.3", 건축[2], ""));
                }

                printItems.Add(new PrintItem(PrintColors.Gray, "3.", "기계공사", null, null, "㎡", null, 기계.Sum(n => n.Amount), null));
                foreach (var item in 기계)
                {
                    // Every mechanical row carries the same label 3.1. The electrical and
                    // instrumentation rows below likewise all carry 4.1 and 5.1.
                    printItems.Add(new PrintItem(PrintColors.Green, "3.1", item, ""));
                }

                printItems.Add(new PrintItem(PrintColors.Gray, "4.", "전기공사", null, null, "㎡", null, 전기.Sum(n => n.Amount), null));
                foreach (var item in 전기)
                {
                    printItems.Add(new PrintItem(PrintColors.Green, "4.1", item, ""));
                }

                printItems.Add(new PrintItem(PrintColors.Gray, "5.", "계측제어공사", null, null, "㎡", null, 계측.Sum(n => n.Amount), null));
                foreach (var item in 계측)
                {
                    printItems.Add(new PrintItem(PrintColors.Green, "5.1", item, ""));
                }
            }
            // Raised on every call, including when the inputs were not valid and both lists stayed
            // empty.
            OnReCalculated?.Invoke(this, EventArgs.Empty);
        }
        public void Delete()
        {
            // Only notifies subscribers; this object's inputs and lists stay as they are.
            OnDeleted?.Invoke(this, EventArgs.Empty);
        }
        public string SummaryText(int number = 0)
        {
            // A number of 0 or less adds no suffix to the label. A cleared capacity prints as empty.
            var n = (number > 0) ? number.ToString() : string.Empty;
            // The N0 formats add group separators and no decimals, so a number of 2 and a capacity
            // of 5000 begin the text with "※ 취수펌프장2: Q=5,000㎥/일". The three soil shares are
            // printed unformatted.
            return $"※ 취수펌프장{n}: Q={시설용량:N0}㎥/일, 토사({토사}%)풍화암({풍화암}%)연암({연암}%), " +
                $"{가시설}, 말뚝기초({((말뚝기초) ? "있음" : "없음")}), {방수종류}, 인버터:{인버터개수:N0}개, 한전직영비:{한전직영비:N0}m, " +
                $"양정:{펌프양정:N0}m, 할증:{할증}";
        }
        #endregion

        /// <summary>
        /// Every bindable setter calls this only after its backing field has changed.
        /// </summary>
        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
