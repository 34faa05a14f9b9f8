using CommonServiceLocator;
using GalaSoft.MvvmLight.Ioc;
using ObbeLia.Model;
using ObbeLia.Service;

namespace ObbeLia.ViewModel
{
    /// <summary>
    /// This class contains static references to all the view models in the
    /// application and provides an entry point for the bindings.
    /// <para>
    /// See http://www.galasoft.ch/mvvm
    /// </para>
    /// </summary>
    public class ViewModelLocator
    {
        /// <summary>
        /// Initializes a new instance of the ViewModelLocator class.
        /// </summary>
        public ViewModelLocator()
        {
            // The ServiceLocator.Current lookups below resolve through SimpleIoc.Default.
            ServiceLocator.SetLocatorProvider(() => SimpleIoc.Default);

            // Factory registrations give one shared instance each, so every view model gets the
            // same data services.
            SimpleIoc.Default.Register<IDbService>(() => new DbService());
            SimpleIoc.Default.Register<IRateDbService>(() => new RateDbService());
            SimpleIoc.Default.Register<IQtyDbService>(() => new QtyDbService());
            SimpleIoc.Default.Register<IDefaultDbService>(() => new DefaultDbService());
            SimpleIoc.Default.Register<NoteDb>(() => new NoteDb());
            SimpleIoc.Default.Register<ILogicService, LogicService>();
            // SimpleIoc fills constructor parameters from the services registered above and hands
            // out one shared instance per view model.
            SimpleIoc.Default.Register<MainViewModel>();
            SimpleIoc.Default.Register<DrainageViewModel>();
            SimpleIoc.Default.Register<EtcViewModel>();
            SimpleIoc.Default.Register<PipelineViewModel>();
            SimpleIoc.Default.Register<PressureViewModel>();
            SimpleIoc.Default.Register<WaterIntakeViewModel>();
            SimpleIoc.Default.Register<WaterPurifierViewModel>();
            SimpleIoc.Default.Register<OperatorViewModel>();
        }

        /// <summary>
        /// Gets the Main property.
        /// </summary>
        public MainViewModel Main => ServiceLocator.Current.GetInstance<MainViewModel>();
        /// <summary>
        /// Each read returns the same shared instance, so views bound to the same property share
        /// its orders and print lines.
        /// </summary>
        public DrainageViewModel Drainage => ServiceLocator.Current.GetInstance<DrainageViewModel>();
        public EtcViewModel Etc => ServiceLocator.Current.GetInstance<EtcViewModel>();
        public PipelineViewModel Pipeline => ServiceLocator.Current.GetInstance<PipelineViewModel>();
        public PressureViewModel Pressure => ServiceLocator.Current.GetInstance<PressureViewModel>();
        public WaterIntakeViewModel Intake => ServiceLocator.Current.GetInstance<WaterIntakeViewModel>();
        public WaterPurifierViewModel Purifier => ServiceLocator.Current.GetInstance<WaterPurifierViewModel>();
        public OperatorViewModel Operator => ServiceLocator.Current.GetInstance<OperatorViewModel>();
        public NoteDb NoteDb => ServiceLocator.Current.GetInstance<NoteDb>();

        /// <summary>
        /// Cleans up all the resources.
        /// </summary>
        public static void Cleanup()
        {
        }
    }
}
