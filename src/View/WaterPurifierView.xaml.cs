/*
 * Filters a grid by its Level column through colour buttons and prints orders down to the depth
 * shown. Each button sets the grid's FilterString to an upper bound on Level, and GetLevel maps
 * that exact string back to a number, so the two must change together.
 */
using DevExpress.Xpf.Grid;
using ObbeLia.Model;
using System.Windows;
using System.Windows.Controls;

namespace ObbeLia.View
{
    /// <summary>
    /// WaterPurifierView.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class WaterPurifierView : UserControl
    {
        public WaterPurifierView()
        {
            InitializeComponent();
            // Starts with the blue filter, so GetLevel returns 2 until another button is pressed.
            grid.FilterString = "[Level] < 2";
        }

        // blue button event
        private void blue_click(object sender, RoutedEventArgs e)
        {
            grid.FilterString = "[Level] < 2";
        }

        // green button event
        private void green_click(object sender, RoutedEventArgs e)
        {
            grid.FilterString = "[Level] < 3";
        }

        // orange button event
        private void orange_click(object sender, RoutedEventArgs e)
        {
            grid.FilterString = "[Level] < 4";
        }

        // gray button event
        private void gray_click(object sender, RoutedEventArgs e)
        {
            grid.FilterString = "[Level] < 5";
        }

        // white button event
        private void white_click(object sender, RoutedEventArgs e)
        {
            // An empty filter shows every row, and GetLevel then falls through to 10.
            grid.FilterString = "";
        }

        /// <summary>
        /// Matches strings exactly: "[Level] &lt; 3" gives 3, the bound itself, and any other
        /// filter text gives 10.
        /// </summary>
        public int GetLevel()
        {
            if (grid.FilterString == "[Level] < 2")
            {
                return 2;
            }
            else if (grid.FilterString == "[Level] < 3")
            {
                return 3;
            }
            else if (grid.FilterString == "[Level] < 4")
            {
                return 4;
            }
            else if (grid.FilterString == "[Level] < 5")
            {
                return 5;
            }
            else
            {
                return 10;
            }
        }

        /// <summary>
        /// Prints the screen's sheets down to the depth the level buttons show.
        /// </summary>
        private void print_click(object sender, System.Windows.RoutedEventArgs e)
        {
            // The cast throws if DataContext is not a WaterPurifierViewModel.
            Report.OrderPrint.Show(((ViewModel.WaterPurifierViewModel)DataContext).Orders, "정수시설", GetLevel(), true);
        }
    }
}
