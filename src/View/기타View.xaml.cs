/*
 * Keeps at most one selection across this view's eleven lists, and when an item is added to any of
 * them, selects it and scrolls its view into sight. The constructor wires two handlers per list: a
 * SelectionChanged handler that clears the other ten lists, and a CollectionChanged handler on the
 * list's Items that selects and reveals each added item. The two interact: selecting a newly added
 * item raises SelectionChanged, so an add to a list with no current selection also clears every
 * other list. The class keeps no fields; all state is the lists' own SelectedItem values.
 */
using ObbeLia.Helper;
using ObbeLia.Model;
using ObbeLia.ViewModel;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace ObbeLia.View
{
    /// <summary>
    /// 기타View.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class 기타View : UserControl
    {
        /// <summary>
        /// Every handler is attached here and none is detached, so each one lasts as long as the
        /// control. Each is a lambda that reads the named lists directly rather than using its
        /// sender argument.
        /// </summary>
        public 기타View ()
        {
            // Must run first, because it creates the named lists that every handler below
            // subscribes to; attaching a handler before this would dereference null.
            InitializeComponent();

            // The guard admits only a change from no selection to a selection. Clearing another
            // list raises that list's SelectionChanged with an item removed and nothing added, so
            // that list's handler fails the guard and the clearing never cascades back here.
            // Moving from one item to another inside l1 also removes the old item, so the other
            // lists are left alone; they were already cleared when l1 first gained its selection.
            l1.SelectionChanged += (s, e) =>
            {
                if (e.AddedItems.Count > 0 && e.RemovedItems.Count == 0)
                {
                    l2.SelectedItem = null;
                    l4.SelectedItem = null; // 기존구조물철거
                    l5.SelectedItem = null; // 밸브실
                    l6.SelectedItem = null;
                    l7.SelectedItem = null;

                    // The ll lists are cleared as well, so the one-selection rule spans both
                    // groups of lists, not only the l lists.
                    ll1.SelectedItem = null;
                    ll2.SelectedItem = null;
                    ll3.SelectedItem = null;
                    ll4.SelectedItem = null;
                    ll5.SelectedItem = null;
                }
            };

            // Same rule as l1: each SelectionChanged handler clears every one of the eleven lists
            // except its own. Leaving a name out of any handler would let two lists show a
            // selection at the same time.
            l2.SelectionChanged += (s, e) =>
            {
                if (e.AddedItems.Count > 0 && e.RemovedItems.Count == 0)
                {
                    l1.SelectedItem = null;// (진입도로)
                    l4.SelectedItem = null; //기존구조물철거
                    l5.SelectedItem = null; //밸브실
                    l6.SelectedItem = null;
                    l7.SelectedItem = null;

                    ll1.SelectedItem = null;
                    ll2.SelectedItem = null;
                    ll3.SelectedItem = null;
                    ll4.SelectedItem = null;
                    ll5.SelectedItem = null;
                }
            };

            l4.SelectionChanged += (s, e) =>
            {
                if (e.AddedItems.Count > 0 && e.RemovedItems.Count == 0)
                {
                    l1.SelectedItem = null; //(진입도로)
                    l2.SelectedItem = null;
                    l5.SelectedItem = null; //밸브실
                    l6.SelectedItem = null;
                    l7.SelectedItem = null;

                    ll1.SelectedItem = null;
                    ll2.SelectedItem = null;
                    ll3.SelectedItem = null;
                    ll4.SelectedItem = null;
                    ll5.SelectedItem = null;
                }
            };

            l5.SelectionChanged += (s, e) =>
            {
                if (e.AddedItems.Count > 0 && e.RemovedItems.Count == 0)
                {
                    l1.SelectedItem = null; //(진입도로)
                    l2.SelectedItem = null;
                    l4.SelectedItem = null; //기존구조물철거
                    l6.SelectedItem = null;
                    l7.SelectedItem = null;

                    ll1.SelectedItem = null;
                    ll2.SelectedItem = null;
                    ll3.SelectedItem = null;
                    ll4.SelectedItem = null;
                    ll5.SelectedItem = null;
                }
            };


            // The ll lists follow the same rule; ll1 clears all six l lists and the other four ll
            // lists.
            ll1.SelectionChanged += (s, e) =>
            {
                if (e.AddedItems.Count > 0 && e.RemovedItems.Count == 0)
                {
                    l1.SelectedItem = null;//(진입도로)
                    l2.SelectedItem = null;
                    l4.SelectedItem = null; // 기존구조물철거
                    l5.SelectedItem = null; // 밸브실
                    l6.SelectedItem = null;
                    l7.SelectedItem = null;

                    ll2.SelectedItem = null;
                    ll3.SelectedItem = null;
                    ll4.SelectedItem = null;
                    ll5.SelectedItem = null;
                }
            };

            ll2.SelectionChanged += (s, e) =>
            {
                if (e.AddedItems.Count > 0 && e.RemovedItems.Count == 0)
                {
                    l1.SelectedItem = null;//(진입도로)
                    l2.SelectedItem = null;
                    l4.SelectedItem = null; // 기존구조물철거
                    l5.SelectedItem = null; // 밸브실
                    l6.SelectedItem = null;
                    l7.SelectedItem = null;

                    ll1.SelectedItem = null;
                    ll3.SelectedItem = null;
                    ll4.SelectedItem = null;
                    ll5.SelectedItem = null;
                }
            };

            ll3.SelectionChanged += (s, e) =>
            {
                if (e.AddedItems.Count > 0 && e.RemovedItems.Count == 0)
                {
                    l1.SelectedItem = null;//(진입도로)
                    l2.SelectedItem = null;
                    l4.SelectedItem = null; // 기존구조물철거
                    l5.SelectedItem = null; // 밸브실
                    l6.SelectedItem = null;
                    l7.SelectedItem = null;

                    ll1.SelectedItem = null;
                    ll2.SelectedItem = null;
                    ll4.SelectedItem = null;
                    ll5.SelectedItem = null;
                }
            };

            ll4.SelectionChanged += (s, e) =>
            {
                if (e.AddedItems.Count > 0 && e.RemovedItems.Count == 0)
                {
                    l1.SelectedItem = null;//(진입도로)
                    l2.SelectedItem = null;
                    l4.SelectedItem = null; // 기존구조물철거
                    l5.SelectedItem = null; // 밸브실
                    l6.SelectedItem = null;
                    l7.SelectedItem = null;

                    ll1.SelectedItem = null;
                    ll2.SelectedItem = null;
                    ll3.SelectedItem = null;
                    ll5.SelectedItem = null;
                }
            };


            ll5.SelectionChanged += (s, e) =>
            {
                if (e.AddedItems.Count > 0 && e.RemovedItems.Count == 0)
                {
                    l1.SelectedItem = null;//(진입도로)
                    l2.SelectedItem = null;
                    l4.SelectedItem = null; // 기존구조물철거
                    l5.SelectedItem = null; // 밸브실
                    l6.SelectedItem = null;
                    l7.SelectedItem = null;

                    ll1.SelectedItem = null;
                    ll2.SelectedItem = null;
                    ll3.SelectedItem = null;
                    ll4.SelectedItem = null;
                }
            };


            // l6 and l7 are part of the same mutual clearing, so each appears in every other
            // list's handler as well as having its own.
            l6.SelectionChanged += (s, e) =>
            {
                if (e.AddedItems.Count > 0 && e.RemovedItems.Count == 0)
                {
                    l1.SelectedItem = null;//(진입도로)
                    l2.SelectedItem = null;
                    l4.SelectedItem = null; // 기존구조물철거
                    l5.SelectedItem = null; // 밸브실
                    l7.SelectedItem = null;

                    ll1.SelectedItem = null;
                    ll2.SelectedItem = null;
                    ll3.SelectedItem = null;
                    ll4.SelectedItem = null;
                    ll5.SelectedItem = null;
                }
            };

            l7.SelectionChanged += (s, e) =>
            {
                if (e.AddedItems.Count > 0 && e.RemovedItems.Count == 0)
                {
                    l1.SelectedItem = null;//(진입도로)
                    l2.SelectedItem = null;
                    l4.SelectedItem = null; // 기존구조물철거
                    l5.SelectedItem = null; // 밸브실
                    l6.SelectedItem = null;

                    ll1.SelectedItem = null;
                    ll2.SelectedItem = null;
                    ll3.SelectedItem = null;
                    ll4.SelectedItem = null;
                    ll5.SelectedItem = null;
                }
            };


            ((System.Collections.Specialized.INotifyCollectionChanged)l1.Items).CollectionChanged += (s, e) =>
            {
                // Only Add is acted on; removals, moves, replacements and resets leave selection
                // and scrolling untouched. Only NewItems[0] is used, so when one notification
                // carries several items, the first of them is the one selected and revealed.
                if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
                {
                    // Setting the selection raises l1's SelectionChanged. If l1 had nothing
                    // selected, that handler clears the other ten lists. If l1 already had a
                    // selection, only l1's selection moves, because the old item counts as
                    // removed.
                    l1.SelectedItem = e.NewItems[0];
                    // Forces a layout pass so the new item's container and its 진입도로View exist in
                    // the visual tree now; without it the search below may run before they are
                    // generated and find nothing to scroll to.
                    l1.UpdateLayout();
                    var uis = VisualTreehelpers.FindVisualChildren<진입도로View>(l1);
                    // DataContext is typed object, so == compares references: the match is the
                    // view created for this exact item instance, not one with equal contents. When
                    // no view matches, nothing scrolls, but the item stays selected.
                    if (uis != null && uis.Any(n => n.DataContext == e.NewItems[0]))
                    {
                        var item = uis.First(n => n.DataContext == e.NewItems[0]);
                        // Asks the enclosing scroll host to move so that this view is visible.
                        item.BringIntoView();
                    }
                }
            };

            ((System.Collections.Specialized.INotifyCollectionChanged)l2.Items).CollectionChanged += (s, e) =>
            {
                // Same steps for l2. The view type searched for must be the one that actually
                // displays this list's items, or the search finds nothing and no scroll happens.
                if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
                {
                    l2.SelectedItem = e.NewItems[0];
                    l2.UpdateLayout();
                    var uis = VisualTreehelpers.FindVisualChildren<가물막이View>(l2);
                    if (uis != null && uis.Any(n => n.DataContext == e.NewItems[0]))
                    {
                        var item = uis.First(n => n.DataContext == e.NewItems[0]);
                        item.BringIntoView();
                    }
                }
            };


            ((System.Collections.Specialized.INotifyCollectionChanged)ll1.Items).CollectionChanged += (s, e) =>
            {
                if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
                {
                    // As with l1, this selection clears the other ten lists when ll1 had no
                    // selection before the add.
                    ll1.SelectedItem = e.NewItems[0];
                    // The layout pass comes before the search here too, so the 소규모유량수압감시View for
                    // the new item can be found.
                    ll1.UpdateLayout();
                    var uis = VisualTreehelpers.FindVisualChildren<소규모유량수압감시View>(ll1);
                    if (uis != null && uis.Any(n => n.DataContext == e.NewItems[0]))
                    {
                        var item = uis.First(n => n.DataContext == e.NewItems[0]);
                        item.BringIntoView();
                    }
                }
            };


            ((System.Collections.Specialized.INotifyCollectionChanged)ll2.Items).CollectionChanged += (s, e) =>
            {
                if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
                {
                    // Selecting the added item in ll2 follows the same rule: the other lists are
                    // cleared only if ll2 was empty of selection.
                    ll2.SelectedItem = e.NewItems[0];
                    ll2.UpdateLayout();
                    var uis = VisualTreehelpers.FindVisualChildren<스마트미터링View>(ll2);
                    if (uis != null && uis.Any(n => n.DataContext == e.NewItems[0]))
                    {
                        var item = uis.First(n => n.DataContext == e.NewItems[0]);
                        item.BringIntoView();
                    }
                }
            };


            ((System.Collections.Specialized.INotifyCollectionChanged)ll3.Items).CollectionChanged += (s, e) =>
            {
                if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
                {
                    ll3.SelectedItem = e.NewItems[0];
                    ll3.UpdateLayout();
                    // Items of ll3 are matched against 관세척공사View instances, again by reference on
                    // DataContext.
                    var uis = VisualTreehelpers.FindVisualChildren<관세척공사View>(ll3);
                    if (uis != null && uis.Any(n => n.DataContext == e.NewItems[0]))
                    {
                        var item = uis.First(n => n.DataContext == e.NewItems[0]);
                        item.BringIntoView();
                    }
                }
            };


            ((System.Collections.Specialized.INotifyCollectionChanged)ll4.Items).CollectionChanged += (s, e) =>
            {
                if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
                {
                    ll4.SelectedItem = e.NewItems[0];
                    ll4.UpdateLayout();
                    // For ll4 the search type is 자동드레인View; the Any check before First means First
                    // here never throws for lack of a match.
                    var uis = VisualTreehelpers.FindVisualChildren<자동드레인View>(ll4);
                    if (uis != null && uis.Any(n => n.DataContext == e.NewItems[0]))
                    {
                        var item = uis.First(n => n.DataContext == e.NewItems[0]);
                        item.BringIntoView();
                    }
                }
            };


            ((System.Collections.Specialized.INotifyCollectionChanged)ll5.Items).CollectionChanged += (s, e) =>
            {
                if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
                {
                    ll5.SelectedItem = e.NewItems[0];
                    ll5.UpdateLayout();
                    // ll5 items are revealed through their 정밀여과장치View.
                    var uis = VisualTreehelpers.FindVisualChildren<정밀여과장치View>(ll5);
                    if (uis != null && uis.Any(n => n.DataContext == e.NewItems[0]))
                    {
                        var item = uis.First(n => n.DataContext == e.NewItems[0]);
                        item.BringIntoView();
                    }
                }
            };


            ((System.Collections.Specialized.INotifyCollectionChanged)l4.Items).CollectionChanged += (s, e) =>
            {
                if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
                {
                    // l4's added item is selected before the layout pass, so the view found
                    // afterwards reflects the new selection.
                    l4.SelectedItem = e.NewItems[0];
                    l4.UpdateLayout();
                    var uis = VisualTreehelpers.FindVisualChildren<기존구조물철거View>(l4);
                    if (uis != null && uis.Any(n => n.DataContext == e.NewItems[0]))
                    {
                        var item = uis.First(n => n.DataContext == e.NewItems[0]);
                        item.BringIntoView();
                    }
                }
            };


            ((System.Collections.Specialized.INotifyCollectionChanged)l5.Items).CollectionChanged += (s, e) =>
            {
                if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
                {
                    l5.SelectedItem = e.NewItems[0];
                    l5.UpdateLayout();
                    // l5's items are matched against 밸브실View instances.
                    var uis = VisualTreehelpers.FindVisualChildren<밸브실View>(l5);
                    if (uis != null && uis.Any(n => n.DataContext == e.NewItems[0]))
                    {
                        var item = uis.First(n => n.DataContext == e.NewItems[0]);
                        item.BringIntoView();
                    }
                }
            };


            ((System.Collections.Specialized.INotifyCollectionChanged)l6.Items).CollectionChanged += (s, e) =>
            {
                if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
                {
                    l6.SelectedItem = e.NewItems[0];
                    l6.UpdateLayout();
                    // For l6 the search type is 기존펌프교체View; a wrong type here would leave added
                    // items selected but possibly out of sight.
                    var uis = VisualTreehelpers.FindVisualChildren<기존펌프교체View>(l6);
                    if (uis != null && uis.Any(n => n.DataContext == e.NewItems[0]))
                    {
                        var item = uis.First(n => n.DataContext == e.NewItems[0]);
                        item.BringIntoView();
                    }
                }
            };


            ((System.Collections.Specialized.INotifyCollectionChanged)l7.Items).CollectionChanged += (s, e) =>
            {
                if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
                {
                    l7.SelectedItem = e.NewItems[0];
                    l7.UpdateLayout();
                    // l7's added items are revealed through their GIS용역대가View, completing the same
                    // select, lay out, find and scroll sequence used for every list above.
                    var uis = VisualTreehelpers.FindVisualChildren<GIS용역대가View>(l7);
                    if (uis != null && uis.Any(n => n.DataContext == e.NewItems[0]))
                    {
                        var item = uis.First(n => n.DataContext == e.NewItems[0]);
                        item.BringIntoView();
                    }
                }
            };
        }
    }
}
