/*
 * Bindable input record for one 추진공사 entry whose two setters derive dependent fields: choosing
 * 관경_본관 picks a matching 관경_추진외관, and setting 연장 picks the 추진범위 band. The constructor seeds every
 * input from defaultService.신설관로_기본값, and the order of those assignments decides which value
 * survives. Delete and Calc only raise OnDeleted and OnCalc.
 */
using CommonServiceLocator;
using ObbeLia.Service;
using PropertyChanged;
using System;
using System.ComponentModel;

namespace ObbeLia.Model
{
    [AddINotifyPropertyChangedInterface]
    public class Order추진공사 : INotifyPropertyChanged
    {
        public event EventHandler OnDeleted;
        public event EventHandler OnCalc;

        public event PropertyChangedEventHandler PropertyChanged;

        private readonly IRateDbService rateService;
        private readonly IDefaultDbService defaultService;

        /// <summary>
        /// Backing fields let the 관경_본관 and 연장 setters run their derivation logic on each
        /// assignment.
        /// </summary>
        private string _관경_본관;
        private double? _연장;

        public Order추진공사()
        {
            //공통
            rateService = ServiceLocator.Current.GetInstance<IRateDbService>();
            defaultService = ServiceLocator.Current.GetInstance<IDefaultDbService>();
            공종 = defaultService.신설관로_기본값.추진공사_공종;
            // Setting 관경_본관 here already derives 관경_추진외관, but the next line overwrites it with the
            // stored default, so the default wins.
            관경_본관 = defaultService.신설관로_기본값.추진공사_관경_본관;
            관경_추진외관 = defaultService.신설관로_기본값.추진공사_관경_추진외관;
            추진범위 = defaultService.신설관로_기본값.추진공사_추진범위;
            // The 연장 setter overwrites the 추진범위 assigned just above, so apart from a NaN length
            // the stored 추진범위 default is replaced by the band derived from the default length.
            연장 = defaultService.신설관로_기본값.추진공사_연장;
            지반조건 = defaultService.신설관로_기본값.추진공사_지반조건;
            추진기지_가시설 = defaultService.신설관로_기본값.추진공사_추진기지_가시설;
            도달기지_가시설 = defaultService.신설관로_기본값.추진공사_도달기지_가시설;
            할증 = defaultService.신설관로_기본값.추진공사_할증;
        }

        //property
        public string 공종 { get; set; }
        public string 관경_본관
        {
            get { return _관경_본관; }
            set
            {
                _관경_본관 = value;
                // Maps the main diameter to a casing diameter, e.g. Ø600 gives Ø900; Ø300 through
                // Ø500 share Ø800, and Ø1650/Ø1800 and Ø2200/Ø2400 each share one value. Any other
                // string, including null, leaves 관경_추진외관 unchanged.
                switch (_관경_본관)
                {
                    case "Ø300":
                    case "Ø350":
                    case "Ø400":
                    case "Ø450":
                    case "Ø500":
                        관경_추진외관 = "Ø800";
                        break;
                    case "Ø600":
                        관경_추진외관 = "Ø900";
                        break;
                    case "Ø700":
                        관경_추진외관 = "Ø1000";
                        break;
                    case "Ø800":
                        관경_추진외관 = "Ø1100";
                        break;
                    case "Ø900":
                        관경_추진외관 = "Ø1200";
                        break;
                    case "Ø1000":
                        관경_추진외관 = "Ø1350";
                        break;
                    case "Ø1100":
                        관경_추진외관 = "Ø1500";
                        break;
                    case "Ø1200":
                        관경_추진외관 = "Ø1650";
                        break;
                    case "Ø1350":
                        관경_추진외관 = "Ø1800";
                        break;
                    case "Ø1500":
                        관경_추진외관 = "Ø2000";
                        break;
                    case "Ø1650":
                        관경_추진외관 = "Ø2200";
                        break;
                    case "Ø1800":
                        관경_추진외관 = "Ø2200";
                        break;
                    case "Ø2000":
                        관경_추진외관 = "Ø2400";
                        break;
                    case "Ø2200":
                        관경_추진외관 = "Ø2600";
                        break;
                    case "Ø2400":
                        관경_추진외관 = "Ø2600";
                        break;
                }
            }
        }
        public string 관경_추진외관 { get; set; }
        public string 추진범위 { get; set; }
        public double? 연장
        {
            get { return _연장; }
            set
            {
                _연장 = value;

                // Null clears the band; otherwise 30 or less (negatives included) gives "0~30m",
                // e.g. 45 gives "30~70m", and anything above 70, even 150, gives "70~100m". A NaN
                // length matches no branch and keeps the previous band.
                if (!value.HasValue)
                {
                    추진범위 = string.Empty;
                }
                else if (value <= 30.0)
                {
                    추진범위 = "0~30m";
                }
                else if (value > 30.0 && value <= 70.0)
                {
                    추진범위 = "30~70m";
                }
                else if (value > 70.0)
                {
                    추진범위 = "70~100m";
                }
            }
        }
        public string 지반조건 { get; set; }
        public string 추진기지_가시설 { get; set; }
        public string 도달기지_가시설 { get; set; }
        public string 할증 { get; set; }
        public string Title { get; set; }

        public void Delete()
        {
            OnDeleted?.Invoke(this, EventArgs.Empty);
        }

        public void Calc()
        {
            OnCalc?.Invoke(this, EventArgs.Empty);
        }
    }
}
