/*
 * Holds the inputs of one standard water-treatment cost estimate and turns them into a printed
 * cost sheet. The setters mostly store values, but a few keep derived values in step: 토사 follows
 * the two rock shares, and the inverter limit and count follow capacity and pump head. Calc()
 * reads the inputs, asks the logic service for item lists section by section, and writes header,
 * subtotal and detail rows into printItems under the numbers "1." to "5.". Section and grand
 * totals are written after their rows exist. The constructor only loads a preset and does not call
 * Calc, so a caller must run Calc before the sheet has any content. OnReCalculated and OnDeleted
 * let the owner react to a finished calculation or a delete request.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalaSoft.MvvmLight.Command;
using ObbeLia.Service;
using Newtonsoft.Json;
using CommonServiceLocator;
using PropertyChanged;
using static ObbeLia.Helper.RateConvert;

namespace ObbeLia.Model
{
    /// <summary>
    /// Cost-estimate order for a standard water treatment process. Property setters only store
    /// values, and Calc() rebuilds Items and PrintItems from them. The constructor loads one of two
    /// preset default sets, chosen by the name passed in.
    /// </summary>
    public class Order표준정수공정 : IOrder, System.ComponentModel.INotifyPropertyChanged
    {
        //서비스
        private IDbService dbService;
        /// <summary>
        /// The services are looked up once in the constructor. The readonly ones cannot be replaced
        /// afterwards.
        /// </summary>
        private readonly IQtyDbService qtyService;
        /// <summary>
        /// rateService supplies the three percentage rates that Calc applies to the civil structure
        /// total: piping, ancillary works and landscaping.
        /// </summary>
        private readonly IRateDbService rateService;
        /// <summary>
        /// logicService supplies every item list that Calc prints. Its ratio methods must be called
        /// before its earthwork methods, as Calc does, because the earthwork results depend on
        /// them.
        /// </summary>
        private readonly ILogicService logicService;
        /// <summary>
        /// defaultService is read only in the constructor, where one of its two preset objects
        /// fills every input.
        /// </summary>
        private readonly IDefaultDbService defaultService;

        /// <summary>
        /// Daily plant capacity, printed as ㎥/일 on the sheet. Null means it has not been entered
        /// yet, and Calc then produces no rows. The capacity also picks the inverter band in both
        /// table setters.
        /// </summary>
        private double? _시설용량;
        /// <summary>
        /// The three ground shares are percentages. 토사 is normally derived from the other two and
        /// is never loaded from a preset.
        /// </summary>
        private double? _토사;
        private double? _풍화암;
        private double? _연암;
        /// <summary>
        /// The waterproofing type is passed unchanged to both earthwork ratio setups, the plant one
        /// and the t5 reservoir one.
        /// </summary>
        private string _방수종류;
        /// <summary>
        /// The surcharge text is turned into the labour rate once at the start of Calc. Every
        /// pricing call in that run then uses that same rate.
        /// </summary>
        private string _할증;
        /// <summary>
        /// Only the exact text "있음" prints the site-grading block. Any other value, including null,
        /// hides it.
        /// </summary>
        private string _부지정지토공;

        /// <summary>
        /// Each process unit is stored as a string option. Calc compares it with fixed option
        /// names, so a value it does not recognise, including null, simply leaves that unit off the
        /// sheet.
        /// </summary>
        private string _착수;
        private string _혼화;
        private string _응집침전;
        private string _여과;
        private string _고도산화;
        private string _활성탄;
        private string _정수지역세송수펌프;
        private string _여과배출수;
        private string _GAC배출수;
        private string _배슬러지;
        private string _슬러지펌프;
        private string _농축;

        /// <summary>
        /// Each temporary-works value is passed, together with the unit's letter code, to the
        /// earthwork call only. SummaryText prints it in brackets.
        /// </summary>
        private string _착수_가시설;
        private string _혼화_가시설;
        private string _응집침전_가시설;
        private string _여과_가시설;
        private string _고도산화_가시설;
        private string _활성탄_가시설;
        private string _정수지역세송수펌프_가시설;
        private string _여과배출수_가시설;
        private string _GAC배출수_가시설;
        private string _배슬러지_가시설;
        private string _슬러지펌프_가시설;
        private string _농축_가시설;

        /// <summary>
        /// Each pile flag is passed both to the structure pricing call and to the printing that
        /// reads the structure list by position. The two uses must agree, because a true flag makes
        /// the printing read two extra rows.
        /// </summary>
        private bool _착수_말뚝기초;
        private bool _혼화_말뚝기초;
        private bool _응집침전_말뚝기초;
        private bool _여과_말뚝기초;
        private bool _고도산화_말뚝기초;
        private bool _활성탄_말뚝기초;
        private bool _정수지역세송수펌프_말뚝기초;
        private bool _여과배출수_말뚝기초;
        private bool _GAC배출수_말뚝기초;
        private bool _배슬러지_말뚝기초;
        private bool _슬러지펌프_말뚝기초;
        private bool _농축_말뚝기초;

        /// <summary>
        /// The building flags are passed in this order to 표준_건축, and SummaryText lists the ones
        /// that are set.
        /// </summary>
        private bool _관리동;
        private bool _창고경비실;
        private bool _약품투입동;
        private bool _염소투입동;
        private bool _탈수기동;
        private bool _주전기실;

        /// <summary>
        /// The mechanical inputs go to 표준_기계. The pump head is a non-nullable double, so a missing
        /// preset head is stored as 0.
        /// </summary>
        private bool _약품주입;
        private string _소독설비;
        private bool _탈수설비;
        private double _송수펌프양정;

        /// <summary>
        /// The electrical flags go to 표준_전기. 직영비 also decides whether the fourth electrical row is
        /// printed and counted.
        /// </summary>
        private bool _변전소설비;
        private bool _동력제어설비;
        private bool _건축전기설비;
        private bool _직영비;
        /// <summary>
        /// These three nullable numbers are passed to the electrical logic as 0 when null.
        /// </summary>
        private double? _인버터개수;
        private double? _배관길이;
        private double? _한전직영비;

        /// <summary>
        /// When this is true, Calc adds section "5." with instrumentation. When false, no
        /// instrumentation list is requested at all.
        /// </summary>
        private bool _계측제어설비;

        /// <summary>
        /// The limit starts at 2, the value of the lowest capacity band. It changes only when a
        /// capacity or head change runs the band table.
        /// </summary>
        private double _인버터최대개수 = 2;
        /// <summary>
        /// This flag starts true. It is recomputed by every capacity or head change that gets past
        /// the equality check.
        /// </summary>
        private bool _인버터수정 = true;
        /// <summary>
        /// The title is printed in the sheet's first row and in SummaryText. A null title
        /// concatenates as empty text.
        /// </summary>
        private string _title;

        /// <summary>
        /// printItems is created once and then only cleared and refilled by Calc. A reference
        /// obtained from PrintItems therefore stays the same list across recalculations.
        /// </summary>
        private List<PrintItem> printItems;
        /// <summary>
        /// items is also created once and emptied at the start of every Calc.
        /// </summary>
        private List<OrderItem> items;

        #region public

        /// <summary>
        /// None of the setters raises this event in its own code. The AlsoNotifyFor attributes
        /// belong to the PropertyChanged library, which adds notification to the setters at build
        /// time and uses those attributes to announce the extra property names.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raised once at the very end of every Calc, whether or not any rows were produced.
        /// </summary>
        public event EventHandler OnReCalculated;
        /// <summary>
        /// Raised only by Delete(). This object does nothing else when it is deleted.
        /// </summary>
        public event EventHandler OnDeleted;

        /// <summary>
        /// The name holds the preset selector given to the constructor.
        /// </summary>
        private string _name;
        /// <summary>
        /// The default view name is fixed text. Any later assignment replaces it.
        /// </summary>
        private string viewName = "표준정수공정";
        /// <summary>
        /// The constructor never sets the title. Until a caller assigns it, the first sheet row
        /// reads just " 계" and SummaryText shows nothing between "※ " and the colon.
        /// </summary>
        public string Title
        {
            get => _title;
            set
            {
                if (string.Equals(_title, value, StringComparison.Ordinal)) return;
                _title = value;
            }
        }


        /// <summary>
        /// Setting the capacity recalculates the inverter limit and count from the capacity band
        /// and the pump head. Any count entered by hand is therefore overwritten whenever capacity
        /// changes. 송수펌프양정 repeats this same table, so a change to one band must be made in both
        /// setters.
        /// </summary>
        [AlsoNotifyFor(nameof(인버터개수))]
        public double? 시설용량
        {
            get => _시설용량;
            set
            {
                // Equal values, including null over null, return early. Reassigning the same
                // capacity therefore leaves a hand-entered inverter count alone.
                if (System.Nullable.Equals(시설용량, value)) return;
                _시설용량 = value;

                // The flag is reset first and then set back to true only in the branches that
                // force the count to 1. Below 30000 it stays true only where the head reaches the
                // threshold. From 30000 upward it is always true.
                인버터수정 = false;
                // A null capacity fails every comparison, so no branch runs. The limit and count
                // then keep their previous values, and only the clamp below still applies.
                if (시설용량 < 5000)
                {
                    인버터최대개수 = 2;
                    // In the band below 5000, a head of 100 or more gives 1 inverter and anything
                    // lower gives 2. For example, capacity 3000 with head 120 gives a count of 1
                    // and a limit of 2.
                    if (송수펌프양정 >= 100)
                    {
                        인버터수정 = true;
                        인버터개수 = 1;
                    }//양수
                    else
                    {
                        // For example, capacity 3000 with head 50 lands here. Count and limit are
                        // both 2, and the flag stays false.
                        인버터개수 = 2;

                    }//송수
                }
                else if (시설용량 >= 5000 && 시설용량 < 10000)
                {
                    // From 5000 up to 10000 the head plays no part. For example, capacity 8000
                    // gives limit 3 and count 3 with any head, and the flag stays false.
                    인버터최대개수 = 3;
                    인버터개수 = 3;
                }
                else if (시설용량 >= 10000 && 시설용량 < 30000)
                {
                    인버터최대개수 = 3;
                    // This band uses a lower head threshold (80) than the band below 5000 (100).
                    // For example, capacity 20000 with head 90 gives a count of 1, and head 60
                    // gives 3.
                    if (송수펌프양정 >= 80)
                    {
                        인버터수정 = true;
                        인버터개수 = 1;
                    }//양수
                    else
                    {
                        인버터개수 = 3;
                    }//송수
                }
                else if (시설용량 >= 30000 && 시설용량 < 200000)
                {
                    // From 30000 upward the head no longer matters. Each band fixes the count at
                    // 1, and only the limit grows: 4, 6, 7, 8, 10, then 12.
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
                    인버터수정 = true;
                    인버터개수 = 1;
                }
                else if (시설용량 >= 1000000)
                {
                    // There is no upper limit. Any capacity of 1000000 or more gets limit 12.
                    인버터최대개수 = 12;
                    인버터수정 = true;
                    인버터개수 = 1;
                }




                // This keeps the count within the band's limit. A null count compares false and is
                // left as it is.
                if (인버터개수 > 인버터최대개수)
                    인버터개수 = 인버터최대개수;
            }
        }
        /// <summary>
        /// 토사 can be assigned directly. However, the next change to 풍화암 or 연암 overwrites it through
        /// Calc토사.
        /// </summary>
        public double? 토사
        {
            get => _토사;
            set
            {
                if (System.Nullable.Equals(토사, value)) return;
                _토사 = value;
            }
        }
        /// <summary>
        /// Changing 풍화암 also rewrites 토사, so the UI is told that 토사 changed as well.
        /// </summary>
        [AlsoNotifyFor(nameof(토사))]
        public double? 풍화암
        {
            get => _풍화암;
            set
            {
                // The early return comes before Calc토사, so 토사 is recomputed only when the share
                // really changes.
                if (System.Nullable.Equals(풍화암, value)) return;
                _풍화암 = value;
                Calc토사();
            }
        }
        /// <summary>
        /// This works the same way as 풍화암: a real change recomputes 토사 and announces it as changed.
        /// </summary>
        [AlsoNotifyFor(nameof(토사))]
        public double? 연암
        {
            get => _연암;
            set
            {
                if (System.Nullable.Equals(연암, value)) return;
                _연암 = value;
                Calc토사();
            }
        }
        /// <summary>
        /// Compared by ordinal text, so values that differ only in case or form count as different.
        /// </summary>
        public string 방수종류
        {
            get => _방수종류;
            set
            {
                if (string.Equals(_방수종류, value, StringComparison.Ordinal)) return;
                _방수종류 = value;
            }
        }
        /// <summary>
        /// Passed to LaborRate at the start of Calc and printed on the last line of SummaryText.
        /// </summary>
        public string 할증
        {
            get => _할증;
            set
            {
                if (string.Equals(_할증, value, StringComparison.Ordinal)) return;
                _할증 = value;
            }
        }
        /// <summary>
        /// 토사 is the remainder after the two rock shares, all in percent. For example, 풍화암 20 and
        /// 연암 10 give 토사 70. If either share is null the result is null, and nothing stops a sum
        /// above 100 from making it negative.
        /// </summary>
        private void Calc토사()
        {
            // The result goes through the 토사 setter, so a remainder equal to the current 토사
            // changes nothing. For example, 풍화암 20 and 연암 null give null, which then clears 토사.
            토사 = 100 - 풍화암 - 연암;
        }

        /// <summary>
        /// Calc recognises "착수정" and "PAC접촉조", which use letter codes E and F. SummaryText prints
        /// any value except "없음".
        /// </summary>
        public string 착수
        {
            get => _착수;
            set
            {
                if (string.Equals(_착수, value, StringComparison.Ordinal)) return;
                _착수 = value;
            }
        }
        /// <summary>
        /// Only "혼화지" adds a section. It is priced with letter code G.
        /// </summary>
        public string 혼화
        {
            get => _혼화;
            set
            {
                if (string.Equals(_혼화, value, StringComparison.Ordinal)) return;
                _혼화 = value;
            }
        }
        /// <summary>
        /// "응집침전지" adds a section with letter code H. It also decides which row Calc drops from the
        /// membrane filter's structure list.
        /// </summary>
        public string 응집침전
        {
            get => _응집침전;
            set
            {
                if (string.Equals(_응집침전, value, StringComparison.Ordinal)) return;
                _응집침전 = value;
            }
        }
        /// <summary>
        /// "급속여과지" and "막여과지" are printed by separate inline blocks in Calc. The value is also
        /// passed to both the building and mechanical logic.
        /// </summary>
        public string 여과
        {
            get => _여과;
            set
            {
                if (string.Equals(_여과, value, StringComparison.Ordinal)) return;
                _여과 = value;
            }
        }
        /// <summary>
        /// "오존접촉지" and "UV접촉지" use letter codes K and L. The value also goes to the building and
        /// mechanical logic.
        /// </summary>
        public string 고도산화
        {
            get => _고도산화;
            set
            {
                if (string.Equals(_고도산화, value, StringComparison.Ordinal)) return;
                _고도산화 = value;
            }
        }
        /// <summary>
        /// Only "GAC흡착지" adds a section. It is printed inline with letter code M.
        /// </summary>
        public string 활성탄
        {
            get => _활성탄;
            set
            {
                if (string.Equals(_활성탄, value, StringComparison.Ordinal)) return;
                _활성탄 = value;
            }
        }
        /// <summary>
        /// "정수지-t1" to "정수지-t4" use letter codes N to Q, and "정수지-t5" switches to the 배수지 logic.
        /// The value is passed to the building, mechanical and electrical logic as well.
        /// </summary>
        public string 정수지역세송수펌프
        {
            get => _정수지역세송수펌프;
            set
            {
                if (string.Equals(_정수지역세송수펌프, value, StringComparison.Ordinal)) return;
                _정수지역세송수펌프 = value;
                // These three reservoir types zero the pump head. Through the 송수펌프양정 setter, that
                // in turn reruns the inverter table with head 0.
                if (value == "정수지-t2" || value == "정수지-t4" || value == "정수지-t5")
                {
                    // This assignment goes through the head setter. If the head is already 0, that
                    // setter returns early and the inverter values are not recomputed.
                    송수펌프양정 = 0;
                }
            }
        }
        /// <summary>
        /// Only "여과배출수지" adds a section, priced with letter code R.
        /// </summary>
        public string 여과배출수
        {
            get => _여과배출수;
            set
            {
                if (string.Equals(_여과배출수, value, StringComparison.Ordinal)) return;
                _여과배출수 = value;
            }
        }
        /// <summary>
        /// Only "GAC배출수지" adds a section, priced with letter code S.
        /// </summary>
        public string GAC배출수
        {
            get => _GAC배출수;
            set
            {
                if (string.Equals(_GAC배출수, value, StringComparison.Ordinal)) return;
                _GAC배출수 = value;
            }
        }
        /// <summary>
        /// Only "배슬러지지" adds a section, priced with letter code T.
        /// </summary>
        public string 배슬러지
        {
            get => _배슬러지;
            set
            {
                if (string.Equals(_배슬러지, value, StringComparison.Ordinal)) return;
                _배슬러지 = value;
            }
        }
        /// <summary>
        /// Only "슬러지펌프실" adds a section, priced with letter code U. It is not passed to the
        /// building or mechanical logic.
        /// </summary>
        public string 슬러지펌프
        {
            get => _슬러지펌프;
            set
            {
                if (string.Equals(_슬러지펌프, value, StringComparison.Ordinal)) return;
                _슬러지펌프 = value;
            }
        }
        /// <summary>
        /// Only "농축조" adds a section, priced with letter code V. It is passed to the mechanical
        /// logic but not to the building logic.
        /// </summary>
        public string 농축
        {
            get => _농축;
            set
            {
                if (string.Equals(_농축, value, StringComparison.Ordinal)) return;
                _농축 = value;
            }
        }

        /// <summary>
        /// Temporary-works values are plain stored text. Their meaning lives in the logic service
        /// that receives them.
        /// </summary>
        public string 착수_가시설
        {
            get => _착수_가시설;
            set
            {
                if (string.Equals(_착수_가시설, value, StringComparison.Ordinal)) return;
                _착수_가시설 = value;
            }
        }
        public string 혼화_가시설
        {
            get => _혼화_가시설;
            set
            {
                if (string.Equals(_혼화_가시설, value, StringComparison.Ordinal)) return;
                _혼화_가시설 = value;
            }
        }
        public string 응집침전_가시설
        {
            get => _응집침전_가시설;
            set
            {
                if (string.Equals(_응집침전_가시설, value, StringComparison.Ordinal)) return;
                _응집침전_가시설 = value;
            }
        }
        public string 여과_가시설
        {
            get => _여과_가시설;
            set
            {
                if (string.Equals(_여과_가시설, value, StringComparison.Ordinal)) return;
                _여과_가시설 = value;
            }
        }
        public string 고도산화_가시설
        {
            get => _고도산화_가시설;
            set
            {
                if (string.Equals(_고도산화_가시설, value, StringComparison.Ordinal)) return;
                _고도산화_가시설 = value;
            }
        }
        public string 활성탄_가시설
        {
            get => _활성탄_가시설;
            set
            {
                if (string.Equals(_활성탄_가시설, value, StringComparison.Ordinal)) return;
                _활성탄_가시설 = value;
            }
        }
        /// <summary>
        /// For the t5 reservoir type, this value goes to the 배수지 earthwork call instead of the
        /// plant one.
        /// </summary>
        public string 정수지역세송수펌프_가시설
        {
            get => _정수지역세송수펌프_가시설;
            set
            {
                if (string.Equals(_정수지역세송수펌프_가시설, value, StringComparison.Ordinal)) return;
                _정수지역세송수펌프_가시설 = value;
            }
        }
        public string 여과배출수_가시설
        {
            get => _여과배출수_가시설;
            set
            {
                if (string.Equals(_여과배출수_가시설, value, StringComparison.Ordinal)) return;
                _여과배출수_가시설 = value;
            }
        }
        public string GAC배출수_가시설
        {
            get => _GAC배출수_가시설;
            set
            {
                if (string.Equals(_GAC배출수_가시설, value, StringComparison.Ordinal)) return;
                _GAC배출수_가시설 = value;
            }
        }
        public string 배슬러지_가시설
        {
            get => _배슬러지_가시설;
            set
            {
                if (string.Equals(_배슬러지_가시설, value, StringComparison.Ordinal)) return;
                _배슬러지_가시설 = value;
            }
        }
        public string 슬러지펌프_가시설
        {
            get => _슬러지펌프_가시설;
            set
            {
                if (string.Equals(_슬러지펌프_가시설, value, StringComparison.Ordinal)) return;
                _슬러지펌프_가시설 = value;
            }
        }
        public string 농축_가시설
        {
            get => _농축_가시설;
            set
            {
                if (string.Equals(_농축_가시설, value, StringComparison.Ordinal)) return;
                _농축_가시설 = value;
            }
        }

        /// <summary>
        /// Pile flags only store their value. Their effect appears in Calc, where they choose extra
        /// pricing rows and the printing of those rows.
        /// </summary>
        public bool 착수_말뚝기초
        {
            get => _착수_말뚝기초;
            set
            {
                if (_착수_말뚝기초 == value) return;
                _착수_말뚝기초 = value;
            }
        }
        public bool 혼화_말뚝기초
        {
            get => _혼화_말뚝기초;
            set
            {
                if (_혼화_말뚝기초 == value) return;
                _혼화_말뚝기초 = value;
            }
        }
        public bool 응집침전_말뚝기초
        {
            get => _응집침전_말뚝기초;
            set
            {
                if (_응집침전_말뚝기초 == value) return;
                _응집침전_말뚝기초 = value;
            }
        }
        /// <summary>
        /// Used by both filter blocks in Calc. In each one it decides whether positions 13 and 14
        /// of the structure list are printed as piles.
        /// </summary>
        public bool 여과_말뚝기초
        {
            get => _여과_말뚝기초;
            set
            {
                if (_여과_말뚝기초 == value) return;
                _여과_말뚝기초 = value;
            }
        }
        public bool 고도산화_말뚝기초
        {
            get => _고도산화_말뚝기초;
            set
            {
                if (_고도산화_말뚝기초 == value) return;
                _고도산화_말뚝기초 = value;
            }
        }
        /// <summary>
        /// In the GAC block it decides whether positions 13 and 14 are printed. The media and
        /// underdrain reads at 16 and 17 do not move either way.
        /// </summary>
        public bool 활성탄_말뚝기초
        {
            get => _활성탄_말뚝기초;
            set
            {
                if (_활성탄_말뚝기초 == value) return;
                _활성탄_말뚝기초 = value;
            }
        }
        /// <summary>
        /// For the t5 type, this flag goes to the 배수지 structure call and then to 기본토공.
        /// </summary>
        public bool 정수지역세송수펌프_말뚝기초
        {
            get => _정수지역세송수펌프_말뚝기초;
            set
            {
                if (_정수지역세송수펌프_말뚝기초 == value) return;
                _정수지역세송수펌프_말뚝기초 = value;
            }
        }
        public bool 여과배출수_말뚝기초
        {
            get => _여과배출수_말뚝기초;
            set
            {
                if (_여과배출수_말뚝기초 == value) return;
                _여과배출수_말뚝기초 = value;
            }
        }
        public bool GAC배출수_말뚝기초
        {
            get => _GAC배출수_말뚝기초;
            set
            {
                if (_GAC배출수_말뚝기초 == value) return;
                _GAC배출수_말뚝기초 = value;
            }
        }
        public bool 배슬러지_말뚝기초
        {
            get => _배슬러지_말뚝기초;
            set
            {
                if (_배슬러지_말뚝기초 == value) return;
                _배슬러지_말뚝기초 = value;
            }
        }
        public bool 슬러지펌프_말뚝기초
        {
            get => _슬러지펌프_말뚝기초;
            set
            {
                if (_슬러지펌프_말뚝기초 == value) return;
                _슬러지펌프_말뚝기초 = value;
            }
        }
        public bool 농축_말뚝기초
        {
            get => _농축_말뚝기초;
            set
            {
                if (_농축_말뚝기초 == value) return;
                _농축_말뚝기초 = value;
            }
        }

        /// <summary>
        /// Building flags only store their value. SummaryText prints each set flag followed by a
        /// comma.
        /// </summary>
        public bool 관리동
        {
            get => _관리동;
            set
            {
                if (_관리동 == value) return;
                _관리동 = value;
            }
        }
        /// <summary>
        /// SummaryText prints this flag as "창고/경비실".
        /// </summary>
        public bool 창고경비실
        {
            get => _창고경비실;
            set
            {
                if (_창고경비실 == value) return;
                _창고경비실 = value;
            }
        }
        /// <summary>
        /// Passed to 표준_건축 in its fixed position among the six building flags.
        /// </summary>
        public bool 약품투입동
        {
            get => _약품투입동;
            set
            {
                if (_약품투입동 == value) return;
                _약품투입동 = value;
            }
        }
        public bool 염소투입동
        {
            get => _염소투입동;
            set
            {
                if (_염소투입동 == value) return;
                _염소투입동 = value;
            }
        }
        public bool 탈수기동
        {
            get => _탈수기동;
            set
            {
                if (_탈수기동 == value) return;
                _탈수기동 = value;
            }
        }
        public bool 주전기실
        {
            get => _주전기실;
            set
            {
                if (_주전기실 == value) return;
                _주전기실 = value;
            }
        }

        /// <summary>
        /// Passed first among the mechanical options to 표준_기계.
        /// </summary>
        public bool 약품주입
        {
            get => _약품주입;
            set
            {
                if (_약품주입 == value) return;
                _약품주입 = value;
            }
        }
        /// <summary>
        /// Passed to 표준_기계 as text. SummaryText prints it in parentheses even when null, which then
        /// shows as "소독설비()".
        /// </summary>
        public string 소독설비
        {
            get => _소독설비;
            set
            {
                if (string.Equals(_소독설비, value, StringComparison.Ordinal)) return;
                _소독설비 = value;
            }
        }
        /// <summary>
        /// Passed to 표준_기계. SummaryText prints "탈수설비," only when this is set.
        /// </summary>
        public bool 탈수설비
        {
            get => _탈수설비;
            set
            {
                if (_탈수설비 == value) return;
                _탈수설비 = value;
            }
        }
        /// <summary>
        /// This mirrors the capacity-band table in the 시설용량 setter. Both must stay in step because
        /// either property can change last.
        /// </summary>
        [AlsoNotifyFor(nameof(인버터개수))]
        public double 송수펌프양정
        {
            // The head is in metres, as SummaryText labels it. It is also passed to the mechanical
            // and electrical logic.
            get => _송수펌프양정;
            set
            {
                // Plain equality on double: assigning the same head returns early, and the
                // inverter table is not rerun.
                if (_송수펌프양정 == value) return;
                _송수펌프양정 = value;

                인버터수정 = false;
                // When capacity is null, every band test fails, so a head change leaves the
                // inverter values untouched apart from the clamp.
                if (시설용량 < 5000)
                {
                    // The head threshold is 100 in this band and 80 in the 10000 to 30000 band,
                    // exactly as in the capacity setter.
                    인버터최대개수 = 2;
                    if (송수펌프양정 >= 100)
                    {
                        인버터수정 = true;
                        인버터개수 = 1;
                    }//양수
                    else
                    {
                        인버터개수 = 2;
                    }//송수
                }
                else if (시설용량 >= 5000 && 시설용량 < 10000)
                {
                    // The head plays no part in this band. Limit and count are both 3.
                    인버터최대개수 = 3;
                    인버터개수 = 3;
                }
                else if (시설용량 >= 10000 && 시설용량 < 30000)
                {
                    인버터최대개수 = 3;
                    // For example, capacity 15000 with head 80 gives count 1 and flag true, while
                    // head 79 gives count 3 and flag false.
                    if (송수펌프양정 >= 80)
                    {
                        인버터수정 = true;
                        인버터개수 = 1;
                    }//양수
                    else
                    {
                        인버터개수 = 3;
                    }//송수
                }
                else if (시설용량 >= 30000 && 시설용량 < 200000)
                {
                    // From here on each band fixes the count at 1 and sets the flag, just as the
                    // capacity setter does.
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
                    인버터수정 = true;
                    인버터개수 = 1;
                }
                else if (시설용량 >= 1000000)
                {
                    인버터최대개수 = 12;
                    인버터수정 = true;
                    인버터개수 = 1;
                }


                // The clamp runs even when no band matched, so a null capacity still caps an
                // oversized count at the old limit.
                if (인버터개수 > 인버터최대개수)
                    인버터개수 = 인버터최대개수;
            }
        }

        /// <summary>
        /// Electrical flags only store their value. They are passed to 표준_전기 in this order,
        /// together with the reservoir option and head.
        /// </summary>
        public bool 변전소설비
        {
            get => _변전소설비;
            set
            {
                if (_변전소설비 == value) return;
                _변전소설비 = value;
            }
        }
        public bool 동력제어설비
        {
            get => _동력제어설비;
            set
            {
                if (_동력제어설비 == value) return;
                _동력제어설비 = value;
            }
        }
        /// <summary>
        /// Passed to 표준_전기 as its third flag. SummaryText prints it only when set.
        /// </summary>
        public bool 건축전기설비
        {
            get => _건축전기설비;
            set
            {
                if (_건축전기설비 == value) return;
                _건축전기설비 = value;
            }
        }
        /// <summary>
        /// Passed to no pricing call itself. It only decides whether Calc requests and prints the
        /// instrumentation list.
        /// </summary>
        public bool 계측제어설비
        {
            get => _계측제어설비;
            set
            {
                if (_계측제어설비 == value) return;
                _계측제어설비 = value;
            }
        }
        /// <summary>
        /// False drops the fourth electrical row from both the printed rows and the section amount.
        /// The constructor sets it to true for every new order.
        /// </summary>
        public bool 직영비
        {
            get => _직영비;
            set
            {
                if (_직영비 == value) return;
                _직영비 = value;
            }
        }

        /// <summary>
        /// This value is written either by hand or by the table in the capacity and head setters.
        /// The setter itself does no clamping, and Calc passes null as 0.
        /// </summary>
        public double? 인버터개수
        {
            get => _인버터개수;
            set
            {
                // Nullable.Equals treats two nulls as equal, so clearing an already cleared count
                // does nothing.
                if (System.Nullable.Equals(인버터개수, value)) return;
                _인버터개수 = value;
            }
        }

        /// <summary>
        /// Only the capacity and head setters write this value, one per band.
        /// </summary>
        public double 인버터최대개수
        {
            get => _인버터최대개수;
            set
            {
                if (_인버터최대개수 == value) return;
                _인버터최대개수 = value;
            }
        }
        /// <summary>
        /// Ends true when the table forced the count to 1. It ends false in the other branches, and
        /// also when capacity is null and no band matched.
        /// </summary>
        public bool 인버터수정
        {
            get => _인버터수정;
            set
            {
                if (_인버터수정 == value) return;
                _인버터수정 = value;
            }
        }
        /// <summary>
        /// This is display text for the inverter limit, shown as "최대값 N개".
        /// </summary>
        public string max인버터 => $"최대값 {인버터최대개수}개";
        /// <summary>
        /// Passed to the electrical logic as 0 when null, and printed with N0 formatting in
        /// SummaryText.
        /// </summary>
        public double? 배관길이
        {
            get => _배관길이;
            set
            {
                if (System.Nullable.Equals(배관길이, value)) return;
                _배관길이 = value;
            }
        }
        /// <summary>
        /// Passed to the electrical logic as 0 when null.
        /// </summary>
        public double? 한전직영비
        {
            get => _한전직영비;
            set
            {
                if (System.Nullable.Equals(한전직영비, value)) return;
                _한전직영비 = value;
            }
        }

        /// <summary>
        /// Set by the constructor from its argument, before any preset is loaded.
        /// </summary>
        public string Name
        {
            get => _name;
            set
            {
                if (string.Equals(_name, value, StringComparison.Ordinal)) return;
                _name = value;
            }
        }


        /// <summary>
        /// Services are resolved from the service locator, so one must be registered for each
        /// interface before an order is built. A name other than the two preset names leaves every
        /// input at its type default, and Calc() then produces nothing until a capacity is set.
        /// </summary>
        public Order표준정수공정(string name)
        {
            // Every lookup goes through ServiceLocator.Current, so the locator must be configured
            // before the first order is built.
            dbService = ServiceLocator.Current.GetInstance<IDbService>();
            qtyService = ServiceLocator.Current.GetInstance<IQtyDbService>();
            rateService = ServiceLocator.Current.GetInstance<IRateDbService>();
            logicService = ServiceLocator.Current.GetInstance<ILogicService>();
            defaultService = ServiceLocator.Current.GetInstance<IDefaultDbService>();

            // The lists are created before any property is assigned, so Calc can clear them even
            // on an order that loaded no preset.
            items = new List<OrderItem>();
            printItems = new List<PrintItem>();


            // The name is stored even when it matches neither preset.
            Name = name;

            // This is an exact ordinal match. Any other spelling falls through to the second test
            // and then to no preset.
            if (name == "급속여과공정")
            {
                // Capacity is assigned before the pump head and the inverter count. Its setter
                // computes an inverter count, and the preset's own 인버터개수 (assigned further down)
                // then replaces that computed value.
                시설용량 = defaultService.급속여과_기본값.시설용량;
                // Setting 풍화암 and then 연암 recomputes 토사 each time, so 토사 is never loaded from the
                // preset.
                풍화암 = defaultService.급속여과_기본값.풍화암;
                연암 = defaultService.급속여과_기본값.연암;
                // Site grading and the following plain settings only store their values, so their
                // order among themselves does not matter.
                부지정지토공 = defaultService.급속여과_기본값.부지정지토공;
                방수종류 = defaultService.급속여과_기본값.방수종류;
                할증 = defaultService.급속여과_기본값.할증;

                // Each unit is loaded as three values: option, temporary works and pile flag.
                // Their setters only store, so the order among them does not matter.
                착수 = defaultService.급속여과_기본값.착수;
                착수_가시설 = defaultService.급속여과_기본값.착수가시설;
                착수_말뚝기초 = defaultService.급속여과_기본값.착수말뚝기초;
                혼화 = defaultService.급속여과_기본값.혼화;
                혼화_가시설 = defaultService.급속여과_기본값.혼화가시설;
                혼화_말뚝기초 = defaultService.급속여과_기본값.혼화말뚝기초;
                응집침전 = defaultService.급속여과_기본값.응집침전;
                응집침전_가시설 = defaultService.급속여과_기본값.응집침전가시설;
                응집침전_말뚝기초 = defaultService.급속여과_기본값.응집침전말뚝기초;

                // The filter option is loaded like the others. The choice between the rapid and
                // membrane blocks is made only in Calc.
                여과 = defaultService.급속여과_기본값.여과;
                여과_가시설 = defaultService.급속여과_기본값.여과가시설;
                여과_말뚝기초 = defaultService.급속여과_기본값.여과말뚝기초;


                고도산화 = defaultService.급속여과_기본값.고도산화;
                고도산화_가시설 = defaultService.급속여과_기본값.고도산화가시설;
                고도산화_말뚝기초 = defaultService.급속여과_기본값.고도산화말뚝기초;
                활성탄 = defaultService.급속여과_기본값.활성탄;
                활성탄_가시설 = defaultService.급속여과_기본값.활성탄가시설;
                활성탄_말뚝기초 = defaultService.급속여과_기본값.활성탄말뚝기초;

                // This assignment can set the pump head to 0 when the preset reservoir type is t2,
                // t4 or t5. The preset head assigned after it then overwrites that 0.
                정수지역세송수펌프 = defaultService.급속여과_기본값.정수지역세송수펌프;
                정수지역세송수펌프_가시설 = defaultService.급속여과_기본값.정수지역세송수펌프가시설;
                정수지역세송수펌프_말뚝기초 = defaultService.급속여과_기본값.정수지역세송수펌프말뚝기초;
                여과배출수 = defaultService.급속여과_기본값.여과배출수;
                여과배출수_가시설 = defaultService.급속여과_기본값.여과배출수가시설;
                여과배출수_말뚝기초 = defaultService.급속여과_기본값.여과배출수말뚝기초;
                GAC배출수 = defaultService.급속여과_기본값.GAC배출수;
                GAC배출수_가시설 = defaultService.급속여과_기본값.GAC배출수가시설;
                GAC배출수_말뚝기초 = defaultService.급속여과_기본값.GAC배출수말뚝기초;
                배슬러지 = defaultService.급속여과_기본값.배슬러지;
                배슬러지_가시설 = defaultService.급속여과_기본값.배슬러지가시설;
                배슬러지_말뚝기초 = defaultService.급속여과_기본값.배슬러지말뚝기초;
                슬러지펌프 = defaultService.급속여과_기본값.슬러지펌프;
                슬러지펌프_가시설 = defaultService.급속여과_기본값.슬러지펌프가시설;
                슬러지펌프_말뚝기초 = defaultService.급속여과_기본값.슬러지펌프말뚝기초;
                농축 = defaultService.급속여과_기본값.농축;
                농축_가시설 = defaultService.급속여과_기본값.농축가시설;
                농축_말뚝기초 = defaultService.급속여과_기본값.농축말뚝기초;

                // The building flags come from the preset with the same names.
                관리동 = defaultService.급속여과_기본값.관리동;
                창고경비실 = defaultService.급속여과_기본값.창고경비실;
                약품투입동 = defaultService.급속여과_기본값.약품투입동;
                염소투입동 = defaultService.급속여과_기본값.염소투입동;
                탈수기동 = defaultService.급속여과_기본값.탈수기동;
                주전기실 = defaultService.급속여과_기본값.주전기실;

                // The mechanical options are loaded before the head, and none of them reacts to
                // the head.
                약품주입 = defaultService.급속여과_기본값.약품주입;
                소독설비 = defaultService.급속여과_기본값.소독설비;
                탈수설비 = defaultService.급속여과_기본값.탈수설비;
                // A null preset head is stored as 0, because the property is a non-nullable
                // double.
                송수펌프양정 = defaultService.급속여과_기본값.송수펌프양정 == null ? 0 : defaultService.급속여과_기본값.송수펌프양정.Value;
                // The remaining electrical flags only store, so they may follow the head in any
                // order.
                변전소설비 = defaultService.급속여과_기본값.변전소설비;
                동력제어설비 = defaultService.급속여과_기본값.동력제어설비;
                건축전기설비 = defaultService.급속여과_기본값.건축전기설비;
                // The preset count is stored as given, even if it exceeds the limit that the
                // capacity and head produced. Only the two setters above apply the clamp.
                인버터개수 = defaultService.급속여과_기본값.인버터개수;
                // Pipe length and 한전직영비 are copied as nullable values, and null stays null.
                배관길이 = defaultService.급속여과_기본값.배관길이;
                한전직영비 = defaultService.급속여과_기본값.한전직영비;
                계측제어설비 = defaultService.급속여과_기본값.계측제어설비;



            }
            else if (name == "고도정수공정")
            {
                // The advanced preset assigns values in the same order as the first preset, so the
                // same overwrites apply: capacity computes inverter values, 풍화암 and 연암 recompute
                // 토사, and the preset count replaces whatever the table produced.
                시설용량 = defaultService.고도처리_기본값.시설용량;
                풍화암 = defaultService.고도처리_기본값.풍화암;
                연암 = defaultService.고도처리_기본값.연암;
                부지정지토공 = defaultService.고도처리_기본값.부지정지토공;
                방수종류 = defaultService.고도처리_기본값.방수종류;
                할증 = defaultService.고도처리_기본값.할증;

                착수 = defaultService.고도처리_기본값.착수;
                착수_가시설 = defaultService.고도처리_기본값.착수가시설;
                착수_말뚝기초 = defaultService.고도처리_기본값.착수말뚝기초;
                혼화 = defaultService.고도처리_기본값.혼화;
                혼화_가시설 = defaultService.고도처리_기본값.혼화가시설;
                혼화_말뚝기초 = defaultService.고도처리_기본값.혼화말뚝기초;
                응집침전 = defaultService.고도처리_기본값.응집침전;
                응집침전_가시설 = defaultService.고도처리_기본값.응집침전가시설;
                응집침전_말뚝기초 = defaultService.고도처리_기본값.응집침전말뚝기초;

                여과 = defaultService.고도처리_기본값.여과;
                여과_가시설 = defaultService.고도처리_기본값.여과가시설;
                여과_말뚝기초 = defaultService.고도처리_기본값.여과말뚝기초;


                고도산화 = defaultService.고도처리_기본값.고도산화;
                고도산화_가시설 = defaultService.고도처리_기본값.고도산화가시설;
                고도산화_말뚝기초 = defaultService.고도처리_기본값.고도산화말뚝기초;
                활성탄 = defaultService.고도처리_기본값.활성탄;
                활성탄_가시설 = defaultService.고도처리_기본값.활성탄가시설;
                활성탄_말뚝기초 = defaultService.고도처리_기본값.활성탄말뚝기초;

                // During construction the head is still 0 at this point. A t2, t4 or t5 preset
                // therefore assigns 0 over 0, and the head setter returns early.
                정수지역세송수펌프 = defaultService.고도처리_기본값.정수지역세송수펌프;
                정수지역세송수펌프_가시설 = defaultService.고도처리_기본값.정수지역세송수펌프가시설;
                정수지역세송수펌프_말뚝기초 = defaultService.고도처리_기본값.정수지역세송수펌프말뚝기초;
                여과배출수 = defaultService.고도처리_기본값.여과배출수;
                여과배출수_가시설 = defaultService.고도처리_기본값.여과배출수가시설;
                여과배출수_말뚝기초 = defaultService.고도처리_기본값.여과배출수말뚝기초;
                GAC배출수 = defaultService.고도처리_기본값.GAC배출수;
                GAC배출수_가시설 = defaultService.고도처리_기본값.GAC배출수가시설;
                GAC배출수_말뚝기초 = defaultService.고도처리_기본값.GAC배출수말뚝기초;
                배슬러지 = defaultService.고도처리_기본값.배슬러지;
                배슬러지_가시설 = defaultService.고도처리_기본값.배슬러지가시설;
                배슬러지_말뚝기초 = defaultService.고도처리_기본값.배슬러지말뚝기초;
                슬러지펌프 = defaultService.고도처리_기본값.슬러지펌프;
                슬러지펌프_가시설 = defaultService.고도처리_기본값.슬러지펌프가시설;
                슬러지펌프_말뚝기초 = defaultService.고도처리_기본값.슬러지펌프말뚝기초;
                농축 = defaultService.고도처리_기본값.농축;
                농축_가시설 = defaultService.고도처리_기본값.농축가시설;
                농축_말뚝기초 = defaultService.고도처리_기본값.농축말뚝기초;

                관리동 = defaultService.고도처리_기본값.관리동;
                창고경비실 = defaultService.고도처리_기본값.창고경비실;
                약품투입동 = defaultService.고도처리_기본값.약품투입동;
                염소투입동 = defaultService.고도처리_기본값.염소투입동;
                탈수기동 = defaultService.고도처리_기본값.탈수기동;
                주전기실 = defaultService.고도처리_기본값.주전기실;

                약품주입 = defaultService.고도처리_기본값.약품주입;
                소독설비 = defaultService.고도처리_기본값.소독설비;
                탈수설비 = defaultService.고도처리_기본값.탈수설비;
                // Example trace: preset capacity 20000 with head 90. The capacity setter first
                // sees head 0 and sets count 3. This head assignment reruns the table and sets
                // count 1. The preset count on the following lines then replaces that 1.
                송수펌프양정 = defaultService.고도처리_기본값.송수펌프양정 == null ? 0 : defaultService.고도처리_기본값.송수펌프양정.Value;
                변전소설비 = defaultService.고도처리_기본값.변전소설비;
                동력제어설비 = defaultService.고도처리_기본값.동력제어설비;
                건축전기설비 = defaultService.고도처리_기본값.건축전기설비;
                // As in the first preset, the count is stored without the clamp.
                인버터개수 = defaultService.고도처리_기본값.인버터개수;
                배관길이 = defaultService.고도처리_기본값.배관길이;
                한전직영비 = defaultService.고도처리_기본값.한전직영비;
                계측제어설비 = defaultService.고도처리_기본값.계측제어설비;
            }


            // This is forced on for both presets, so the full electrical list (including the
            // fourth row) is included by default.
            직영비 = true;


        }

        /// <summary>
        /// Returns the live list, not a copy. Calc's Clear empties whatever a caller is holding.
        /// </summary>
        public List<PrintItem> PrintItems => printItems;
        /// <summary>
        /// Returns the live list that Calc empties on every run.
        /// </summary>
        public List<OrderItem> Items => items;
        /// <summary>
        /// Stores text only. Nothing in Calc reads it.
        /// </summary>
        public string ViewName
        {
            get => viewName;
            set
            {
                if (string.Equals(viewName, value, StringComparison.Ordinal)) return;
                viewName = value;
            }
        }


        #endregion


        #region 견적


        /// <summary>
        /// Calc and SummaryText compare it only with "있음".
        /// </summary>
        public string 부지정지토공
        {
            get => _부지정지토공;
            set
            {
                if (string.Equals(_부지정지토공, value, StringComparison.Ordinal)) return;
                _부지정지토공 = value;
            }
        }

        /// <summary>
        /// Rebuilds the whole cost sheet from the current inputs. Both output lists are cleared
        /// first, so repeated calls never stack rows. When capacity is null or not positive, the
        /// lists stay empty and only the recalculation event fires.
        /// </summary>
        public void Calc()
        {
            items.Clear();

            printItems.Clear();
            // index numbers the civil sub-sections as "1.1", "1.2", and so on. Each selected
            // structure takes the next number, so the numbering depends on which units are chosen.
            int index = 1;
            // The labour rate is taken before the capacity check, so this conversion runs even on
            // calls that produce no rows.
            var labor = 할증.LaborRate();
            // A capacity of 0 or below is treated like a missing one. Every row, total and size
            // filter lives inside this block.
            if (시설용량 != null && 시설용량 > 0)
            {

                // This sets the earthwork ratios inside the logic service before any earthwork
                // call below uses them. A cleared 풍화암 or 연암 counts as 0 %.
                logicService.정수시설.표준_토공비율(시설용량.Value, 풍화암 ?? 0, 연암 ?? 0, 방수종류);

                // tree is the site-grading earthwork list. Its summed amount seeds the provisional
                // grand and civil totals.
                var tree = logicService.정수시설.표준토공(시설용량.Value, labor);
                // The first row is the grand total. Its amount is provisional here and is replaced
                // near the end by the sum of the section headers "1." to "5.".
                printItems.Add(new PrintItem(PrintColors.None, null, Title + " 계", $"Q={시설용량.Value:N0}㎥/일", null, null, null, tree.Sum(n => n.Amount), null));
                // The civil header amount is likewise provisional. It is overwritten later by the
                // sum of all "1.n" rows.
                printItems.Add(new PrintItem(PrintColors.domin, "1.", "토목공사", null, null, null, null, tree.Sum(n => n.Amount), null));

                // Site grading is listed only when the option is exactly "있음". The grading items
                // still count toward the provisional totals above either way.
                if (부지정지토공 == "있음")
                {

                    // The post-increment uses 1 for grading and moves the counter to 2, so the
                    // first structure then becomes "1.2". Without grading, the first structure is
                    // "1.1".
                    printItems.Add(new PrintItem(PrintColors.domin2, $"1.{index++}", "부지정지토공", null, tree.Sum(n => n.RealQty), "㎥", null, tree.Sum(n => n.Amount), null));
                    foreach (var item in tree)
                    {
                        // Each grading item follows as a white detail row under the grading
                        // header.
                        printItems.Add(new PrintItem(PrintColors.White, item, ""));
                    }
                }

                // The _d1 lists hold the rapid filter lists and the _d2 lists hold the membrane
                // filter lists. Each is filled only when its option is chosen.
                List<OrderItem> reservoir1對_d1 = new List<OrderItem>();
                List<OrderItem> reservoir1對_d2 = new List<OrderItem>();
                List<OrderItem> reservoir2對_d1 = new List<OrderItem>();
                List<OrderItem> reservoir2對_d2 = new List<OrderItem>();
                // gacEarth and gacStructure stay empty unless the GAC option is chosen.
                List<OrderItem> gacEarth = new List<OrderItem>();
                List<OrderItem> gacStructure = new List<OrderItem>();

                // Each simple structure block follows the same steps: an earthwork call and a
                // structure call with the unit's settings, labour rate and letter code, then 기본토공
                // to print, then index++.
                if (착수 == "착수정")
                {
                    // The letter code selects which structure's quantities the logic service
                    // returns. Each process option has its own letter, from E through V.
                    var reservoir1對 = logicService.정수시설.표준토공_구조물토공(시설용량.Value, 착수_가시설, labor, "E");
                    var reservoir2對 = logicService.정수시설.표준토공_구조물공(시설용량.Value, 착수_말뚝기초, labor, "E");
                    // The pile flag given to 기본토공 must be the same one used for pricing, so that
                    // the positional reads line up with the rows the service returned.
                    index = 기본토공("착수정", index, reservoir1對, reservoir2對, 착수_말뚝기초);

                    // 기본토공 returns the same index it was given, so this increment is what moves
                    // numbering to the next section.
                    index++;
                }
                else if (착수 == "PAC접촉조")
                {
                    // PAC접촉조 replaces 착수정 at the same place in the numbering. At most one of the
                    // two is ever printed.
                    var reservoir1對 = logicService.정수시설.표준토공_구조물토공(시설용량.Value, 착수_가시설, labor, "F");
                    var reservoir2對 = logicService.정수시설.표준토공_구조물공(시설용량.Value, 착수_말뚝기초, labor, "F");
                    index = 기본토공("PAC접촉조", index, reservoir1對, reservoir2對, 착수_말뚝기초);

                    index++;
                }

                if (혼화 == "혼화지")
                {
                    // The mixing basin follows the intake at the next free number. If no intake
                    // was chosen, it takes the number the intake would have used.
                    var reservoir1對 = logicService.정수시설.표준토공_구조물토공(시설용량.Value, 혼화_가시설, labor, "G");
                    var reservoir2對 = logicService.정수시설.표준토공_구조물공(시설용량.Value, 혼화_말뚝기초, labor, "G");
                    index = 기본토공("혼화지", index, reservoir1對, reservoir2對, 혼화_말뚝기초);

                    index++;
                }
                // When present, this basin also changes which row the membrane block removes
                // further down.
                if (응집침전 == "응집침전지")
                {
                    var reservoir1對 = logicService.정수시설.표준토공_구조물토공(시설용량.Value, 응집침전_가시설, labor, "H");
                    var reservoir2對 = logicService.정수시설.표준토공_구조물공(시설용량.Value, 응집침전_말뚝기초, labor, "H");
                    index = 기본토공("응집침전지", index, reservoir1對, reservoir2對, 응집침전_말뚝기초);
                    index++;
                }

                // The filter sections are printed inline rather than through 기본토공, because their
                // structure lists carry extra rows at fixed positions beyond the standard layout.
                if (여과 == "급속여과지")
                {
                    //급속여과지
                    reservoir1對_d1.AddRange(logicService.정수시설.표준토공_구조물토공(시설용량.Value, 여과_가시설, labor, "I"));
                    // Both lists use letter code I. The pile flag here must match the 여과_말뚝기초 test
                    // further down that reads the pile rows.
                    reservoir2對_d1.AddRange(logicService.정수시설.표준토공_구조물공(시설용량.Value, 여과_말뚝기초, labor, "I"));

                    // i2 numbers the structure sub-rows 1.n.2.1, 1.n.2.2 and so on. With piles,
                    // the media and underdrain rows become .8 and .9 instead of .7 and .8.
                    int i2 = 1;
                    // The section amount adds both lists in full, including the piping and
                    // miscellaneous rows that the ".2" subtotal leaves out.
                    printItems.Add(new PrintItem(PrintColors.domin2, $"1.{index}", "급속여과지", null, null, null, null, reservoir1對_d1.Sum(n => n.Amount) + reservoir2對_d1.Sum(n => n.Amount), null));
                    // The earthwork quantity leaves out the item codes listed here, while the
                    // amount still sums every row. The quantity covers only the excavation-type
                    // rows, but the cost covers all of them.
                    printItems.Add(new PrintItem(PrintColors.domin3, $"1.{index}.1", "토공", null, reservoir1對_d1.Where(n => n.Item.Code != "X100A060300-4N" && n.Item.Code != "X100A060300-5N" && n.Item.Code != "X100A060300-6N" && n.Item.Code != "X100A060300-7N").Sum(c => c.RealQty), "㎥", null, reservoir1對_d1.Sum(n => n.Amount), null));
                    // Every earthwork row is printed, including those left out of the quantity sum
                    // above.
                    foreach (var item in reservoir1對_d1)
                    {
                        printItems.Add(new PrintItem(PrintColors.White, item, ""));
                    }
                    // The structure subtotal leaves out the piping and miscellaneous rows. Those
                    // are printed separately as ".3" and ".4" but are still part of the section
                    // total above.
                    printItems.Add(new PrintItem(PrintColors.domin3, $"1.{index}.2", "구조물공", null, null, null, null, reservoir2對_d1.Where(n => n.Name != "구체배관공" && n.Name != "기타공").Sum(n => n.Amount), null));
                    // The structure list is read by position: concrete takes 4 rows, formwork 1,
                    // scaffolding 2, shoring 1, waterproofing 3 and rebar 2, which is 13 rows in
                    // all. Then 2 pile rows follow when piles are chosen. The logic service must
                    // return items in exactly this order.
                    var selectindex = 0;
                    // selectindex advances 4, 5, 7, 8, 11, then 13, and reaches 15 when pile rows
                    // are read.
                    var select = reservoir2對_d1.Take(4);
                    selectindex += 4;
                    // The unit price is derived as amount divided by quantity. For example, 120 ㎥
                    // costing 6,000,000 gives 50,000 per ㎥. A slice whose quantity sums to 0 makes
                    // this double division give NaN or infinity.
                    printItems.Add(new PrintItem(PrintColors.White, $"1.{index}.2.{i2++}", "콘크리트", "", select.Sum(n => n.RealQty), "㎥", select.Sum(n => n.Amount) / select.Sum(n => n.RealQty), select.Sum(n => n.Amount), ""));

                    foreach (var item in select)
                    {
                        printItems.Add(new PrintItem(PrintColors.White, item, ""));
                    }

                    // Skip and Take never throw. A list shorter than expected gives an empty
                    // slice, which prints a header row and no detail rows.
                    select = reservoir2對_d1.Skip(selectindex).Take(1);
                    selectindex += 1;
                    printItems.Add(new PrintItem(PrintColors.White, $"1.{index}.2.{i2++}", "거푸집", "", select.Sum(n => n.RealQty), "㎥", select.Sum(n => n.Amount) / select.Sum(n => n.RealQty), select.Sum(n => n.Amount), ""));

                    foreach (var item in select)
                    {
                        printItems.Add(new PrintItem(PrintColors.White, item, ""));
                    }


                    // The two scaffolding rows sit at positions 5 and 6.
                    select = reservoir2對_d1.Skip(selectindex).Take(2);
                    selectindex += 2;
                    printItems.Add(new PrintItem(PrintColors.White, $"1.{index}.2.{i2++}", "비계", "", select.Sum(n => n.RealQty), "㎥", select.Sum(n => n.Amount) / select.Sum(n => n.RealQty), select.Sum(n => n.Amount), ""));

                    foreach (var item in select)
                    {
                        printItems.Add(new PrintItem(PrintColors.White, item, ""));
                    }

                    select = reservoir2對_d1.Skip(selectindex).Take(1);
                    selectindex += 1;
                    // Shoring is summed in "공㎥", unlike the "㎥" used for the other volume groups.
                    printItems.Add(new PrintItem(PrintColors.White, $"1.{index}.2.{i2++}", "동바리", "", select.Sum(n => n.RealQty), "공㎥", select.Sum(n => n.Amount) / select.Sum(n => n.RealQty), select.Sum(n => n.Amount), ""));

                    foreach (var item in select)
                    {
                        printItems.Add(new PrintItem(PrintColors.White, item, ""));
                    }

                    // The three waterproofing rows sit at positions 8 to 10.
                    select = reservoir2對_d1.Skip(selectindex).Take(3);
                    selectindex += 3;
                    printItems.Add(new PrintItem(PrintColors.White, $"1.{index}.2.{i2++}", "방수방식", "", select.Sum(n => n.RealQty), "㎥", select.Sum(n => n.Amount) / select.Sum(n => n.RealQty), select.Sum(n => n.Amount), ""));

                    foreach (var item in select)
                    {
                        printItems.Add(new PrintItem(PrintColors.White, item, ""));
                    }

                    select = reservoir2對_d1.Skip(selectindex).Take(2);
                    selectindex += 2;
                    // Rebar is in tons, so the derived unit price here is a price per ton.
                    printItems.Add(new PrintItem(PrintColors.White, $"1.{index}.2.{i2++}", "철근", "", select.Sum(n => n.RealQty), "ton", select.Sum(n => n.Amount) / select.Sum(n => n.RealQty), select.Sum(n => n.Amount), ""));

                    foreach (var item in select)
                    {
                        printItems.Add(new PrintItem(PrintColors.White, item, ""));
                    }

                    // With the flag off, positions 13 and 14 are not printed, and i2 does not
                    // advance for them.
                    if (여과_말뚝기초)
                    {
                        // Positions 13 and 14 are read only here. The fixed reads below ignore
                        // selectindex.
                        select = reservoir2對_d1.Skip(selectindex).Take(2);
                        selectindex += 2;
                        printItems.Add(new PrintItem(PrintColors.White, $"1.{index}.2.{i2++}", "말뚝기초", "", select.Sum(n => n.RealQty), "본", select.Sum(n => n.Amount) / select.Sum(n => n.RealQty), select.Sum(n => n.Amount), ""));

                        foreach (var item in select)
                        {
                            printItems.Add(new PrintItem(PrintColors.White, item, ""));
                        }
                    }


                    // Filter media and the underdrain are read at fixed positions 15 and 17, not
                    // from selectindex. Their place does not move whether or not pile rows were
                    // taken.
                    select = reservoir2對_d1.Skip(15).Take(1);
                    // Without piles, rows 13 and 14 are skipped while 15 and 17 are still printed.
                    // Position 16 is not printed in this block.
                    printItems.Add(new PrintItem(PrintColors.White, $"1.{index}.2.{i2++}", "여재", "모래", select.Sum(n => n.RealQty), "㎥", select.Sum(n => n.Amount) / select.Sum(n => n.RealQty), select.Sum(n => n.Amount), ""));

                    foreach (var item in select)
                    {
                        printItems.Add(new PrintItem(PrintColors.White, item, ""));
                    }
                    // The underdrain row is read from position 17 of the rapid filter list.
                    select = reservoir2對_d1.Skip(17).Take(1);
                    printItems.Add(new PrintItem(PrintColors.White, $"1.{index}.2.{i2++}", "하부집수장치", "유공블럭", select.Sum(n => n.RealQty), "㎥", select.Sum(n => n.Amount) / select.Sum(n => n.RealQty), select.Sum(n => n.Amount), ""));

                    foreach (var item in select)
                    {
                        printItems.Add(new PrintItem(PrintColors.White, item, ""));
                    }
                    // Rows are found by name here, not by position, so these two rows can appear
                    // anywhere in the list.
                    select = reservoir2對_d1.Where(n => n.Name == "구체배관공").Take(1);
                    // First() throws if the structure list has no "구체배관공" row, so the logic
                    // service must always supply one. The same holds for "기타공" just below.
                    printItems.Add(new PrintItem(PrintColors.Orange, $"1.{index}.3", select.First(), ""));
                    select = reservoir2對_d1.Where(n => n.Name == "기타공").Take(1);
                    // Only the first row named "기타공" is printed, even if the list holds more than
                    // one.
                    printItems.Add(new PrintItem(PrintColors.Orange, $"1.{index}.4", select.First(), ""));
                    // This is the only step that moves the numbering past the rapid filter
                    // section.
                    index++;
                }
                else if (여과 == "막여과지")
                {
                    // Both membrane lists use letter code J.
                    reservoir1對_d2.AddRange(logicService.정수시설.표준토공_구조물토공(시설용량.Value, 여과_가시설, labor, "J"));
                    reservoir2對_d2.AddRange(logicService.정수시설.표준토공_구조물공(시설용량.Value, 여과_말뚝기초, labor, "J"));
                    // i3 plays the same role for the membrane block as i2 does for the rapid one.
                    int i3 = 1;
                    // One row is dropped from the membrane structure list before reading, chosen
                    // by whether a coagulation-sedimentation basin exists. Index 19 is removed
                    // when it does and 18 otherwise, so the positions read afterwards depend on
                    // this branch.
                    if (응집침전 == "응집침전지")
                    {
                        // RemoveAt needs at least 20 items when a sedimentation basin is chosen,
                        // and at least 19 otherwise. A shorter list throws.
                        reservoir2對_d2.RemoveAt(19);
                    }
                    else
                    {
                        // Example trace: without sedimentation, the row originally at 19 moves to
                        // 18 and is printed as 막여과. With sedimentation, the original row 18 stays
                        // in place and is printed instead.
                        reservoir2對_d2.RemoveAt(18);
                    }
                    // The header sums the list after the removal, so the amount of the dropped row
                    // is not part of this section.
                    printItems.Add(new PrintItem(PrintColors.domin2, $"1.{index}", "막여과지", null, null, null, null, reservoir1對_d2.Sum(n => n.Amount) + reservoir2對_d2.Sum(n => n.Amount), null));
                    // Only one item code is left out of the membrane earthwork quantity, whereas
                    // the rapid filter leaves out four.
                    printItems.Add(new PrintItem(PrintColors.domin3, $"1.{index}.1", "토공", null, reservoir1對_d2.Where(n => n.Item.Code != "X100A060300-4N").Sum(c => c.RealQty), "㎥", null, reservoir1對_d2.Sum(n => n.Amount), null));
                    foreach (var item in reservoir1對_d2)
                    {
                        printItems.Add(new PrintItem(PrintColors.White, item, ""));
                    }
                    // The structure subtotal is taken after the removal as well.
                    printItems.Add(new PrintItem(PrintColors.domin3, $"1.{index}.2", "구조물공", null, null, null, null, reservoir2對_d2.Where(n => n.Name != "구체배관공" && n.Name != "기타공").Sum(n => n.Amount), null));
                    var selectindex = 0;
                    // The membrane list follows the same 4, 1, 2, 1, 3 and 2 layout at its start
                    // as the rapid filter list.
                    var select = reservoir2對_d2.Take(4);
                    selectindex += 4;

                    printItems.Add(new PrintItem(PrintColors.White, $"1.{index}.2.{i3++}", "콘크리트", "", select.Sum(n => n.RealQty), "㎥", select.Sum(n => n.Amount) / select.Sum(n => n.RealQty), select.Sum(n => n.Amount), ""));

                    foreach (var item in select)
                    {
                        printItems.Add(new PrintItem(PrintColors.White, item, ""));
                    }

                    select = reservoir2對_d2.Skip(selectindex).Take(1);
                    selectindex += 1;
                    printItems.Add(new PrintItem(PrintColors.White, $"1.{index}.2.{i3++}", "거푸집", "", select.Sum(n => n.RealQty), "㎥", select.Sum(n => n.Amount) / select.Sum(n => n.RealQty), select.Sum(n => n.Amount), ""));

                    foreach (var item in select)
                    {
                        printItems.Add(new PrintItem(PrintColors.White, item, ""));
                    }


                    select = reservoir2對_d2.Skip(selectindex).Take(2);
                    selectindex += 2;
                    printItems.Add(new PrintItem(PrintColors.White, $"1.{index}.2.{i3++}", "비계", "", select.Sum(n => n.RealQty), "㎥", select.Sum(n => n.Amount) / select.Sum(n => n.RealQty), select.Sum(n => n.Amount), ""));

                    foreach (var item in select)
                    {
                        printItems.Add(new PrintItem(PrintColors.White, item, ""));
                    }

                    select = reservoir2對_d2.Skip(selectindex).Take(1);
                    selectindex += 1;
                    printItems.Add(new PrintItem(PrintColors.White, $"1.{index}.2.{i3++}", "동바리", "", select.Sum(n => n.RealQty), "공㎥", select.Sum(n => n.Amount) / select.Sum(n => n.RealQty), select.Sum(n => n.Amount), ""));

                    foreach (var item in select)
                    {
                        printItems.Add(new PrintItem(PrintColors.White, item, ""));
                    }

                    select = reservoir2對_d2.Skip(selectindex).Take(3);
                    selectindex += 3;
                    printItems.Add(new PrintItem(PrintColors.White, $"1.{index}.2.{i3++}", "방수방식", "", select.Sum(n => n.RealQty), "㎥", select.Sum(n => n.Amount) / select.Sum(n => n.RealQty), select.Sum(n => n.Amount), ""));

                    foreach (var item in select)
                    {
                        printItems.Add(new PrintItem(PrintColors.White, item, ""));
                    }

                    select = reservoir2對_d2.Skip(selectindex).Take(2);
                    selectindex += 2;
                    printItems.Add(new PrintItem(PrintColors.White, $"1.{index}.2.{i3++}", "철근", "", select.Sum(n => n.RealQty), "ton", select.Sum(n => n.Amount) / select.Sum(n => n.RealQty), select.Sum(n => n.Amount), ""));

                    foreach (var item in select)
                    {
                        printItems.Add(new PrintItem(PrintColors.White, item, ""));
                    }

                    // The pile test reads the same 여과_말뚝기초 flag that was passed to the membrane
                    // structure call above.
                    if (여과_말뚝기초)
                    {
                        select = reservoir2對_d2.Skip(selectindex).Take(2);
                        selectindex += 2;
                        printItems.Add(new PrintItem(PrintColors.White, $"1.{index}.2.{i3++}", "말뚝기초", "", select.Sum(n => n.RealQty), "본", select.Sum(n => n.Amount) / select.Sum(n => n.RealQty), select.Sum(n => n.Amount), ""));

                        foreach (var item in select)
                        {
                            printItems.Add(new PrintItem(PrintColors.White, item, ""));
                        }
                    }


                    // The membrane equipment is read at fixed position 18, after the removal
                    // above. The removal therefore decides which row appears here.
                    select = reservoir2對_d2.Skip(18).Take(1);
                    // The equipment is counted in "식", and its unit price is again amount divided
                    // by quantity.
                    printItems.Add(new PrintItem(PrintColors.White, $"1.{index}.2.{i3++}", "막여과", "공법기자재", select.Sum(n => n.RealQty), "식", select.Sum(n => n.Amount) / select.Sum(n => n.RealQty), select.Sum(n => n.Amount), ""));

                    foreach (var item in select)
                    {
                        printItems.Add(new PrintItem(PrintColors.White, item, ""));
                    }



                    // The piping and miscellaneous rows are found by name, after the removal, so
                    // RemoveAt must not drop them.
                    select = reservoir2對_d2.Where(n => n.Name == "구체배관공").Take(1);
                    printItems.Add(new PrintItem(PrintColors.Orange, $"1.{index}.3", select.First(), ""));
                    select = reservoir2對_d2.Where(n => n.Name == "기타공").Take(1);
                    printItems.Add(new PrintItem(PrintColors.Orange, $"1.{index}.4", select.First(), ""));
                    // The membrane block ends by advancing the numbering, just as the rapid block
                    // does.
                    index++;
                }


                if (고도산화 == "오존접촉지")
                {
                    // The ozone and UV options share one number slot, since only one branch can
                    // run.
                    var tank2_1 = logicService.정수시설.표준토공_구조물토공(시설용량.Value, 고도산화_가시설, labor, "K");
                    var pile_tank2_1 = logicService.정수시설.표준토공_구조물공(시설용량.Value, 고도산화_말뚝기초, labor, "K");
                    index = 기본토공("오존접촉지", index, tank2_1, pile_tank2_1, 고도산화_말뚝기초);
                    index++;
                }
                else if (고도산화 == "UV접촉지")
                {
                    // The UV basin is priced with letter code L and printed through 기본토공.
                    var tank2_2 = logicService.정수시설.표준토공_구조물토공(시설용량.Value, 고도산화_가시설, labor, "L");
                    var pile_tank2_2 = logicService.정수시설.표준토공_구조물공(시설용량.Value, 고도산화_말뚝기초, labor, "L");
                    index = 기본토공("UV접촉지", index, tank2_2, pile_tank2_2, 고도산화_말뚝기초);
                    index++;
                }


                if (활성탄 == "GAC흡착지")
                {
                    //GAC흡착지

                    gacEarth.AddRange(logicService.정수시설.표준토공_구조물토공(시설용량.Value, 활성탄_가시설, labor, "M"));
                    // The structure call uses letter code M with the GAC pile flag. Its list must
                    // reach at least position 17.
                    gacStructure.AddRange(logicService.정수시설.표준토공_구조물공(시설용량.Value, 활성탄_말뚝기초, labor, "M"));

                    int i2 = 1;
                    // The GAC section amount adds both lists in full.
                    printItems.Add(new PrintItem(PrintColors.domin2, $"1.{index}", "GAC흡착지", null, null, null, null, gacEarth.Sum(n => n.Amount) + gacStructure.Sum(n => n.Amount), null));
                    // Only one item code is left out of the GAC earthwork quantity.
                    printItems.Add(new PrintItem(PrintColors.domin3, $"1.{index}.1", "토공", null, gacEarth.Where(n => n.Item.Code != "X100A060300-4N").Sum(c => c.RealQty), "㎥", null, gacEarth.Sum(n => n.Amount), null));
                    foreach (var item in gacEarth)
                    {
                        printItems.Add(new PrintItem(PrintColors.White, item, ""));
                    }
                    // The GAC structure subtotal leaves out the same two named rows as the other
                    // sections.
                    printItems.Add(new PrintItem(PrintColors.domin3, $"1.{index}.2", "구조물공", null, null, null, null, gacStructure.Where(n => n.Name != "구체배관공" && n.Name != "기타공").Sum(n => n.Amount), null));
                    var selectindex = 0;
                    // The GAC list uses the same positional layout as the filter lists for its
                    // first 13 rows, plus two pile rows.
                    var select = gacStructure.Take(4);
                    selectindex += 4;

                    printItems.Add(new PrintItem(PrintColors.White, $"1.{index}.2.{i2++}", "콘크리트", "", select.Sum(n => n.RealQty), "㎥", select.Sum(n => n.Amount) / select.Sum(n => n.RealQty), select.Sum(n => n.Amount), ""));

                    foreach (var item in select)
                    {
                        printItems.Add(new PrintItem(PrintColors.White, item, ""));
                    }

                    select = gacStructure.Skip(selectindex).Take(1);
                    selectindex += 1;
                    printItems.Add(new PrintItem(PrintColors.White, $"1.{index}.2.{i2++}", "거푸집", "", select.Sum(n => n.RealQty), "㎥", select.Sum(n => n.Amount) / select.Sum(n => n.RealQty), select.Sum(n => n.Amount), ""));

                    foreach (var item in select)
                    {
                        printItems.Add(new PrintItem(PrintColors.White, item, ""));
                    }


                    select = gacStructure.Skip(selectindex).Take(2);
                    selectindex += 2;
                    printItems.Add(new PrintItem(PrintColors.White, $"1.{index}.2.{i2++}", "비계", "", select.Sum(n => n.RealQty), "㎥", select.Sum(n => n.Amount) / select.Sum(n => n.RealQty), select.Sum(n => n.Amount), ""));

                    foreach (var item in select)
                    {
                        printItems.Add(new PrintItem(PrintColors.White, item, ""));
                    }

                    select = gacStructure.Skip(selectindex).Take(1);
                    selectindex += 1;
                    printItems.Add(new PrintItem(PrintColors.White, $"1.{index}.2.{i2++}", "동바리", "", select.Sum(n => n.RealQty), "공㎥", select.Sum(n => n.Amount) / select.Sum(n => n.RealQty), select.Sum(n => n.Amount), ""));

                    foreach (var item in select)
                    {
                        printItems.Add(new PrintItem(PrintColors.White, item, ""));
                    }

                    select = gacStructure.Skip(selectindex).Take(3);
                    selectindex += 3;
                    printItems.Add(new PrintItem(PrintColors.White, $"1.{index}.2.{i2++}", "방수방식", "", select.Sum(n => n.RealQty), "㎥", select.Sum(n => n.Amount) / select.Sum(n => n.RealQty), select.Sum(n => n.Amount), ""));

                    foreach (var item in select)
                    {
                        printItems.Add(new PrintItem(PrintColors.White, item, ""));
                    }

                    select = gacStructure.Skip(selectindex).Take(2);
                    selectindex += 2;
                    printItems.Add(new PrintItem(PrintColors.White, $"1.{index}.2.{i2++}", "철근", "", select.Sum(n => n.RealQty), "ton", select.Sum(n => n.Amount) / select.Sum(n => n.RealQty), select.Sum(n => n.Amount), ""));

                    foreach (var item in select)
                    {
                        printItems.Add(new PrintItem(PrintColors.White, item, ""));
                    }

                    // With piles, positions 13 and 14 print as piles. Position 15 is not printed
                    // in this block.
                    if (활성탄_말뚝기초)
                    {
                        select = gacStructure.Skip(selectindex).Take(2);
                        selectindex += 2;
                        printItems.Add(new PrintItem(PrintColors.White, $"1.{index}.2.{i2++}", "말뚝기초", "", select.Sum(n => n.RealQty), "본", select.Sum(n => n.Amount) / select.Sum(n => n.RealQty), select.Sum(n => n.Amount), ""));

                        foreach (var item in select)
                        {
                            printItems.Add(new PrintItem(PrintColors.White, item, ""));
                        }
                    }


                    // Activated-carbon media and the underdrain are read at fixed positions 16 and
                    // 17 of the GAC structure list.
                    select = gacStructure.Skip(16).Take(1);
                    // The media row is read from position 16 whether or not piles were chosen.
                    printItems.Add(new PrintItem(PrintColors.White, $"1.{index}.2.{i2++}", "여재", "활성탄", select.Sum(n => n.RealQty), "㎥", select.Sum(n => n.Amount) / select.Sum(n => n.RealQty), select.Sum(n => n.Amount), ""));

                    foreach (var item in select)
                    {
                        printItems.Add(new PrintItem(PrintColors.White, item, ""));
                    }
                    // The GAC underdrain is read at position 17, the same position the rapid
                    // filter uses for its underdrain.
                    select = gacStructure.Skip(17).Take(1);
                    printItems.Add(new PrintItem(PrintColors.White, $"1.{index}.2.{i2++}", "하부집수장치", "유공블럭", select.Sum(n => n.RealQty), "㎥", select.Sum(n => n.Amount) / select.Sum(n => n.RealQty), select.Sum(n => n.Amount), ""));

                    foreach (var item in select)
                    {
                        printItems.Add(new PrintItem(PrintColors.White, item, ""));
                    }

                    // The GAC block also finds its piping and miscellaneous rows by name.
                    select = gacStructure.Where(n => n.Name == "구체배관공").Take(1);
                    printItems.Add(new PrintItem(PrintColors.Orange, $"1.{index}.3", select.First(), ""));
                    select = gacStructure.Where(n => n.Name == "기타공").Take(1);
                    printItems.Add(new PrintItem(PrintColors.Orange, $"1.{index}.4", select.First(), ""));
                    // The GAC block ends by moving to the next section number.
                    index++;
                }


                if (정수지역세송수펌프 == "정수지-t1")
                {
                    // The reservoir types t1 to t4 each map to one letter code, N to Q. They
                    // differ only in that code and the printed title.
                    var reservoir1 = logicService.정수시설.표준토공_구조물토공(시설용량.Value, 정수지역세송수펌프_가시설, labor, "N");
                    var reservoir2 = logicService.정수시설.표준토공_구조물공(시설용량.Value, 정수지역세송수펌프_말뚝기초, labor, "N");
                    index = 기본토공("정수지-t1", index, reservoir1, reservoir2, 정수지역세송수펌프_말뚝기초);
                    index++;
                }
                else if (정수지역세송수펌프 == "정수지-t2")
                {
                    // Type t2 uses code O. Choosing it also zeroed the pump head through the
                    // option's setter.
                    var reservoir1 = logicService.정수시설.표준토공_구조물토공(시설용량.Value, 정수지역세송수펌프_가시설, labor, "O");
                    var reservoir2 = logicService.정수시설.표준토공_구조물공(시설용량.Value, 정수지역세송수펌프_말뚝기초, labor, "O");
                    index = 기본토공("정수지-t2", index, reservoir1, reservoir2, 정수지역세송수펌프_말뚝기초);
                    index++;
                }
                else if (정수지역세송수펌프 == "정수지-t3")
                {
                    // Type t3 uses code P and leaves the head as it is.
                    var reservoir1 = logicService.정수시설.표준토공_구조물토공(시설용량.Value, 정수지역세송수펌프_가시설, labor, "P");
                    var reservoir2 = logicService.정수시설.표준토공_구조물공(시설용량.Value, 정수지역세송수펌프_말뚝기초, labor, "P");
                    index = 기본토공("정수지-t3", index, reservoir1, reservoir2, 정수지역세송수펌프_말뚝기초);
                    index++;
                }
                else if (정수지역세송수펌프 == "정수지-t4")
                {
                    // Type t4 uses code Q and, like t2, zeroed the head when it was chosen.
                    var reservoir1 = logicService.정수시설.표준토공_구조물토공(시설용량.Value, 정수지역세송수펌프_가시설, labor, "Q");
                    var reservoir2 = logicService.정수시설.표준토공_구조물공(시설용량.Value, 정수지역세송수펌프_말뚝기초, labor, "Q");
                    index = 기본토공("정수지-t4", index, reservoir1, reservoir2, 정수지역세송수펌프_말뚝기초);
                    index++;
                }
                else if (정수지역세송수펌프 == "정수지-t5")
                {
                    // Type t5 is priced with the distribution-reservoir logic rather than the
                    // plant logic. That logic needs its own earthwork ratios set first.
                    logicService.배수지.토공비율(풍화암 ?? 0, 연암 ?? 0, 방수종류);

                    // The daily capacity is turned into a 2-hour volume. For example, 24000 ㎥/일 ×
                    // 2 / 24 = 2000.
                    var taskForWaterPlant_Q = 시설용량.Value * 2d / 24;
                    // The 배수지 calls take the 2-hour volume rather than the daily capacity, and
                    // they take no letter code.
                    var reservoir1 = logicService.배수지.구조물토공(taskForWaterPlant_Q, 정수지역세송수펌프_가시설, labor);
                    var reservoir2 = logicService.배수지.구조물공(taskForWaterPlant_Q, 정수지역세송수펌프_말뚝기초, labor);
                    // The t5 lists still go through 기본토공, so the 배수지 logic must return the same
                    // positional layout and the two named rows.
                    index = 기본토공("정수지-t5", index, reservoir1, reservoir2, 정수지역세송수펌프_말뚝기초);
                    index++;
                }


                if (여과배출수 == "여과배출수지")
                {
                    // The filter washwater basin is priced with letter code R.
                    var reservoir1 = logicService.정수시설.표준토공_구조물토공(시설용량.Value, 여과배출수_가시설, labor, "R");
                    var reservoir2 = logicService.정수시설.표준토공_구조물공(시설용량.Value, 여과배출수_말뚝기초, labor, "R");
                    index = 기본토공("여과배출수지", index, reservoir1, reservoir2, 여과배출수_말뚝기초);
                    index++;
                }
                if (GAC배출수 == "GAC배출수지")
                {
                    // The GAC washwater basin is priced with letter code S.
                    var reservoir1 = logicService.정수시설.표준토공_구조물토공(시설용량.Value, GAC배출수_가시설, labor, "S");
                    var reservoir2 = logicService.정수시설.표준토공_구조물공(시설용량.Value, GAC배출수_말뚝기초, labor, "S");
                    index = 기본토공("GAC배출수지", index, reservoir1, reservoir2, GAC배출수_말뚝기초);
                    index++;
                }
                if (배슬러지 == "배슬러지지")
                {
                    // The sludge basin is priced with letter code T.
                    var reservoir1 = logicService.정수시설.표준토공_구조물토공(시설용량.Value, 배슬러지_가시설, labor, "T");
                    var reservoir2 = logicService.정수시설.표준토공_구조물공(시설용량.Value, 배슬러지_말뚝기초, labor, "T");
                    index = 기본토공("배슬러지지", index, reservoir1, reservoir2, 배슬러지_말뚝기초);
                    index++;
                }
                if (슬러지펌프 == "슬러지펌프실")
                {
                    // The sludge pump room is priced with letter code U.
                    var reservoir1 = logicService.정수시설.표준토공_구조물토공(시설용량.Value, 슬러지펌프_가시설, labor, "U");
                    var reservoir2 = logicService.정수시설.표준토공_구조물공(시설용량.Value, 슬러지펌프_말뚝기초, labor, "U");
                    index = 기본토공("슬러지펌프실", index, reservoir1, reservoir2, 슬러지펌프_말뚝기초);
                    index++;
                }
                if (농축 == "농축조")
                {
                    // The thickener is the last structure section before the percentage items.
                    var reservoir1 = logicService.정수시설.표준토공_구조물토공(시설용량.Value, 농축_가시설, labor, "V");
                    var reservoir2 = logicService.정수시설.표준토공_구조물공(시설용량.Value, 농축_말뚝기초, labor, "V");
                    index = 기본토공("농축조", index, reservoir1, reservoir2, 농축_말뚝기초);
                    index++;
                }


                // This totals only the structure sections "1.1" up to "1.(index-1)". Sub-rows such
                // as "1.3.1" do not match exactly, so they are not counted twice.
                double total = 0;
                for (int i = 1; i < index; i++)
                {
                    // A number with no matching row adds nothing. A matching row must carry an
                    // amount, because .Value on a null amount throws.
                    var sel = printItems.Where(n => n.Num == $"1.{i}").FirstOrDefault();
                    if (sel != null)
                    {
                        total += sel.Amount.Value;
                    }
                }
                //공통항목 구내배관공,부대공,조경공사
                PrintItem pump_inWater = new PrintItem(PrintColors.Green, $"1.{index}", "구내배관공", "", rateService.표준정수공정.구내배관공, "%", total, (total) * rateService.표준정수공정.구내배관공 / 100, "");
                // Each percentage item takes the next "1.n" number after the last structure.
                index++;
                // The rates compound. Each later item is a percentage of the running total that
                // already includes the earlier ones. For example, with a total of 1,000,000 and
                // rates of 2 and 3: piping is 20,000, then the ancillary works item is 3% of
                // 1,020,000, which is 30,600.
                total += pump_inWater.Amount.Value;

                // The ancillary works rate is applied to the base plus the piping amount.
                PrintItem pump_Exterior = new PrintItem(PrintColors.Green, $"1.{index}", "부대공", "", rateService.표준정수공정.부대공, "%", total, total * rateService.표준정수공정.부대공 / 100, "");
                index++;
                // After this step the running total includes both the piping and the ancillary
                // works amounts.
                total += pump_Exterior.Amount.Value;

                // Continuing the example of 1,000,000 at rates 2 and 3: the base here is
                // 1,050,600, so a landscaping rate of 1 gives 10,506. Its own amount is not added
                // to the running total.
                PrintItem 조경공사 = new PrintItem(PrintColors.Green, $"1.{index}", "조경공사", "", rateService.표준정수공정.조경공사, "%", total, total * rateService.표준정수공정.조경공사 / 100, "");
                // index now sits one past the landscaping number, which is the bound the civil
                // total loop below needs.
                index++;

                // These rows are created first and added afterwards, so the totalling loop above
                // never sees them while the percentages are computed.
                printItems.Add(pump_inWater);
                // The three rows follow the structure sections in the order piping, ancillary
                // works, landscaping.
                printItems.Add(pump_Exterior);
                printItems.Add(조경공사);


                //토목계
                var all = printItems.Where(n => n.Num == "1.").FirstOrDefault();
                // The civil header is always present here, because it was added at the top of this
                // block.
                if (all != null)
                {
                    // The sum covers structures, grading and the three percentage rows, since all
                    // of them use "1.n" numbers.
                    double sumAll = 0;
                    // The civil total is rebuilt from every "1.n" row, which now includes the
                    // three percentage items. Starting at 0 is harmless because no "1.0" row
                    // exists.
                    for (int i = 0; i < index; i++)
                    {
                        var sel = printItems.Where(n => n.Num == $"1.{i}").FirstOrDefault();
                        if (sel != null)
                        {
                            sumAll += sel.Amount.Value;
                        }
                    }
                    // Writing to this row updates it inside printItems, because the row is an
                    // element of that list.
                    all.Amount = sumAll;
                }


                //건축
                var list = logicService.정수시설.표준_건축(시설용량.Value, 관리동, 창고경비실, 약품투입동, 염소투입동, 탈수기동, 주전기실,
               여과, 고도산화, 활성탄, 정수지역세송수펌프, 여과배출수, GAC배출수, 배슬러지);
                // The building section appears only if some row has a name other than empty or
                // "기타공". Its header amount still sums the whole list.
                if (list.Any(n => n.Name != "기타공" && !string.IsNullOrEmpty(n.Name)))
                {
                    // The header is added only inside this test. A list holding only "기타공" or
                    // unnamed rows therefore adds nothing to the grand total.
                    PrintItem first = new PrintItem(PrintColors.domin, "2.", $"건축공사", "", null, "", null, list.Sum(n => n.Amount), "");
                    printItems.Add(first);

                    // i numbers only the printed rows. The position in the list does not set the
                    // number.
                    int i = 1;
                    // The list is read at fixed positions 0 to 17, so the building logic must
                    // return at least 18 items. Rows with empty names are skipped and do not use
                    // up a number.
                    if (!string.IsNullOrEmpty(list[0].Name))
                        printItems.Add(new PrintItem(PrintColors.Green, $"2.{i++}", list[0], ""));
                    // Example: if list[0] is named, list[1] is unnamed and list[2] is named, they
                    // print as 2.1 and 2.2. A row named "기타공" is printed like any other.
                    if (!string.IsNullOrEmpty(list[1].Name))
                        printItems.Add(new PrintItem(PrintColors.Green, $"2.{i++}", list[1], ""));
                    if (!string.IsNullOrEmpty(list[2].Name))
                        printItems.Add(new PrintItem(PrintColors.Green, $"2.{i++}", list[2], ""));
                    if (!string.IsNullOrEmpty(list[3].Name))
                        printItems.Add(new PrintItem(PrintColors.Green, $"2.{i++}", list[3], ""));
                    if (!string.IsNullOrEmpty(list[4].Name))
                        printItems.Add(new PrintItem(PrintColors.Green, $"2.{i++}", list[4], ""));
                    if (!string.IsNullOrEmpty(list[5].Name))
                        printItems.Add(new PrintItem(PrintColors.Green, $"2.{i++}", list[5], ""));
                    if (!string.IsNullOrEmpty(list[6].Name))
                        printItems.Add(new PrintItem(PrintColors.Green, $"2.{i++}", list[6], ""));
                    if (!string.IsNullOrEmpty(list[7].Name))
                        printItems.Add(new PrintItem(PrintColors.Green, $"2.{i++}", list[7], ""));
                    if (!string.IsNullOrEmpty(list[8].Name))
                        printItems.Add(new PrintItem(PrintColors.Green, $"2.{i++}", list[8], ""));
                    if (!string.IsNullOrEmpty(list[9].Name))
                        printItems.Add(new PrintItem(PrintColors.Green, $"2.{i++}", list[9], ""));
                    if (!string.IsNullOrEmpty(list[10].Name))
                        printItems.Add(new PrintItem(PrintColors.Green, $"2.{i++}", list[10], ""));
                    if (!string.IsNullOrEmpty(list[11].Name))
                        printItems.Add(new PrintItem(PrintColors.Green, $"2.{i++}", list[11], ""));
                    if (!string.IsNullOrEmpty(list[12].Name))
                        printItems.Add(new PrintItem(PrintColors.Green, $"2.{i++}", list[12], ""));
                    if (!string.IsNullOrEmpty(list[13].Name))
                        printItems.Add(new PrintItem(PrintColors.Green, $"2.{i++}", list[13], ""));
                    if (!string.IsNullOrEmpty(list[14].Name))
                        printItems.Add(new PrintItem(PrintColors.Green, $"2.{i++}", list[14], ""));
                    if (!string.IsNullOrEmpty(list[15].Name))
                        printItems.Add(new PrintItem(PrintColors.Green, $"2.{i++}", list[15], ""));
                    if (!string.IsNullOrEmpty(list[16].Name))
                        printItems.Add(new PrintItem(PrintColors.Green, $"2.{i++}", list[16], ""));
                    // Position 17 is the last one read, so the building list must hold at least 18
                    // items.
                    if (!string.IsNullOrEmpty(list[17].Name))
                        printItems.Add(new PrintItem(PrintColors.Green, $"2.{i++}", list[17], ""));
                }







                //기계
                var list_2 = logicService.정수시설.표준_기계(시설용량.Value, 약품주입, 소독설비, 탈수설비, 송수펌프양정, 착수, 혼화, 응집침전, 여과,
                정수지역세송수펌프, 여과배출수, GAC배출수, 배슬러지, 농축, 고도산화, 활성탄);
                // The mechanical list is read at fixed positions 0 to 16, so it must hold at least
                // 17 items. Empty-named rows are skipped without using up a number.
                if (list_2.Any(n => !string.IsNullOrEmpty(n.Name)))
                {
                    // Unlike the building test, a list whose only named rows are "기타공" still
                    // produces the mechanical section.
                    PrintItem first_2 = new PrintItem(PrintColors.domin, "3.", $"기계공사", "", null, "", null, list_2.Sum(n => n.Amount), "");
                    printItems.Add(first_2);

                    // The mechanical sub-rows are numbered from 3.1 in the same way, by printed
                    // row rather than by position.
                    int i = 1;
                    // Each of the 17 positions is tested separately, so an empty-named row is
                    // skipped without using up a number.
                    if (!string.IsNullOrEmpty(list_2[0].Name))
                        printItems.Add(new PrintItem(PrintColors.Green, $"3.{i++}", list_2[0], ""));
                    if (!string.IsNullOrEmpty(list_2[1].Name))
                        printItems.Add(new PrintItem(PrintColors.Green, $"3.{i++}", list_2[1], ""));
                    if (!string.IsNullOrEmpty(list_2[2].Name))
                        printItems.Add(new PrintItem(PrintColors.Green, $"3.{i++}", list_2[2], ""));
                    if (!string.IsNullOrEmpty(list_2[3].Name))
                        printItems.Add(new PrintItem(PrintColors.Green, $"3.{i++}", list_2[3], ""));
                    if (!string.IsNullOrEmpty(list_2[4].Name))
                        printItems.Add(new PrintItem(PrintColors.Green, $"3.{i++}", list_2[4], ""));
                    if (!string.IsNullOrEmpty(list_2[5].Name))
                        printItems.Add(new PrintItem(PrintColors.Green, $"3.{i++}", list_2[5], ""));
                    if (!string.IsNullOrEmpty(list_2[6].Name))
                        printItems.Add(new PrintItem(PrintColors.Green, $"3.{i++}", list_2[6], ""));
                    if (!string.IsNullOrEmpty(list_2[7].Name))
                        printItems.Add(new PrintItem(PrintColors.Green, $"3.{i++}", list_2[7], ""));
                    if (!string.IsNullOrEmpty(list_2[8].Name))
                        printItems.Add(new PrintItem(PrintColors.Green, $"3.{i++}", list_2[8], ""));
                    if (!string.IsNullOrEmpty(list_2[9].Name))
                        printItems.Add(new PrintItem(PrintColors.Green, $"3.{i++}", list_2[9], ""));
                    if (!string.IsNullOrEmpty(list_2[10].Name))
                        printItems.Add(new PrintItem(PrintColors.Green, $"3.{i++}", list_2[10], ""));
                    if (!string.IsNullOrEmpty(list_2[11].Name))
                        printItems.Add(new PrintItem(PrintColors.Green, $"3.{i++}", list_2[11], ""));
                    if (!string.IsNullOrEmpty(list_2[12].Name))
                        printItems.Add(new PrintItem(PrintColors.Green, $"3.{i++}", list_2[12], ""));
                    if (!string.IsNullOrEmpty(list_2[13].Name))
                        printItems.Add(new PrintItem(PrintColors.Green, $"3.{i++}", list_2[13], ""));
                    if (!string.IsNullOrEmpty(list_2[14].Name))
                        printItems.Add(new PrintItem(PrintColors.Green, $"3.{i++}", list_2[14], ""));
                    if (!string.IsNullOrEmpty(list_2[15].Name))
                        printItems.Add(new PrintItem(PrintColors.Green, $"3.{i++}", list_2[15], ""));
                    // Position 16 is the last one read from the mechanical list.
                    if (!string.IsNullOrEmpty(list_2[16].Name))
                        printItems.Add(new PrintItem(PrintColors.Green, $"3.{i++}", list_2[16], ""));

                }




                //전기
                var list_3 = logicService.정수시설.표준_전기(시설용량.Value,
               변전소설비, 동력제어설비, 건축전기설비, 정수지역세송수펌프, 송수펌프양정, 인버터개수 == null ? 0 : 인버터개수.Value, 배관길이 == null ? 0 : 배관길이.Value, 한전직영비 == null ? 0 : 한전직영비.Value);

                // When direct costs are excluded, the header sums only the first three electrical
                // rows, and the fourth row is not printed. When they are included, the header sums
                // the whole list.
                if (직영비)
                {
                    // The electrical list was priced with null inverter count, pipe length and
                    // 한전직영비 passed as 0. The section header is added in either branch.
                    PrintItem first_3 = new PrintItem(PrintColors.domin, "4.", $"전기공사", "", null, "", null, list_3.Sum(n => n.Amount), "");
                    printItems.Add(first_3);
                }
                else
                {
                    // Example: with rows of 100, 200, 300 and 400, this header shows 600 when 직영비
                    // is off and 1000 when it is on.
                    PrintItem first_3 = new PrintItem(PrintColors.domin, "4.", $"전기공사", "", null, "", null, list_3.Take(3).Sum(n => n.Amount), "");
                    printItems.Add(first_3);
                }

                // The electrical list must hold at least four items when 직영비 is on, and at least
                // three otherwise.
                int i_3 = 1;
                // The electrical section header is always added, even when every row name is
                // empty.
                if (!string.IsNullOrEmpty(list_3[0].Name))
                    printItems.Add(new PrintItem(PrintColors.Green, $"4.{i_3++}", list_3[0], ""));
                // Empty-named rows are skipped here too, so the fourth row can print as 4.3 if an
                // earlier one is unnamed.
                if (!string.IsNullOrEmpty(list_3[1].Name))
                    printItems.Add(new PrintItem(PrintColors.Green, $"4.{i_3++}", list_3[1], ""));
                if (!string.IsNullOrEmpty(list_3[2].Name))
                    printItems.Add(new PrintItem(PrintColors.Green, $"4.{i_3++}", list_3[2], ""));
                // The fourth row is read only when 직영비 is on. With it off, position 3 is never
                // touched.
                if (직영비)
                    if (!string.IsNullOrEmpty(list_3[3].Name))
                        printItems.Add(new PrintItem(PrintColors.Green, $"4.{i_3++}", list_3[3], ""));


                //계측제어
                if (계측제어설비)
                {
                    // The instrumentation section appears only when the option is on. Only its
                    // first row is printed, while the header sums the whole list.
                    var list_4 = logicService.정수시설.표준_계측제어(시설용량.Value);
                    // The header sums the whole instrumentation list, while only its first row is
                    // printed below.
                    PrintItem first_4 = new PrintItem(PrintColors.domin, "5.", $"계측제어공사", "", null, "", null, list_4.Sum(n => n.Amount), "");
                    printItems.Add(first_4);
                    // The instrumentation list must hold at least one item, since position 0 is
                    // read directly.
                    if (!string.IsNullOrEmpty(list_4[0].Name))
                        printItems.Add(new PrintItem(PrintColors.Green, $"5.1", list_4[0], ""));
                }





                // The grand total is the sum of the five section headers only, so sub-rows are
                // never counted twice.
                printItems.First().Amount = printItems.Where(n => n.Num == "1." || n.Num == "2." || n.Num == "3." || n.Num == "4." || n.Num == "5.").Sum(n => n.Amount);

                // Below 3000 ㎥/일, only rows at level 1 or lower are kept, so the sheet shows
                // summary lines without detail.
                if (시설용량 < 3000)
                {
                    // The totals were computed before this removal, so dropping the detail rows
                    // leaves every section amount unchanged.
                    printItems.RemoveAll(n => n.Level > 1);
                }





            }

            // The event fires after every call, including one that left the lists empty because
            // capacity was missing.
            OnReCalculated?.Invoke(this, EventArgs.Empty);
        }


        /// <summary>
        /// Prints one structure section from its earthwork list and its structure list, and returns
        /// the index unchanged so the caller can advance it. The structure list must follow the
        /// fixed positional layout (4, 1, 2, 1, 3 and 2 rows, then 2 pile rows, read when 말뚝기초,
        /// the flag the list was priced with, is set) and must contain the "구체배관공" and "기타공"
        /// rows.
        /// </summary>
        private int 기본토공(string title, int index, List<OrderItem> list1, List<OrderItem> list2, bool 말뚝기초)
        {
            // Unlike the inline filter blocks, this helper writes its sub-numbers as literals, so
            // the pile group is always ".2.7".
            printItems.Add(new PrintItem(PrintColors.domin2, $"1.{index}", title, null, null, null, null, list1.Sum(n => n.Amount) + list2.Sum(n => n.Amount), null));
            // The earthwork quantity leaves out one item code, while the amount sums every
            // earthwork row.
            printItems.Add(new PrintItem(PrintColors.domin3, $"1.{index}.1", "토공", null, list1.Where(n => n.Item.Code != "X100A060300-4N").Sum(c => c.RealQty), "㎥", null, list1.Sum(n => n.Amount), null));
            // Every earthwork row is printed as a detail row under ".1".
            foreach (var item in list1)
            {
                printItems.Add(new PrintItem(PrintColors.White, item, ""));
            }
            // The structure subtotal leaves out the two named rows, which are printed separately
            // as ".3" and ".4".
            printItems.Add(new PrintItem(PrintColors.domin3, $"1.{index}.2", "구조물공", null, null, null, null, list2.Where(n => n.Name != "구체배관공" && n.Name != "기타공").Sum(n => n.Amount), null));
            var selectindex = 0;
            // The positional reads start at 0 and advance by 4, 1, 2, 1, 3 and 2, reaching 13
            // before the optional pile rows.
            var select = list2.Take(4);
            selectindex += 4;
            // Each group row derives its unit price as summed amount divided by summed quantity,
            // the same way the inline filter blocks do.
            printItems.Add(new PrintItem(PrintColors.White, $"1.{index}.2.1", "콘크리트", "", select.Sum(n => n.RealQty), "㎥", select.Sum(n => n.Amount) / select.Sum(n => n.RealQty), select.Sum(n => n.Amount), ""));

            foreach (var item in select)
            {
                printItems.Add(new PrintItem(PrintColors.White, item, ""));
            }

            // Formwork is read from position 4.
            select = list2.Skip(selectindex).Take(1);
            selectindex += 1;
            // Formwork is summed in "㎥", the unit this sheet uses for it.
            printItems.Add(new PrintItem(PrintColors.White, $"1.{index}.2.2", "거푸집", "", select.Sum(n => n.RealQty), "㎥", select.Sum(n => n.Amount) / select.Sum(n => n.RealQty), select.Sum(n => n.Amount), ""));

            foreach (var item in select)
            {
                printItems.Add(new PrintItem(PrintColors.White, item, ""));
            }


            select = list2.Skip(selectindex).Take(2);
            selectindex += 2;
            printItems.Add(new PrintItem(PrintColors.White, $"1.{index}.2.3", "비계", "", select.Sum(n => n.RealQty), "㎥", select.Sum(n => n.Amount) / select.Sum(n => n.RealQty), select.Sum(n => n.Amount), ""));

            foreach (var item in select)
            {
                printItems.Add(new PrintItem(PrintColors.White, item, ""));
            }

            select = list2.Skip(selectindex).Take(1);
            selectindex += 1;
            // Shoring is read from position 7 and summed in "공㎥".
            printItems.Add(new PrintItem(PrintColors.White, $"1.{index}.2.4", "동바리", "", select.Sum(n => n.RealQty), "공㎥", select.Sum(n => n.Amount) / select.Sum(n => n.RealQty), select.Sum(n => n.Amount), ""));

            foreach (var item in select)
            {
                printItems.Add(new PrintItem(PrintColors.White, item, ""));
            }

            select = list2.Skip(selectindex).Take(3);
            selectindex += 3;
            printItems.Add(new PrintItem(PrintColors.White, $"1.{index}.2.5", "방수방식", "", select.Sum(n => n.RealQty), "㎥", select.Sum(n => n.Amount) / select.Sum(n => n.RealQty), select.Sum(n => n.Amount), ""));

            foreach (var item in select)
            {
                printItems.Add(new PrintItem(PrintColors.White, item, ""));
            }

            select = list2.Skip(selectindex).Take(2);
            selectindex += 2;
            // Rebar comes from positions 11 and 12 and is priced per ton.
            printItems.Add(new PrintItem(PrintColors.White, $"1.{index}.2.6", "철근", "", select.Sum(n => n.RealQty), "ton", select.Sum(n => n.Amount) / select.Sum(n => n.RealQty), select.Sum(n => n.Amount), ""));

            foreach (var item in select)
            {
                printItems.Add(new PrintItem(PrintColors.White, item, ""));
            }

            // The flag must match the one the structure list was priced with. Otherwise positions
            // 13 and 14 are misread or skipped.
            if (말뚝기초)
            {
                // Rows past 14 are not printed by this helper.
                select = list2.Skip(selectindex).Take(2);
                selectindex += 2;
                // Piles are counted in "본", and their unit price is per pile.
                printItems.Add(new PrintItem(PrintColors.White, $"1.{index}.2.7", "말뚝기초", "", select.Sum(n => n.RealQty), "본", select.Sum(n => n.Amount) / select.Sum(n => n.RealQty), select.Sum(n => n.Amount), ""));

                foreach (var item in select)
                {
                    printItems.Add(new PrintItem(PrintColors.White, item, ""));
                }
            }



            // First() throws when no row carries the name, so every list handed to this helper
            // must contain both named rows.
            select = list2.Where(n => n.Name == "구체배관공").Take(1);
            printItems.Add(new PrintItem(PrintColors.Orange, $"1.{index}.3", select.First(), ""));
            select = list2.Where(n => n.Name == "기타공").Take(1);
            // Only the first "기타공" row is printed, even if the list holds more than one.
            printItems.Add(new PrintItem(PrintColors.Orange, $"1.{index}.4", select.First(), ""));
            // The caller, not this helper, advances the numbering after each section.
            return index;
        }


        /// <summary>
        /// Raises the event only. Removing the order from any collection is left to the event's
        /// handlers.
        /// </summary>
        public void Delete()
        {
            OnDeleted?.Invoke(this, EventArgs.Empty);
        }


        /// <summary>
        /// Builds a multi-line text of the inputs. A positive number is appended to the title, so
        /// several orders can be told apart. A cleared capacity prints as empty.
        /// </summary>
        public string SummaryText(int number = 0)
        {
            // Example: title "A" with number 2 gives "※ A2: ". A number of 0 or below adds
            // nothing. Null numeric inputs print as empty text inside their labels.
            string things = number > 0 ? number.ToString() : string.Empty;

            // A unit whose option is "없음" is left out. Any other value, including null, is printed
            // with its temporary-works setting and an o/x pile marker.
            return "※ " + Title + things + ": " + $"\r\n    «토목» Q={시설용량:N0}㎥/일, 토사({토사}%)풍화암({풍화암}%)연암({연암}%),"
                    + " " + 방수종류 + ", " + (부지정지토공 == "있음" ? "부지정지토공" : string.Empty) + ","
                    + (착수 != "없음" ? 착수 + "(가시설[" + 착수_가시설 + "],말뚝기초[" + (착수_말뚝기초 ? "o" : "x") + "]), " : "")
                    + (혼화 != "없음" ? 혼화 + "(가시설[" + 혼화_가시설 + "],말뚝기초[" + (혼화_말뚝기초 ? "o" : "x") + "]), " : "")
                    + (응집침전 != "없음" ? 응집침전 + "(가시설[" + 응집침전_가시설 + "],말뚝기초[" + (응집침전_말뚝기초 ? "o" : "x") + "]), " : "")
                    + (여과 != "없음" ? 여과 + "(가시설[" + 여과_가시설 + "],말뚝기초[" + (여과_말뚝기초 ? "o" : "x") + "]), " : "")
                    + (고도산화 != "없음" ? 고도산화 + "(가시설[" + 고도산화_가시설 + "],말뚝기초[" + (고도산화_말뚝기초 ? "o" : "x") + "]), " : "")
                    + (활성탄 != "없음" ? 활성탄 + "(가시설[" + 활성탄_가시설 + "],말뚝기초[" + (활성탄_말뚝기초 ? "o" : "x") + "]), " : "")
                    + (정수지역세송수펌프 != "없음" ? 정수지역세송수펌프 + "(가시설[" + 정수지역세송수펌프_가시설 + "],말뚝기초[" + (정수지역세송수펌프_말뚝기초 ? "o" : "x") + "]), " : "")
                    + (여과배출수 != "없음" ? 여과배출수 + "(가시설[" + 여과배출수_가시설 + "],말뚝기초[" + (여과배출수_말뚝기초 ? "o" : "x") + "]), " : "")
                    + (GAC배출수 != "없음" ? GAC배출수 + "(가시설[" + GAC배출수_가시설 + "],말뚝기초[" + (GAC배출수_말뚝기초 ? "o" : "x") + "]), " : "")
                    + (배슬러지 != "없음" ? 배슬러지 + "(가시설[" + 배슬러지_가시설 + "],말뚝기초[" + (배슬러지_말뚝기초 ? "o" : "x") + "]), " : "")
                    + (슬러지펌프 != "없음" ? 슬러지펌프 + "(가시설[" + 슬러지펌프_가시설 + "],말뚝기초[" + (슬러지펌프_말뚝기초 ? "o" : "x") + "]), " : "")
                    + (농축 != "없음" ? 농축 + "(가시설[" + 농축_가시설 + "],말뚝기초[" + (농축_말뚝기초 ? "o" : "x") + "]), " : "")

                    + "\r\n    «건축» " + (관리동 ? "관리동," : "") + (창고경비실 ? "창고/경비실," : "") + (약품투입동 ? "약품투입동," : "")
                              + (염소투입동 ? "염소투입동," : "") + (탈수기동 ? "탈수기동," : "") + (주전기실 ? "주전기실," : "")

                    + "\r\n    «기계» " + (약품주입 ? "약품주입," : "")
                    + $"소독설비({소독설비}), {(탈수설비 ? "탈수설비," : "")} 송수펌프양정({송수펌프양정:N0}m), "
                    + "\r\n    «전기» " + (변전소설비 ? "변전소설비," : "") + (동력제어설비 ? "동력제어설비," : "") + (건축전기설비 ? "건축전기설비," : "")
                    + $" 인버터({인버터개수:N0}개), 전기방식배관길이({배관길이:N0}m), 한전직영비({한전직영비:N0}m)"

                    + "\r\n    «계측제어» " + (계측제어설비 ? "계측제어설비(있음)," : "계측제어설비(없음),")

                    + "\r\n    «할증» " + 할증
                    ;
        }


        #endregion


    }
}
