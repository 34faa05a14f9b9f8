/*
 * Bindable input record for one 관갱생 entry, seeded from defaultService.관세척및관갱생_기본값 rather than the
 * 신설관로 defaults most sibling order types use; Delete and Calc carry no logic and only raise
 * OnDeleted and OnCalc for the owner to handle.
 */
using CommonServiceLocator;
using ObbeLia.Service;
using PropertyChanged;
using System;
using System.ComponentModel;

namespace ObbeLia.Model
{
    /// <summary>
    /// Fody PropertyChanged weaves change notification into the auto-properties, so edits to them
    /// reach bindings.
    /// </summary>
    [AddINotifyPropertyChangedInterface]
    public class Order관갱생 : INotifyPropertyChanged
    {
        public event EventHandler OnDeleted;
        public event EventHandler OnCalc;

        public event PropertyChangedEventHandler PropertyChanged;

        private readonly IRateDbService rateService;
        private readonly IDefaultDbService defaultService;

        public Order관갱생()
        {
            //공통
            rateService = ServiceLocator.Current.GetInstance<IRateDbService>();
            // ServiceLocator.Current must already be configured when this runs.
            defaultService = ServiceLocator.Current.GetInstance<IDefaultDbService>();
            관갱생_구분 = defaultService.관세척및관갱생_기본값.관갱생_구분;
            관갱생_관경 = defaultService.관세척및관갱생_기본값.관갱생_관경;
            관갱생_수량 = defaultService.관세척및관갱생_기본값.관갱생_수량;
            할증 = defaultService.관세척및관갱생_기본값.관갱생_할증;
        }

        public string 할증 { get; set; }
        public string 관갱생_구분 { get; set; }
        public string 관갱생_관경 { get; set; }
        public double? 관갱생_수량 { get; set; }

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
