/*
 * Makes the twelve controls l0 to l11 act as one selection group, and makes each of them follow
 * items added to its Items collection. Each control's SelectionChanged handler clears the
 * SelectedItem of the other eleven when that control gains a selection while it had none. Each
 * control's Items handler, on an Add, selects the first new item, runs a layout pass, then looks
 * for the child view of a type fixed per control whose DataContext is that item and scrolls it
 * into view. The two sets of handlers work in sequence: the selection made on Add raises
 * SelectionChanged, which then clears the other controls. All of this is wired once, in the
 * constructor, after InitializeComponent.
 */
using ObbeLia.Helper;
using System;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace ObbeLia.View
{
    /// <summary>
    /// 관로View.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class 관로View : UserControl
    {
        /// <summary>
        /// The lambdas are subscribed here and never removed, so each one stays attached for as
        /// long as the control that raises it.
        /// </summary>
        public 관로View()
        {
            // This has to come before any subscription, because l0 to l11 are the named elements
            // that InitializeComponent assigns, and they would still be null before it runs.
            InitializeComponent();
            // All twelve selection handlers below have the same shape. The sender keeps its own
            // selection and every other control is set to no selection, so each list of eleven
            // names leaves out only the sender itself.
            this.l0.SelectionChanged += (s, e) =>
            {
                // The test passes only when a selection arrives where there was none. Clearing
                // another control raises that control's SelectionChanged with one removed item and
                // no added item, so the test fails there and the clearing does not echo back.
                // Switching from one item to another inside the same control gives one added and
                // one removed item, so the other controls are left as they are.
                if (e.AddedItems.Count > 0 && e.RemovedItems.Count == 0)
                {
                    this.l1.SelectedItem = null;
                    this.l2.SelectedItem = null;
                    this.l3.SelectedItem = null;
                    this.l4.SelectedItem = null;
                    this.l5.SelectedItem = null;
                    this.l6.SelectedItem = null;
                    this.l7.SelectedItem = null;
                    this.l8.SelectedItem = null;
                    this.l9.SelectedItem = null;
                    this.l10.SelectedItem = null;
                    this.l11.SelectedItem = null;
                }
            };

            // As a worked case, say l0 holds an item and the user picks one in l1, which has none.
            // l1 reports one added and zero removed, so l0 is cleared here. l0 then raises its own
            // event with zero added and one removed, and that event does nothing.
            this.l1.SelectionChanged += (s, e) =>
            {
                if (e.AddedItems.Count > 0 && e.RemovedItems.Count == 0)
                {
                    this.l0.SelectedItem = null;
                    this.l2.SelectedItem = null;
                    this.l3.SelectedItem = null;
                    this.l4.SelectedItem = null;
                    this.l5.SelectedItem = null;
                    this.l6.SelectedItem = null;
                    this.l7.SelectedItem = null;
                    this.l8.SelectedItem = null;
                    this.l9.SelectedItem = null;
                    this.l10.SelectedItem = null;
                    this.l11.SelectedItem = null;
                }
            };

            // The handler for l2 follows the same rule: l2 gaining a first selection clears l0, l1
            // and l3 to l11.
            this.l2.SelectionChanged += (s, e) =>
            {
                if (e.AddedItems.Count > 0 && e.RemovedItems.Count == 0)
                {
                    this.l0.SelectedItem = null;
                    this.l1.SelectedItem = null;
                    this.l3.SelectedItem = null;
                    this.l4.SelectedItem = null;
                    this.l5.SelectedItem = null;
                    this.l6.SelectedItem = null;
                    this.l7.SelectedItem = null;
                    this.l8.SelectedItem = null;
                    this.l9.SelectedItem = null;
                    this.l10.SelectedItem = null;
                    this.l11.SelectedItem = null;
                }
            };

            // For l3, only l3 is missing from the list, so l0 to l2 and l4 to l11 are cleared.
            this.l3.SelectionChanged += (s, e) =>
            {
                if (e.AddedItems.Count > 0 && e.RemovedItems.Count == 0)
                {
                    this.l0.SelectedItem = null;
                    this.l1.SelectedItem = null;
                    this.l2.SelectedItem = null;
                    this.l4.SelectedItem = null;
                    this.l5.SelectedItem = null;
                    this.l6.SelectedItem = null;
                    this.l7.SelectedItem = null;
                    this.l8.SelectedItem = null;
                    this.l9.SelectedItem = null;
                    this.l10.SelectedItem = null;
                    this.l11.SelectedItem = null;
                }
            };

            // For l4, the same clearing applies to every control except l4.
            this.l4.SelectionChanged += (s, e) =>
            {
                if (e.AddedItems.Count > 0 && e.RemovedItems.Count == 0)
                {
                    this.l0.SelectedItem = null;
                    this.l1.SelectedItem = null;
                    this.l2.SelectedItem = null;
                    this.l3.SelectedItem = null;
                    this.l5.SelectedItem = null;
                    this.l6.SelectedItem = null;
                    this.l7.SelectedItem = null;
                    this.l8.SelectedItem = null;
                    this.l9.SelectedItem = null;
                    this.l10.SelectedItem = null;
                    this.l11.SelectedItem = null;
                }
            };

            // The handler for l5 has the same condition and the same set of eleven assignments
            // with l5 left out.
            this.l5.SelectionChanged += (s, e) =>
            {
                if (e.AddedItems.Count > 0 && e.RemovedItems.Count == 0)
                {
                    this.l0.SelectedItem = null;
                    this.l1.SelectedItem = null;
                    this.l2.SelectedItem = null;
                    this.l3.SelectedItem = null;
                    this.l4.SelectedItem = null;
                    this.l6.SelectedItem = null;
                    this.l7.SelectedItem = null;
                    this.l8.SelectedItem = null;
                    this.l9.SelectedItem = null;
                    this.l10.SelectedItem = null;
                    this.l11.SelectedItem = null;
                }
            };

            // The handler for l6 is the same, with l6 omitted from the cleared set.
            this.l6.SelectionChanged += (s, e) =>
            {
                if (e.AddedItems.Count > 0 && e.RemovedItems.Count == 0)
                {
                    this.l0.SelectedItem = null;
                    this.l1.SelectedItem = null;
                    this.l2.SelectedItem = null;
                    this.l3.SelectedItem = null;
                    this.l4.SelectedItem = null;
                    this.l5.SelectedItem = null;
                    this.l7.SelectedItem = null;
                    this.l8.SelectedItem = null;
                    this.l9.SelectedItem = null;
                    this.l10.SelectedItem = null;
                    this.l11.SelectedItem = null;
                }
            };

            // The handler for l7 is the same, with l7 omitted.
            this.l7.SelectionChanged += (s, e) =>
            {
                if (e.AddedItems.Count > 0 && e.RemovedItems.Count == 0)
                {
                    this.l0.SelectedItem = null;
                    this.l1.SelectedItem = null;
                    this.l2.SelectedItem = null;
                    this.l3.SelectedItem = null;
                    this.l4.SelectedItem = null;
                    this.l5.SelectedItem = null;
                    this.l6.SelectedItem = null;
                    this.l8.SelectedItem = null;
                    this.l9.SelectedItem = null;
                    this.l10.SelectedItem = null;
                    this.l11.SelectedItem = null;
                }
            };

            // The handler for l8 is the same, with l8 omitted.
            this.l8.SelectionChanged += (s, e) =>
            {
                if (e.AddedItems.Count > 0 && e.RemovedItems.Count == 0)
                {
                    this.l0.SelectedItem = null;
                    this.l1.SelectedItem = null;
                    this.l2.SelectedItem = null;
                    this.l3.SelectedItem = null;
                    this.l4.SelectedItem = null;
                    this.l5.SelectedItem = null;
                    this.l6.SelectedItem = null;
                    this.l7.SelectedItem = null;
                    this.l9.SelectedItem = null;
                    this.l10.SelectedItem = null;
                    this.l11.SelectedItem = null;
                }
            };

            // The handler for l9 is the same, with l9 omitted.
            this.l9.SelectionChanged += (s, e) =>
            {
                if (e.AddedItems.Count > 0 && e.RemovedItems.Count == 0)
                {
                    this.l0.SelectedItem = null;
                    this.l1.SelectedItem = null;
                    this.l2.SelectedItem = null;
                    this.l3.SelectedItem = null;
                    this.l4.SelectedItem = null;
                    this.l5.SelectedItem = null;
                    this.l6.SelectedItem = null;
                    this.l7.SelectedItem = null;
                    this.l8.SelectedItem = null;
                    this.l10.SelectedItem = null;
                    this.l11.SelectedItem = null;
                }
            };

            // The handler for l10 is the same, with l10 omitted.
            this.l10.SelectionChanged += (s, e) =>
            {
                if (e.AddedItems.Count > 0 && e.RemovedItems.Count == 0)
                {
                    this.l0.SelectedItem = null;
                    this.l1.SelectedItem = null;
                    this.l2.SelectedItem = null;
                    this.l3.SelectedItem = null;
                    this.l4.SelectedItem = null;
                    this.l5.SelectedItem = null;
                    this.l6.SelectedItem = null;
                    this.l7.SelectedItem = null;
                    this.l8.SelectedItem = null;
                    this.l9.SelectedItem = null;
                    this.l11.SelectedItem = null;
                }
            };

            // l11 is the last member of the group. Adding another control to it would take a
            // handler like this one for that control, plus one more null assignment in each of the
            // existing twelve handlers.
            this.l11.SelectionChanged += (s, e) =>
            {
                if (e.AddedItems.Count > 0 && e.RemovedItems.Count == 0)
                {
                    this.l0.SelectedItem = null;
                    this.l1.SelectedItem = null;
                    this.l2.SelectedItem = null;
                    this.l3.SelectedItem = null;
                    this.l4.SelectedItem = null;
                    this.l5.SelectedItem = null;
                    this.l6.SelectedItem = null;
                    this.l7.SelectedItem = null;
                    this.l8.SelectedItem = null;
                    this.l9.SelectedItem = null;
                    this.l10.SelectedItem = null;
                }
            };

            ((INotifyCollectionChanged)l0.Items).CollectionChanged +=
            new System.Collections.Specialized.NotifyCollectionChangedEventHandler((s, e) =>
            {
                // Only Add is handled. Remove, Replace, Move and Reset fall through the switch and
                // change neither the selection nor the scroll position.
                switch (e.Action)
                {
                    case System.Collections.Specialized.NotifyCollectionChangedAction.Add:
                        // Only the first new item is used, so if one change adds several items,
                        // the rest are neither selected nor scrolled to. This assignment raises
                        // l0's SelectionChanged; if l0 had no selection before, that handler
                        // clears the other eleven controls.
                        this.l0.SelectedItem = e.NewItems[0];
                        // The forced layout pass lets the visual for the new item be built before
                        // the search below. Without it, that visual may not exist yet, and the
                        // scroll would be silently skipped.
                        this.l0.UpdateLayout();
                        // The search is typed to 신설관로View, so an element is only found if l0 shows
                        // its items with that view type.
                        var cont0 = VisualTreehelpers.FindVisualChildren<신설관로View>(this.l0);
                        // DataContext is an object, so == here is reference equality. The view
                        // matches only the exact instance that was added, not an equal copy. If no
                        // view matches, nothing is scrolled.
                        if (cont0 != null && cont0.Any(n => n.DataContext == e.NewItems[0]))
                        {
                            // BringIntoView asks the enclosing scrolling host to move this element
                            // into the visible area. The same lookup is run twice, once for Any
                            // and once for First.
                            cont0.First(n => n.DataContext == e.NewItems[0]).BringIntoView();
                        }
                        // Leaving the switch after Add means no other action runs for the same
                        // event.
                        break;
                }
            });

            ((INotifyCollectionChanged)l1.Items).CollectionChanged +=
            new System.Collections.Specialized.NotifyCollectionChangedEventHandler((s, e) =>
            {
                switch (e.Action)
                {
                    case System.Collections.Specialized.NotifyCollectionChangedAction.Add:
                        // The handler for l1 repeats these steps. Selecting the new item here also
                        // clears the other controls through l1's selection handler.
                        this.l1.SelectedItem = e.NewItems[0];
                        this.l1.UpdateLayout();
                        // For l1, the view searched for is 하천횡단구간View.
                        var cont1 = VisualTreehelpers.FindVisualChildren<하천횡단구간View>(this.l1);
                        if (cont1 != null && cont1.Any(n => n.DataContext == e.NewItems[0]))
                        {
                            cont1.First(n => n.DataContext == e.NewItems[0]).BringIntoView();
                        }
                        break;
                }
            });

            ((INotifyCollectionChanged)l2.Items).CollectionChanged +=
            new System.Collections.Specialized.NotifyCollectionChangedEventHandler((s, e) =>
            {
                switch (e.Action)
                {
                    case System.Collections.Specialized.NotifyCollectionChangedAction.Add:
                        this.l2.SelectedItem = e.NewItems[0];
                        this.l2.UpdateLayout();
                        // For l2, the view searched for is 직관보호공View.
                        var cont2 = VisualTreehelpers.FindVisualChildren<직관보호공View>(this.l2);
                        if (cont2 != null && cont2.Any(n => n.DataContext == e.NewItems[0]))
                        {
                            cont2.First(n => n.DataContext == e.NewItems[0]).BringIntoView();
                        }
                        break;
                }
            });

            ((INotifyCollectionChanged)l3.Items).CollectionChanged +=
            new System.Collections.Specialized.NotifyCollectionChangedEventHandler((s, e) =>
            {
                switch (e.Action)
                {
                    case System.Collections.Specialized.NotifyCollectionChangedAction.Add:
                        this.l3.SelectedItem = e.NewItems[0];
                        this.l3.UpdateLayout();
                        // For l3, the view searched for is 부단수천공차단View.
                        var cont3 = VisualTreehelpers.FindVisualChildren<부단수천공차단View>(this.l3);
                        if (cont3 != null && cont3.Any(n => n.DataContext == e.NewItems[0]))
                        {
                            cont3.First(n => n.DataContext == e.NewItems[0]).BringIntoView();
                        }
                        break;
                }
            });

            ((INotifyCollectionChanged)l4.Items).CollectionChanged +=
            new System.Collections.Specialized.NotifyCollectionChangedEventHandler((s, e) =>
            {
                switch (e.Action)
                {
                    case System.Collections.Specialized.NotifyCollectionChangedAction.Add:
                        this.l4.SelectedItem = e.NewItems[0];
                        this.l4.UpdateLayout();
                        // For l4, the view searched for is 교량관매달기View.
                        var cont4 = VisualTreehelpers.FindVisualChildren<교량관매달기View>(this.l4);
                        if (cont4 != null && cont4.Any(n => n.DataContext == e.NewItems[0]))
                        {
                            cont4.First(n => n.DataContext == e.NewItems[0]).BringIntoView();
                        }
                        break;
                }
            });

            ((INotifyCollectionChanged)l5.Items).CollectionChanged +=
            new System.Collections.Specialized.NotifyCollectionChangedEventHandler((s, e) =>
            {
                switch (e.Action)
                {
                    case System.Collections.Specialized.NotifyCollectionChangedAction.Add:
                        this.l5.SelectedItem = e.NewItems[0];
                        this.l5.UpdateLayout();
                        // For l5, the view searched for is 추진공사View.
                        var cont5 = VisualTreehelpers.FindVisualChildren<추진공사View>(this.l5);
                        if (cont5 != null && cont5.Any(n => n.DataContext == e.NewItems[0]))
                        {
                            cont5.First(n => n.DataContext == e.NewItems[0]).BringIntoView();
                        }
                        break;
                }
            });

            ((INotifyCollectionChanged)l6.Items).CollectionChanged +=
            new System.Collections.Specialized.NotifyCollectionChangedEventHandler((s, e) =>
            {
                switch (e.Action)
                {
                    case System.Collections.Specialized.NotifyCollectionChangedAction.Add:
                        this.l6.SelectedItem = e.NewItems[0];
                        this.l6.UpdateLayout();
                        // For l6, the view searched for is BOX추진공사View.
                        var cont6 = VisualTreehelpers.FindVisualChildren<BOX추진공사View>(this.l6);
                        if (cont6 != null && cont6.Any(n => n.DataContext == e.NewItems[0]))
                        {
                            cont6.First(n => n.DataContext == e.NewItems[0]).BringIntoView();
                        }
                        break;
                }
            });

            ((INotifyCollectionChanged)l7.Items).CollectionChanged +=
            new System.Collections.Specialized.NotifyCollectionChangedEventHandler((s, e) =>
            {
                switch (e.Action)
                {
                    case System.Collections.Specialized.NotifyCollectionChangedAction.Add:
                        this.l7.SelectedItem = e.NewItems[0];
                        this.l7.UpdateLayout();
                        // For l7, the view searched for is 해저관로View.
                        var cont7 = VisualTreehelpers.FindVisualChildren<해저관로View>(this.l7);
                        if (cont7 != null && cont7.Any(n => n.DataContext == e.NewItems[0]))
                        {
                            cont7.First(n => n.DataContext == e.NewItems[0]).BringIntoView();
                        }
                        break;
                }
            });

            ((INotifyCollectionChanged)l8.Items).CollectionChanged +=
            new System.Collections.Specialized.NotifyCollectionChangedEventHandler((s, e) =>
            {
                switch (e.Action)
                {
                    case System.Collections.Specialized.NotifyCollectionChangedAction.Add:
                        this.l8.SelectedItem = e.NewItems[0];
                        this.l8.UpdateLayout();
                        // For l8, the view searched for is 터널View.
                        var cont8 = VisualTreehelpers.FindVisualChildren<터널View>(this.l8);
                        if (cont8 != null && cont8.Any(n => n.DataContext == e.NewItems[0]))
                        {
                            cont8.First(n => n.DataContext == e.NewItems[0]).BringIntoView();
                        }
                        break;
                }
            });

            ((INotifyCollectionChanged)l9.Items).CollectionChanged +=
            new System.Collections.Specialized.NotifyCollectionChangedEventHandler((s, e) =>
            {
                switch (e.Action)
                {
                    case System.Collections.Specialized.NotifyCollectionChangedAction.Add:
                        this.l9.SelectedItem = e.NewItems[0];
                        this.l9.UpdateLayout();
                        // For l9, the view searched for is 전기방식View.
                        var cont9 = VisualTreehelpers.FindVisualChildren<전기방식View>(this.l9);
                        if (cont9 != null && cont9.Any(n => n.DataContext == e.NewItems[0]))
                        {
                            cont9.First(n => n.DataContext == e.NewItems[0]).BringIntoView();
                        }
                        break;
                }
            });

            ((INotifyCollectionChanged)l10.Items).CollectionChanged +=
            new System.Collections.Specialized.NotifyCollectionChangedEventHandler((s, e) =>
            {
                switch (e.Action)
                {
                    case System.Collections.Specialized.NotifyCollectionChangedAction.Add:
                        this.l10.SelectedItem = e.NewItems[0];
                        this.l10.UpdateLayout();
                        // For l10, the view searched for is 관세척View.
                        var cont10 = VisualTreehelpers.FindVisualChildren<관세척View>(this.l10);
                        if (cont10 != null && cont10.Any(n => n.DataContext == e.NewItems[0]))
                        {
                            cont10.First(n => n.DataContext == e.NewItems[0]).BringIntoView();
                        }
                        break;
                }
            });

            ((INotifyCollectionChanged)l11.Items).CollectionChanged +=
            new System.Collections.Specialized.NotifyCollectionChangedEventHandler((s, e) =>
            {
                switch (e.Action)
                {
                    case System.Collections.Specialized.NotifyCollectionChangedAction.Add:
                        this.l11.SelectedItem = e.NewItems[0];
                        this.l11.UpdateLayout();
                        // For l11, the view searched for is 관갱생View. If the item template of l11
                        // uses a different type, the new item is still selected but is not
                        // scrolled into view.
                        var cont11 = VisualTreehelpers.FindVisualChildren<관갱생View>(this.l11);
                        if (cont11 != null && cont11.Any(n => n.DataContext == e.NewItems[0]))
                        {
                            cont11.First(n => n.DataContext == e.NewItems[0]).BringIntoView();
                        }
                        // Like the other eleven handlers, this one reacts only to Add. Selection
                        // in l11 is not changed when its items are removed or the collection is
                        // reset.
                        break;
                }
            });
        }
    }
}
