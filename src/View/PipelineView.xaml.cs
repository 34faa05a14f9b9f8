/*
 * Code-behind for a grid screen whose color buttons set how deep the Level filter reaches, and
 * whose print button reports the view model's single order to that depth. grid.FilterString is the
 * shared state. The handlers write fixed criteria, and GetLevel turns the exact text back into a
 * number.
 */
using DevExpress.Xpf.Grid;
using ObbeLia.Model;

namespace ObbeLia.View
{
    /// <summary>
    /// PipelineView.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class PipelineView : System.Windows.Controls.UserControl
    {
        public PipelineView()
        {
            // InitializeComponent assigns grid, so it must come before the filter is set.
            InitializeComponent();

            // The view opens showing only rows with Level below 2, the same as blue_click.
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
            // An empty filter shows every row, and GetLevel then gives 10.
            grid.FilterString = "";
        }

        public int GetLevel()
        {
            // Strings are compared exactly. For example, "[Level] < 3" returns 3, and any text not
            // written by these handlers returns 10.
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
            // The single Order from PipelineViewModel is wrapped in a one-element array for the
            // print call, with false passed last.
            Report.OrderPrint.Show(new IOrder[] { ((ViewModel.PipelineViewModel)DataContext).Order }, "관로", GetLevel(), false);
        }
    }
}
