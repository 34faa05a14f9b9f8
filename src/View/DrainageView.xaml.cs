/*
 * Code-behind for a grid screen that narrows its rows by their Level column and prints its view
 * model's orders. Each colored button writes a fixed filter string into grid.FilterString.
 * GetLevel reads that text back and turns it into a print depth, so the two must use identical
 * strings. The constructor also watches itemsPanel and scrolls to and selects the first item of
 * each addition.
 */
using DevExpress.Xpf.Grid;
using ObbeLia.Model;
using System;
using System.Windows.Controls;

namespace ObbeLia.View
{
    /// <summary>
    /// DrainageView.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class DrainageView : System.Windows.Controls.UserControl
    {
        public DrainageView()
        {
            // grid and itemsPanel are assigned inside InitializeComponent, so they are only usable
            // after this call.
            InitializeComponent();

            // The screen opens with the narrowest view, rows with Level below 2, which matches
            // what blue_click sets.
            grid.FilterString = "[Level] < 2";

            ((System.Collections.Specialized.INotifyCollectionChanged)itemsPanel.Items).CollectionChanged += (s, e) => {
                // Only additions are handled, and only e.NewItems[0], so a batch add focuses just
                // its first item; removals and resets leave scroll and selection alone.
                if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add) {
                    itemsPanel.ScrollIntoView(e.NewItems[0]);
                    itemsPanel.SelectedItem = e.NewItems[0];
                }
            };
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
            grid.FilterString = "";
        }

        /// <summary>
        /// The match is exact string comparison. For example, after green_click the filter is
        /// "[Level] &lt; 3" and this returns 3. An empty filter, or any text typed through the
        /// grid's own filter UI, falls through to 10.
        /// </summary>
        public int GetLevel()
        {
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
            // The DataContext must be a DrainageViewModel, or the cast throws. Its whole Orders
            // collection is passed with the level from GetLevel and true as the last argument.
            Report.OrderPrint.Show(((ViewModel.DrainageViewModel)DataContext).Orders, "배수지", GetLevel(), true);
        }
    }
}
