/*
 * Bindable input record for one 전기방식 entry holding only a nullable length, seeded from
 * defaultService.신설관로_기본값.전기방식_연장; unlike most sibling order types it has no 할증 value, and Delete
 * and Calc just raise events.
 */
using CommonServiceLocator;
using ObbeLia.Service;
using PropertyChanged;
using System;
using System.ComponentModel;

namespace ObbeLia.Model
{
    [AddINotifyPropertyChangedInterface]
    public class Order전기방식 : INotifyPropertyChanged
    {
        public event EventHandler OnDeleted;
        public event EventHandler OnCalc;

        public event PropertyChangedEventHandler PropertyChanged;

        private readonly IRateDbService rateService;
        private readonly IDefaultDbService defaultService;

        public Order전기방식()
        {
            //공통
            rateService = ServiceLocator.Current.GetInstance<IRateDbService>();
            // Resolving from ServiceLocator.Current requires the locator to be set up before
            // construction.
            defaultService = ServiceLocator.Current.GetInstance<IDefaultDbService>();
            관연장 = defaultService.신설관로_기본값.전기방식_연장;
        }

        public double? 관연장 { get; set; }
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
