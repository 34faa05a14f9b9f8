/*
 * Code-behind for a grid screen whose color buttons limit visible rows by Level, and whose print
 * button sends its single view model order to the report. The button handlers and GetLevel share
 * grid.FilterString as their only state. The handlers write fixed criteria, and GetLevel maps that
 * exact text back to a number for printing.
 */
using DevExpress.Xpf.Grid;
using ObbeLia.Model;

namespace ObbeLia.View
{
    /// <summary>
    /// EtcView.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class EtcView : System.Windows.Controls.UserControl
    {
        public EtcView()
        {
            // InitializeComponent creates the named grid field, so the filter can only be set
            // after it.
            InitializeComponent();

            // The screen starts at the same filter blue_click sets.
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
            // An empty string removes the filter so every level shows, and GetLevel then returns
            // 10.
            grid.FilterString = "";
        }

        public int GetLevel()
        {
            // Only the four strings written by the buttons are recognized. For example, "[Level] <
            // 4" from orange_click gives 4, and anything else gives 10.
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
            // The view model exposes one Order, so it is wrapped in a one-element array. The last
            // argument passed is false.
            Report.OrderPrint.Show(new IOrder[] { ((ViewModel.EtcViewModel)DataContext).Order }, "기타", GetLevel(), false);
        }
    }
}
