using System.Windows;

namespace ObbeLia
{
    /// <summary>
    /// The seven section screens, each shown while its MainViewModel flag is set.
    /// </summary>
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
        }
    }
}
