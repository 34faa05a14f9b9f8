// Stand-in for DevExpress.Xpf.Editors (commercial, not served here): a ComboBoxEdit over a WPF
// ComboBox with the members ObbeLia uses. With CheckedComboBoxStyleSettings it is multi-select:
// picking an item checks or unchecks it, the text shows the checked items, and EditValueChanged
// hands them on as a List<object>.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Controls;

namespace DevExpress.Xpf.Editors
{
    public class ComboBoxEdit : ComboBox
    {
        private object _styleSettings;

        /// <summary>
        /// Here ShowSizeGrip and ShowCustomItems are only stored and change nothing, whereas in
        /// DevExpress they show the popup's size grip and the extra custom items of the list.
        /// </summary>
        public bool ShowSizeGrip { get; set; }
        public bool IsTextEditable { get => !IsReadOnly; set => IsReadOnly = !value; }
        public bool ShowCustomItems { get; set; }
        public string SeparatorString { get; set; } = ", ";
        public string NullText { get; set; }
        public string DisplayMember { get => DisplayMemberPath; set => DisplayMemberPath = value; }
        public ObservableCollection<object> SelectedItems { get; } = new SelectedItemCollection();

        public object StyleSettings
        {
            get { return _styleSettings; }
            set { _styleSettings = value; IsEditable = IsChecked; UpdateEditValue(); }
        }

        public event EventHandler<EditValueChangedEventArgs> EditValueChanged;
        public event EventHandler<OpenPopupEventArgs> PopupOpening;

        private bool IsChecked => _styleSettings is CheckedComboBoxStyleSettings;

        public ComboBoxEdit()
        {
            SelectedItems.CollectionChanged += (s, e) => UpdateEditValue();
            DropDownOpened += (s, e) => PopupOpening?.Invoke(this, new OpenPopupEventArgs());
        }

        public void CancelPopup() => IsDropDownOpen = false;

        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            base.OnSelectionChanged(e);
            if (!IsChecked)
            {
                SetEditValue(SelectedItem);
                return;
            }
            if (SelectedItem == null) return;
            var item = SelectedItem;
            SelectedIndex = -1;
            if (!SelectedItems.Remove(item)) SelectedItems.Add(item);
        }

        private void UpdateEditValue()
        {
            if (!IsChecked) return;
            Text = SelectedItems.Any()
                ? string.Join(SeparatorString, SelectedItems.Select(n => n.GetType().GetProperty(DisplayMemberPath ?? "")?.GetValue(n) ?? n))
                : NullText;
            SetEditValue(SelectedItems.ToList());
        }

        private void SetEditValue(object value)
        {
            EditValueChanged?.Invoke(this, new EditValueChangedEventArgs(value));
        }
    }

    public class CheckedComboBoxStyleSettings
    {
    }

    /// <summary>
    /// Holds each checked item once.
    /// </summary>
    internal class SelectedItemCollection : ObservableCollection<object>
    {
        protected override void InsertItem(int index, object item)
        {
            if (!Contains(item)) base.InsertItem(index, item);
        }
    }

    public class EditValueChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Only the new value is carried here; DevExpress's EditValueChangedEventArgs also gives
        /// the old one.
        /// </summary>
        public object NewValue { get; }

        public EditValueChangedEventArgs(object newValue)
        {
            NewValue = newValue;
        }
    }

    public class OpenPopupEventArgs : EventArgs
    {
    }
}
