using System.Windows;
using CommonServiceLocator;
using ObbeLia.Helper;
using ObbeLia.Service;
using ObbeLia.ViewModel;

// Themes/Generic.xaml holds the ImageButton style that its DefaultStyleKey asks for.
[assembly: ThemeInfo(ResourceDictionaryLocation.None, ResourceDictionaryLocation.SourceAssembly)]

namespace ObbeLia
{
    /// <summary>
    /// Loads the reference data, then opens the main window: orders copy their defaults when they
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
            new MainWindow().Show();
        }
    }
}
