/*
 * Bindable input record for one 교량관매달기 entry; the constructor copies the 관경, 관연장 and 할증 defaults
 * from defaultService.신설관로_기본값, after which the values are freely editable, and Delete and Calc
 * only raise their events, leaving the work to subscribers.
 */
using CommonServiceLocator;
using ObbeLia.Service;
using PropertyChanged;
using System;
using System.ComponentModel;

namespace ObbeLia.Model
{
    [AddINotifyPropertyChangedInterface]
    public class Order교량관매달기 : INotifyPropertyChanged
    {
        public event EventHandler OnDeleted;
        public event EventHandler OnCalc;

        public event PropertyChangedEventHandler PropertyChanged;

        private readonly IRateDbService rateService;
        private readonly IDefaultDbService defaultService;

        public Order교량관매달기()
        {
            //공통
            rateService = ServiceLocator.Current.GetInstance<IRateDbService>();
            defaultService = ServiceLocator.Current.GetInstance<IDefaultDbService>();
            관경 = defaultService.신설관로_기본값.교량관매달기_관경;
            관연장 = defaultService.신설관로_기본값.교량관매달기_연장;
            할증 = defaultService.신설관로_기본값.교량관매달기_할증;
        }

        public string 관경 { get; set; }
        public string 할증 { get; set; }
        public string Title { get; set; }
        public double? 관연장 { get; set; }

        /// <summary>
        /// Passing the order itself as sender lets one handler serve many orders and know which one
        /// to remove.
        /// </summary>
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
