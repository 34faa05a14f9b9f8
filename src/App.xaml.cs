using System.Windows;
using CommonServiceLocator;
using ObbeLia.Helper;
using ObbeLia.Service;
using ObbeLia.ViewModel;

namespace ObbeLia
{
    /// <summary>
    /// Loads the reference data before the main window opens: orders copy their defaults when they
    /// are created.
    /// </summary>
    public partial class App : Application
    {
        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);
            DirectoryHelper.CheckRequired();
            ServiceLocator.Current.GetInstance<IDbService>().Load();
            ((ViewModelLocator)Resources["Locator"]).Main.LoadDb();
        }
    }
}
