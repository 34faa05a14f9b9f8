using CommonServiceLocator;
using ObbeLia.Helper;
using ObbeLia.Service;
using ObbeLia.ViewModel;
using Xunit;

namespace ObbeLia.Tests
{
    /// <summary>
    /// Starts the program once for the whole run, as App does: the locator, IDbService.Load, then
    /// Main.LoadDb.
    /// </summary>
    public class ProgramFixture
    {
        public ViewModelLocator Locator { get; }

        public ProgramFixture()
        {
            Locator = new ViewModelLocator();
            DirectoryHelper.CheckRequired();
            ServiceLocator.Current.GetInstance<IDbService>().Load();
            Locator.Main.LoadDb();
        }
    }

    [CollectionDefinition("Program")]
    public class ProgramCollection : ICollectionFixture<ProgramFixture>
    {
    }
}
