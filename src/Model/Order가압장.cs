/*
 * Holds the inputs for one booster-station estimate and turns them into a costed print list.
 * Setting a property raises change notifications. Setting capacity or pumping head also re-derives
 * the inverter maximum, count and flag from one capacity table. Setting either rock share
 * re-derives the soil share. The constructor resolves services from the service locator, then
 * loads default inputs through the same setters, so the derived values start in step. Calc clears
 * and rebuilds Items and PrintItems from logic-service results and rate percentages, then raises
 * OnReCalculated; Delete only raises OnDeleted.
 */
using CommonServiceLocator;
using GalaSoft.MvvmLight;
using ObbeLia.Helper;
using ObbeLia.Service;
using ObbeLia.ViewModel;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace ObbeLia.Model
{
    /// <summary>
    /// Implements IOrder together with its re-calculation and delete events, and
    /// INotifyPropertyChanged for data binding.
    /// </summary>
    public class Order가압장 : IOrder, INotifyPropertyChanged
    {
        /// <summary>
        /// These five services are resolved once in the constructor and kept for the object's
        /// lifetime; Calc reads logicService and rateService.
        /// </summary>
        private IDbService dbService;
        private readonly IQtyDbService qtyService;
        private readonly IRateDbService rateService;
        private readonly ILogicService logicService;
        private readonly IDefaultDbService defaultService;

        /// <summary>
        /// Backing fields for the bound properties; _토사 is normally derived from the two rock
        /// shares rather than set on its own.
        /// </summary>
        private double? _시설용량;
        private double? _토사;
        private double? _풍화암;
        private double? _연암;
        private string _가시설;
        private bool _말뚝기초;
        private string _방수종류;
        private string _할증;
        private string _종류;
        private double? _양정;
        private double? _인버터개수;
        private double? _한전직영비;
        private string _title;

        public event PropertyChangedEventHandler PropertyChanged;

        #region Item Source
        /// <summary>
        /// Created once in the constructor and only cleared and refilled by Calc, so the getter
        /// always hands out the same list instance.
        /// </summary>
        private List<PrintItem> printItems;
        public List<PrintItem> PrintItems
        {
            get { return printItems; }
        }
        /// <summary>
        /// Created and cleared alongside printItems; Calc never adds to it.
        /// </summary>
        private List<OrderItem> items;
        public List<OrderItem> Items
        {
            get { return items; }
        }
        #endregion
        #region Binding Property
        /// <summary>
        /// Written by the capacity and head setters as the upper limit of the inverter count, with
        /// a starting value of 2.
        /// </summary>
        public double 인버터최대개수
        {
            get { return _인버터최대개수; }
            set
            {
                if (_인버터최대개수 == value)
                    return;

                _인버터최대개수 = value;
                OnPropertyChanged(nameof(인버터최대개수));
            }
        }
        /// <summary>
        /// Reset to false at the start of each capacity or head change, and set back to true only
        /// in bands where the count is forced to 1.
        /// </summary>
        public bool 인버터수정
        {
            get
            {
                return _인버터수정;
            }
            set
            {
                if (_인버터수정 == value)
                    return;

                _인버터수정 = value;
                OnPropertyChanged(nameof(인버터수정));
            }
        }
        private double _인버터최대개수 = 2;
        private bool _인버터수정 = true;
        #endregion
        #region 정산 자료

        #endregion

        #region 구조물 자료

        #endregion
        #region 빌더 자료
        /// <summary>
        /// Picks an inverter band from the capacity, using the current head for two bands. For
        /// example, 5000 gives a maximum of 3 and a count of 3, while 3500 with a head of 120 gives
        /// a maximum of 2, a count of 1 and the flag set.
        /// </summary>
        public double? 시설용량
        {
            get { return _시설용량; }
            set
            {
                if (_시설용량 == value)
                    return;

                _시설용량 = value;
                인버터수정 = false;
                // A null capacity makes every comparison below false, so no band is chosen and the
                // maximum and count keep their old values.
                if (시설용량 < 3000)
                {
                    인버터최대개수 = 2;
                    인버터개수 = 2;
                }
                else if (시설용량 >= 3000 && 시설용량 < 4000)
                {
                    인버터최대개수 = 2;
                    // A null head also compares false here, so this band then falls back to a
                    // count of 2.
                    if (양정 >= 100)
                    {
                        인버터수정 = true;
                        인버터개수 = 1;
                    }
                    else
                        인버터개수 = 2;
                }
                else if(시설용량 >= 4000 && 시설용량 < 7000)
                {
                    인버터최대개수 = 3;
                    인버터개수 = 3;
                }
                else if (시설용량 >= 7000 && 시설용량 < 30000)
                {
                    인버터최대개수 = 3;
                    if (양정 >= 80)
                    {
                        인버터수정 = true;
                        인버터개수 = 1;
                    }
                    else
                        인버터개수 = 3;
                }
                else if (시설용량 >= 30000 && 시설용량 < 200000)
                {
                    인버터최대개수 = 4;
                    인버터수정 = true;
                    인버터개수 = 1;
                }
                else if (시설용량 >= 200000 && 시설용량 < 350000)
                {
                    인버터최대개수 = 6;
                    인버터수정 = true;
                    인버터개수 = 1;
                }
                else if (시설용량 >= 350000 && 시설용량 < 500000)
                {
                    인버터최대개수 = 7;
                    인버터수정 = true;
                    인버터개수 = 1;
                }
                else if (시설용량 >= 500000 && 시설용량 < 700000)
                {
                    인버터최대개수 = 8;
                    인버터개수 = 1;
                    인버터수정 = true;
                }
                else if (시설용량 >= 700000 && 시설용량 < 1000000)
                {
                    인버터최대개수 = 10;
                    인버터수정 = true;
                    인버터개수 = 1;
                }
                else if (시설용량 >= 1000000)
                {
                    인버터최대개수 = 12;
                    인버터수정 = true;
                    인버터개수 = 1;
                }
                // The bands never set a count above their maximum, so this clamp only changes a
                // value when no band matched and an earlier count was larger.
                if (인버터개수 > 인버터최대개수)
                {
                    인버터개수 = 인버터최대개수;
                }
                // The inverter properties have already raised their own notifications, so
                // listeners see those changes before this one.
                OnPropertyChanged(nameof(시설용량));
            }
        }
        public double? 토사
        {
            get { return _토사; }
            set
            {
                if (_토사 == value)
                    return;

                _토사 = value;
                OnPropertyChanged(nameof(토사));
            }
        }
        /// <summary>
        /// Setting this share recomputes 토사 through Calc토사 before either notification is raised.
        /// </summary>
        public double? 풍화암
        {
            get { return _풍화암; }
            set
            {
                if (_풍화암 == value)
                    return;

                _풍화암 = value;
                Calc토사();
                OnPropertyChanged(nameof(토사));
                OnPropertyChanged(nameof(풍화암));
            }
        }
        public double? 연암
        {
            get { return _연암; }
            set
            {
                if (_연암 == value)
                    return;

                _연암 = value;
                Calc토사();
                OnPropertyChanged(nameof(토사));
                OnPropertyChanged(nameof(연암));
            }
        }
        /// <summary>
        /// Lifted nullable arithmetic gives null if either rock share is null; for example, 20 and
        /// 10 give 70.
        /// </summary>
        void Calc토사()
        {
            토사 = 100 - 풍화암 - 연암;
        }
        /// <summary>
        /// The static string.Equals accepts null on either side, so clearing a null value raises no
        /// notification.
        /// </summary>
        public string 가시설
        {
            get { return _가시설; }
            set
            {
                if (string.Equals(_가시설, value))
                    return;

                _가시설 = value;
                OnPropertyChanged(nameof(가시설));
            }
        }
        public bool 말뚝기초
        {
            get { return _말뚝기초; }
            set
            {
                if (_말뚝기초 == value)
                    return;

                _말뚝기초 = value;
                OnPropertyChanged(nameof(말뚝기초));
            }
        }
        public string 할증
        {
            get { return _할증; }
            set
            {
                if (string.Equals(_할증, value))
                    return;

                _할증 = value;
                OnPropertyChanged(nameof(할증));
            }
        }
        public string 방수종류
        {
            get { return _방수종류; }
            set
            {
                if (string.Equals(_방수종류, value))
                    return;

                _방수종류 = value;
                OnPropertyChanged(nameof(방수종류));
            }
        }
        public string 종류
        {
            get { return _종류; }
            set
            {
                if (string.Equals(_종류, value))
                    return;

                _종류 = value;
                OnPropertyChanged(nameof(종류));
            }
        }
        /// <summary>
        /// Defaults to the station name; Calc puts it in front of " 계" in the header row.
        /// </summary>
        private string _viewName = "가압장";
        public string ViewName
        {
            get { return _viewName; }
            set
            {
                if (string.Equals(_viewName, value))
                    return;

                _viewName = value;
                OnPropertyChanged(nameof(ViewName));
            }
        }
        /// <summary>
        /// Runs the same capacity table as 시설용량, so a change to a band must be made in both setters
        /// for the two to agree.
        /// </summary>
        public double? 양정
        {
            get { return _양정; }
            set
            {
                if (_양정 == value)
                    return;

                _양정 = value;
                인버터수정 = false;
                if (시설용량 < 3000)
                {
                    인버터최대개수 = 2;
                    인버터개수 = 2;
                }
                else if (시설용량 >= 3000 && 시설용량 < 4000)
                {
                    인버터최대개수 = 2;
                    if (양정 >= 100)
                    {
                        인버터수정 = true;
                        인버터개수 = 1;
                    }
                    else
                        인버터개수 = 2;
                }
                else if (시설용량 >= 4000 && 시설용량 < 7000)
                {
                    인버터최대개수 = 3;
                    인버터개수 = 3;
                }
                else if (시설용량 >= 7000 && 시설용량 < 30000)
                {
                    인버터최대개수 = 3;
                    if (양정 >= 80)
                    {
                        인버터수정 = true;
                        인버터개수 = 1;
                    }
                    else
                        인버터개수 = 3;
                }
                else if (시설용량 >= 30000 && 시설용량 < 200000)
                {
                    인버터최대개수 = 4;
                    인버터수정 = true;
                    인버터개수 = 1;
                }
                else if (시설용량 >= 200000 && 시설용량 < 350000)
                {
                    인버터최대개수 = 6;
                    인버터수정 = true;
                    인버터개수 = 1;
                }
                else if (시설용량 >= 350000 && 시설용량 < 500000)
                {
                    인버터최대개수 = 7;
                    인버터수정 = true;
                    인버터개수 = 1;
                }
                else if (시설용량 >= 500000 && 시설용량 < 700000)
                {
                    인버터최대개수 = 8;
                    인버터수정 = true;
                    인버터개수 = 1;
                }
                else if (시설용량 >= 700000 && 시설용량 < 1000000)
                {
                    인버터최대개수 = 10;
                    인버터개수 = 1;
                    인버터수정 = true;
                }
                else if (시설용량 >= 1000000)
                {
                    인버터최대개수 = 12;
                    인버터수정 = true;
                    인버터개수 = 1;
                }
                if (인버터개수 > 인버터최대개수)
                {
                    인버터개수 = 인버터최대개수;
                }
                OnPropertyChanged(nameof(양정));
            }
        }
        /// <summary>
        /// Has no range check of its own; the capacity and head setters are what keep it within
        /// 인버터최대개수.
        /// </summary>
        public double? 인버터개수
        {
            get { return _인버터개수; }
            set
            {
                if (_인버터개수 == value)
                    return;

                _인버터개수 = value;
                OnPropertyChanged(nameof(인버터개수));
            }
        }

        public double? 한전직영비
        {
            get
            {
                return _한전직영비;
            }
            set
            {
                if (_한전직영비 == value)
                    return;

                _한전직영비 = value;
                OnPropertyChanged(nameof(한전직영비));
            }
        }
        #endregion

        /// <summary>
        /// 각 오브젝트별로 정해지는 제목
        /// </summary>
        public string Title
        {
            get
            {
                return _title;
            }
            set
            {
                if (string.Equals(_title, value))
                    return;

                _title = value;
                OnPropertyChanged(nameof(Title));
            }
        }

        /// <summary>
        /// OnReCalculated fires at the end of every Calc, and OnDeleted fires only from Delete.
        /// </summary>
        public event EventHandler OnReCalculated;
        public event EventHandler OnDeleted;

        /// <summary>
        /// Services must be resolvable before construction, because the default values are read
        /// from defaultService right away.
        /// </summary>
        public Order가압장()
        {
            #region DI
            dbService = ServiceLocator.Current.GetInstance<IDbService>();
            qtyService = ServiceLocator.Current.GetInstance<IQtyDbService>();
            rateService = ServiceLocator.Current.GetInstance<IRateDbService>();
            logicService = ServiceLocator.Current.GetInstance<ILogicService>();
            defaultService = ServiceLocator.Current.GetInstance<IDefaultDbService>();
            #endregion

            #region List Initialization
            items = new List<OrderItem>();
            printItems = new List<PrintItem>();
            #endregion

            #region Binding Property Initialization
            // Capacity is set before head, so the head setter's recomputation already sees the
            // default capacity.
            시설용량 = defaultService.가압장_기본값.시설용량;
            // Until 연암 is assigned on the next line, 토사 comes out null, because 연암 is still null.
            풍화암 = defaultService.가압장_기본값.풍화암;
            연암 = defaultService.가압장_기본값.연암;
            가시설 = defaultService.가압장_기본값.가시설;
            말뚝기초 = defaultService.가압장_기본값.말뚝기초;
            방수종류 = defaultService.가압장_기본값.방수종류;
            할증 = defaultService.가압장_기본값.할증;
            종류 = defaultService.가압장_기본값.종류;
            양정 = defaultService.가압장_기본값.양정;
            // Assigned after the head setter has run, so a non-null default count replaces the
            // computed one without being clamped.
            인버터개수 = defaultService.가압장_기본값.인버터개수;
            한전직영비 = defaultService.가압장_기본값.한전직영비;
            #endregion
        }
        /// <summary>
        /// Rebuilds the print list from scratch and fills it only when capacity and head are both
        /// positive; otherwise the lists stay empty but the event still fires.
        /// </summary>
        public void Calc()
        {
            items.Clear();
            printItems.Clear();
            // The labor rate comes from the surcharge text and feeds only the earthwork and
            // structure calculations.
            var laborRate = RateConvert.LaborRate(할증);
            // This runs before the capacity and head check; a cleared 풍화암 or 연암 counts as 0 %.
            // Its result is not used.
            logicService.가압장.토공비율(종류, 풍화암 ?? 0, 연암 ?? 0, 방수종류);
            // Lifted comparisons make a null value fail the test as well, so the null checks and
            // the positive checks together guard the .Value reads below.
            if (시설용량 != null && 시설용량 > 0 && 양정 != null && 양정 > 0)
            {
                var earthWorkItems = logicService.가압장.구조물토공(종류, 시설용량.Value, 가시설, laborRate);
                var objItems = logicService.가압장.구조물공(종류, 시설용량.Value, 말뚝기초, laborRate);
                // The amount given here is provisional, because the last step of Calc overwrites
                // this first row with the total of rows 1. to 5..
                printItems.Add(new PrintItem(PrintColors.White, null, ViewName+ " 계", string.Format("{0}, Q={1:N0}㎥/일, H={2}m", 종류, 시설용량.Value, 양정), null, null, null, earthWorkItems.Sum(n => n.Amount) + objItems.Sum(n => n.Amount)));
                printItems.Add(new PrintItem(PrintColors.Green, "1.", "토목공사", null, null, null, null, earthWorkItems.Sum(n => n.Amount) + objItems.Sum(n => n.Amount)));
                // The quantity leaves out earthwork rows with the four listed codes, while the
                // amount still adds up every earthwork row.
                printItems.Add(new PrintItem(PrintColors.LightGreen, "1.1", "토공", null, earthWorkItems.Where(n => n.Item.Code != "X100A060300-4N" && n.Item.Code != "X100A060300-5N" && n.Item.Code != "X100A060300-6N" && n.Item.Code != "X100A060300-7N").Sum(n => n.RealQty), "㎥", null, earthWorkItems.Sum(n => n.Amount)));
                foreach (var item in earthWorkItems)
                {
                    printItems.Add(new PrintItem(PrintColors.White, item, ""));
                }
                //=============구조물 공
                int idx = 0;
                // This subtotal holds every structure row, 구체배관공 and 기타공 included.
                var subSum = new PrintItem(PrintColors.LightGreen, "1.2", "구조물공", null, null, null, null, objItems.Sum(n => n.Amount));
                printItems.Add(subSum);
                // Structure rows are grouped by their position in the returned list: 4 concrete, 1
                // formwork, 2 scaffolding, 1 shoring, 3 waterproofing, 2 rebar, then 2 pile rows
                // when piles apply. idx tracks how far the grouping has got.
                var sub = objItems.Take(4);
                idx += 4;
                // Each group header shows the summed quantity, the unit cost worked out as amount
                // divided by quantity, and the summed amount; for example, 50 ㎥ costing 1,000,000
                // shows 20,000.
                printItems.Add(new PrintItem(PrintColors.Gray, "1.2.1", "콘크리트", "", sub.Sum(n => n.RealQty), "㎥", sub.Sum(n => n.Amount) / sub.Sum(n => n.RealQty), sub.Sum(n => n.Amount), ""));
                foreach (var item in objItems.Take(4))
                {
                    printItems.Add(new PrintItem(PrintColors.White, item, ""));
                }
                //==거푸집
                sub = objItems.Skip(idx).Take(1);
                idx += 1;
                printItems.Add(new PrintItem(PrintColors.Gray, "1.2.2", "거푸집", "", sub.Sum(n => n.RealQty), "㎡", sub.Sum(n => n.Amount) / sub.Sum(n => n.RealQty), sub.Sum(n => n.Amount), ""));
                foreach (var item in sub)
                {
                    printItems.Add(new PrintItem(PrintColors.White, item, ""));
                }
                //비계
                sub = objItems.Skip(idx).Take(2);
                idx += 2;
                printItems.Add(new PrintItem(PrintColors.Gray, "1.2.3", "비계", "", sub.Sum(n => n.RealQty), "㎡", sub.Sum(n => n.Amount) / sub.Sum(n => n.RealQty), sub.Sum(n => n.Amount), ""));
                foreach (var item in sub)
                {
                    printItems.Add(new PrintItem(PrintColors.White, item, ""));
                }
                //동바리
                sub = objItems.Skip(idx).Take(1);
                idx += 1;
                printItems.Add(new PrintItem(PrintColors.Gray, "1.2.4", "동바리", "", sub.Sum(n => n.RealQty), "공㎥", sub.Sum(n => n.Amount) / sub.Sum(n => n.RealQty), sub.Sum(n => n.Amount), ""));
                foreach (var item in sub)
                {
                    printItems.Add(new PrintItem(PrintColors.White, item, ""));
                }
                //방수방식
                sub = objItems.Skip(idx).Take(3);
                idx += 3;
                printItems.Add(new PrintItem(PrintColors.Gray, "1.2.5", "방수방식", "", sub.Sum(n => n.RealQty), "㎡", sub.Sum(n => n.Amount) / sub.Sum(n => n.RealQty), sub.Sum(n => n.Amount), ""));
                foreach (var item in sub)
                {
                    printItems.Add(new PrintItem(PrintColors.White, item, ""));
                }
                //철근
                sub = objItems.Skip(idx).Take(2);
                idx += 2;
                printItems.Add(new PrintItem(PrintColors.Gray, "1.2.6", "철근", "", sub.Sum(n => n.RealQty), "ton", sub.Sum(n => n.Amount) / sub.Sum(n => n.RealQty), sub.Sum(n => n.Amount), ""));
                foreach (var item in sub)
                {
                    printItems.Add(new PrintItem(PrintColors.White, item, ""));
                }
                // With piles, their group takes number 1.2.7, which moves the pipework and
                // miscellaneous rows to 1.2.8 and 1.2.9; without piles, those two take 1.2.7 and
                // 1.2.8.
                if (말뚝기초)
                {
                    sub = objItems.Skip(idx).Take(2);
                    idx += 2;
                    printItems.Add(new PrintItem(PrintColors.Gray, "1.2.7", "말뚝기초", "", sub.Sum(n => n.RealQty), "본", sub.Sum(n => n.Amount) / sub.Sum(n => n.RealQty), sub.Sum(n => n.Amount), ""));
                    foreach (var item in sub)
                    {
                        printItems.Add(new PrintItem(PrintColors.White, item, ""));
                    }
                    // These two rows are found by name rather than position; First throws
                    // InvalidOperationException if no row has that name.
                    sub = objItems.Where(n => n.Name == "구체배관공").Take(1);
                    printItems.Add(new PrintItem(PrintColors.Gray, "1.2.8", sub.First(), ""));
                    sub = objItems.Where(n => n.Name == "기타공").Take(1);
                    printItems.Add(new PrintItem(PrintColors.Gray, "1.2.9", sub.First(), ""));
                }
                else
                {
                    sub = objItems.Where(n => n.Name == "구체배관공").Take(1);
                    printItems.Add(new PrintItem(PrintColors.Gray, "1.2.7", sub.First(), ""));
                    sub = objItems.Where(n => n.Name == "기타공").Take(1);
                    printItems.Add(new PrintItem(PrintColors.Gray, "1.2.8", sub.First(), ""));
                }
                //===============================================
                //1.소계
                double sumPrevPages = 0;
                // Only exact numbers such as "1.1" and "1.2" match, so this adds the earthwork and
                // structure subtotals; idx (13, or 15 with piles) only bounds the search.
                for (int i = 1; i < idx; i++)
                {
                    var item = printItems.Where(n => n.Num == string.Format("1.{0}", i)).FirstOrDefault();
                    if (item != null)
                        sumPrevPages += item.Amount.Value;
                }

                // Each percentage row is worked out on a running base that includes the rows
                // before it. For example, a base of 300 at 10 % gives 30; 부대공 at 5 % then works on
                // 330 and gives 16.5; 조경공사 then works on 346.5.
                var item1 = new PrintItem(PrintColors.Green, "1.3", "구내배관공", "", rateService.가압장.구내배관공, "%", sumPrevPages, sumPrevPages * rateService.가압장.구내배관공 / 100, "");
                idx++;
                sumPrevPages += item1.Amount.Value;
                var item2 = new PrintItem(PrintColors.Green, "1.4", "부대공", "", rateService.가압장.부대공, "%", sumPrevPages, sumPrevPages * rateService.가압장.부대공 / 100, "");
                idx++;
                sumPrevPages += item2.Amount.Value;
                var item3 = new PrintItem(PrintColors.Green, "1.5", "조경공사", "", rateService.가압장.조경공사, "%", sumPrevPages, sumPrevPages * rateService.가압장.조경공사 / 100, "");
                idx++;
                printItems.Add(item1);
                printItems.Add(item2);
                printItems.Add(item3);

                // The "1." row was first added with only earthwork and structure, and here it is
                // reset to include rows 1.1 to 1.5.
                var sum = printItems.Where(n => n.Num == "1.").FirstOrDefault();
                if (sum != null)
                {
                    double aa = 0;
                    // idx is now 16 or 18, which is wide enough to reach "1.5"; numbers with no
                    // matching row are skipped.
                    for (int i = 0; i < idx; i++)
                    {
                        var item = printItems.Where(n => n.Num == string.Format("1.{0}", i)).FirstOrDefault();
                        if (item != null)
                            aa += item.Amount.Value;
                    }
                    sum.Amount = aa;
                }
                //건축
                var architecture = logicService.가압장.건축(종류, 시설용량.Value);
                int i1 = 0;
                printItems.Add(new PrintItem(PrintColors.Green, "2.", "건축공사", "", null, "㎡", null, architecture.Sum(n => n.Amount), ""));
                foreach (var item in architecture)
                {
                    printItems.Add(new PrintItem(PrintColors.Green, string.Format("2.{0}", ++i1), item, ""));
                }
                //기계
                var machine = logicService.가압장.기계(종류, 시설용량.Value, 양정.Value);
                int i2 = 0;
                printItems.Add(new PrintItem(PrintColors.Green, "3.", "기계공사", "", null, "", null, machine.Sum(n => n.Amount), ""));
                foreach (var item in machine)
                {
                    printItems.Add(new PrintItem(PrintColors.Green, string.Format("3.{0}", ++i2), item, ""));
                }
                //전기
                var electric = logicService.가압장.전기(시설용량.Value, 양정.Value, 인버터개수 ?? 0, 한전직영비 ?? 0);
                printItems.Add(new PrintItem(PrintColors.Green, "4.", "전기공사", null, null, "㎡", null, electric.Sum(n => n.Amount), null));
                foreach (var item in electric)
                {
                    // Every electrical row gets the same number, 4.1, and the control rows below
                    // likewise all get 5.1.
                    printItems.Add(new PrintItem(PrintColors.Green, "4.1", item, ""));
                }
                //계측제어
                var measure = logicService.가압장.계측제어(시설용량.Value);
                printItems.Add(new PrintItem(PrintColors.Green, "5.", "계측제어공사", "", null, "", null, measure.Sum(n => n.Amount), null));
                foreach (var item in measure)
                {
                    printItems.Add(new PrintItem(PrintColors.Green, "5.1", item, ""));
                }

                //공사원가계산서 합계 집계
                printItems.First().Amount = printItems.Where(n => n.Num == "1." || n.Num == "2." || n.Num == "3." || n.Num == "4." || n.Num == "5.").Sum(n => n.Amount);
            }
            // By this point the first row's amount is the sum of the rows numbered exactly 1. to
            // 5., and LINQ skips any null amounts in that sum. Subscribers are told on every call,
            // including when the guard left the list empty.
            OnReCalculated?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Only raises OnDeleted; removing the order is left to whatever handles the event.
        /// </summary>
        public void Delete()
        {
            OnDeleted?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Builds a single-line summary of the current inputs; it does not need Calc to have run
        /// first.
        /// </summary>
        public string SummaryText(int number = 0)
        {
            // A number of 0 or below adds no suffix; for example, 2 gives "가압장2" and 0 gives
            // "가압장".
            var num = number > 0 ? number.ToString() : string.Empty;
            // Nullable values, a cleared capacity too, print as empty.
            return string.Format("※ 가압장{0}: {1}, Q={2:N0}㎥/일, 토사({3}%)풍화암({4}%)연암({5}%),", num, 종류, 시설용량, 토사, 풍화암, 연암) +
                $" 가시설({가시설}), 말뚝기초({(말뚝기초 ? "있음" : "없음")}), {방수종류}," + 
                string.Format(" 인버터({0:N0}개), 한전직영비({1:N0}m), 펌프양정({2:N0}) 할증({3})", 인버터개수, 한전직영비, 양정, 할증);
        }

        /// <summary>
        /// Handlers run synchronously on the calling thread, in the order they subscribed.
        /// </summary>
        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
