/*
 * Holds a visibility flag for each section of the main screen, plus the data services the
 * container hands to the constructor. LoadDb is the only method that touches the services, calling
 * Load on the rate, quantity, default and note stores in that order.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.CommandWpf;
using ObbeLia.Model;
using ObbeLia.Service;

namespace ObbeLia.ViewModel
{
    public class MainViewModel : ViewModelBase
    {
        /// <summary>
        /// Supplied by SimpleIoc when it builds this view model from its registrations, and kept
        /// for the life of the instance.
        /// </summary>
        private readonly IDbService _dbService;
        private readonly IRateDbService _rateDb;
        private readonly IQtyDbService _qtyDb;
        private readonly IDefaultDbService _defaultDb;
        private readonly NoteDb _noteDb;

        #region Private Fields
        /// <summary>
        /// Each flag backs one Show property and starts true, so every section is visible until a
        /// binding sets its flag false.
        /// </summary>
        private bool showWaterIntake = true;
        private bool showWaterPurifier = true;
        private bool showPressure = true;
        private bool showDrainage = true;
        private bool showPipeline = true;
        private bool showEtc = true;
        private bool showOperator = true;
        #endregion Private Fields

        #region Contructor
        /// <summary>
        /// Only stores the services; no data is loaded until LoadDb is called.
        /// </summary>
        public MainViewModel(IDbService dbService, IRateDbService rateDb, IQtyDbService qtyDb, IDefaultDbService defaultDb, NoteDb noteDb)
            
        {
            _dbService = dbService;
            _rateDb = rateDb;
            _qtyDb = qtyDb;
            _defaultDb = defaultDb;
            _noteDb=noteDb;
        }
        #endregion Contructor

        #region Public Property
        /// <summary>
        /// 취수시설 화면
        /// </summary>
        public bool ShowWaterIntake { get => showWaterIntake; set { if (showWaterIntake == value) { return; } Set(ref showWaterIntake, value); RaisePropertyChanged(nameof(ShowWaterIntake)); } }
        /// <summary>
        /// 정수시설 화면
        /// </summary>
        public bool ShowWaterPurifier { get => showWaterPurifier; set { if (showWaterPurifier == value) { return; } Set(ref showWaterPurifier, value); RaisePropertyChanged(nameof(ShowWaterPurifier)); } }
        /// <summary>
        /// 가압시설 화면
        /// </summary>
        public bool ShowPressure { get => showPressure; set { if (showPressure == value) { return; } Set(ref showPressure, value); RaisePropertyChanged(nameof(ShowPressure)); } }
        /// <summary>
        /// 배수지 화면
        /// </summary>
        public bool ShowDrainage { get => showDrainage; set { if (showDrainage == value) { return; } Set(ref showDrainage, value); RaisePropertyChanged(nameof(ShowDrainage)); } }
        /// <summary>
        /// 기타공사설 화면
        /// </summary>
        public bool ShowEtc { get => showEtc; set { if (showEtc == value) { return; } Set(ref showEtc, value); RaisePropertyChanged(nameof(ShowEtc)); } }
        /// <summary>
        /// 관로 화면
        /// </summary>
        public bool ShowPipeline { get => showPipeline; set { if (showPipeline == value) { return; } Set(ref showPipeline, value); RaisePropertyChanged(nameof(ShowPipeline)); } }
        /// <summary>
        /// 조작설비 화면
        /// </summary>
        public bool ShowOperator { get => showOperator; set { if (showOperator == value) { return; } Set(ref showOperator, value); RaisePropertyChanged(nameof(ShowOperator)); } }

        #endregion Public Property

        /// <summary>
        /// Calls Load on each store in turn; an exception from one stops the stores after it from
        /// loading.
        /// </summary>
        public void LoadDb()
        {
            _rateDb.Load();
            _qtyDb.Load();
            _defaultDb.Load();
            _noteDb.Load();
        }


    }
}
