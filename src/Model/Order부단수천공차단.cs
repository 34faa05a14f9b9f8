/*
 * Bindable input record for one 부단수천공차단 entry, covering 공종, the main 관경, the 가배관 diameter and
 * length, and a site count; all six inputs start from defaultService.신설관로_기본값, and Delete and Calc
 * only forward to OnDeleted and OnCalc.
 */
using CommonServiceLocator;
using ObbeLia.Service;
using PropertyChanged;
using System;
using System.ComponentModel;

namespace ObbeLia.Model
{
    [AddINotifyPropertyChangedInterface]
    public class Order부단수천공차단 : INotifyPropertyChanged
    {
        public event EventHandler OnDeleted;
        public event EventHandler OnCalc;

        public event PropertyChangedEventHandler PropertyChanged;

        private readonly IRateDbService rateService;
        private readonly IDefaultDbService defaultService;

        public Order부단수천공차단()
        {
            //공통
            rateService = ServiceLocator.Current.GetInstance<IRateDbService>();
            defaultService = ServiceLocator.Current.GetInstance<IDefaultDbService>();
            공종 = defaultService.신설관로_기본값.부단수천공차단_공종;
            관경 = defaultService.신설관로_기본값.부단수천공차단_관경;
            개소수 = defaultService.신설관로_기본값.부단수천공차단_개소수;
            가배관_관경 = defaultService.신설관로_기본값.부단수천공차단_가배관_관경;
            가배관_연장 = defaultService.신설관로_기본값.부단수천공차단_가배관_연장;
            할증 = defaultService.신설관로_기본값.부단수천공차단_할증;
        }

        public string 공종 { get; set; }
        public string 관경 { get; set; }
        public string 가배관_관경 { get; set; }
        public double? 가배관_연장 { get; set; }
        public string 할증 { get; set; }
        public string Title { get; set; }
        /// <summary>
        /// 개소수 and 가배관_연장 are nullable, so a blank entry stays null instead of becoming zero.
        /// </summary>
        public double? 개소수 { get; set; }

        public void Delete()
        {
            OnDeleted?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Does nothing when no handler is attached, since the null-conditional call skips an empty
        /// event.
        /// </summary>
        public void Calc()
        {
            OnCalc?.Invoke(this, EventArgs.Empty);
        }
    }
}
