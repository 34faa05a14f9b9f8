/*
 * Code-behind for a grid screen, derived from RootControl, whose color buttons filter rows by
 * Level and whose print button prints the view model's orders to the depth shown. The handlers
 * write fixed strings into grid.FilterString, and GetLevel maps that text back to a number, so the
 * two sides share exact literals.
 */
using DevExpress.Xpf.Grid;
using ObbeLia.Model;
using ObbeLia.Controls;

namespace ObbeLia.View
{
    /// <summary>
    /// WaterIntakeView.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class WaterIntakeView : RootControl
    {
        public WaterIntakeView()
        {
            // InitializeComponent assigns grid, so the filter can only be set after this call.
            InitializeComponent();

            // The view starts at the narrowest filter, the same one blue_click applies.
            grid.FilterString = "[Level] < 2";
        }

        private void blue_click(object sender, System.Windows.RoutedEventArgs e)
        {
            grid.FilterString = "[Level] < 2";
        }

        private void green_click(object sender, System.Windows.RoutedEventArgs e)
        {
            grid.FilterString = "[Level] < 3";
        }

        private void orange_click(object sender, System.Windows.RoutedEventArgs e)
        {
            grid.FilterString = "[Level] < 4";
        }

        private void gray_click(object sender, System.Windows.RoutedEventArgs e)
        {
            grid.FilterString = "[Level] < 5";
        }

        private void white_click(object sender, System.Windows.RoutedEventArgs e)
        {
            // An empty filter shows all rows, which GetLevel reports as 10.
            grid.FilterString = "";
        }

        public int GetLevel()
        {
            // The comparison is exact. For example, "[Level] < 5" from gray_click returns 5, and
            // any unrecognized text returns 10.
            if (grid.FilterString == "[Level] < 2")
                return 2;
            else if (grid.FilterString == "[Level] < 3")
                return 3;
            else if (grid.FilterString == "[Level] < 4")
                return 4;
            else if (grid.FilterString == "[Level] < 5")
                return 5;
            else
                return 10;
        }

        /// <summary>
        /// Prints the screen's sheets down to the depth the level buttons show.
        /// </summary>
        private void print_click(object sender, System.Windows.RoutedEventArgs e)
        {
            // The DataContext must be a WaterIntakeViewModel, or the cast throws. All its Orders
            // are printed, with true passed last.
            Report.OrderPrint.Show(((ViewModel.WaterIntakeViewModel)DataContext).Orders, "취수시설", GetLevel(), true);
        }
    }
}
