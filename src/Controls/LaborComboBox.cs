/*
 * A checked combo box for choosing 노무비할증 rates, whose items come from the rate DB service at
 * construction. The selection and the comma-joined RateValueText follow each other: setting the
 * text adds the named items to the selection, and a selection change rewrites the text from the
 * selected names.
 */
using System;
using DevExpress.Xpf.Editors;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using ObbeLia.Model;
using ObbeLia.Service;
using CommonServiceLocator;

namespace ObbeLia.Controls
{
    public class LaborComboBox : ComboBoxEdit
    {
        private List<StringDoubleItem> _rateItems;
        public List<StringDoubleItem> RateItems
        {
            get { return _rateItems; }
            set { _rateItems = value; }
        }

        #region RateValue 설정, 가져오기
        /// <summary>
        /// RateValue 설정, 가져오기
        /// </summary>
        public static readonly DependencyProperty RateValueTextProperty =
          DependencyProperty.Register("RateValueText", typeof(string), typeof(LaborComboBox),
                                      new UIPropertyMetadata(string.Empty, 
                                          OnRateValueChanged));

        public string RateValueText
        {
            get { return (string)this.GetValue(RateValueTextProperty); }
            set { base.SetValue(RateValueTextProperty, value); }
        }

        /// <summary>
        /// The text is split on ",", so a single name is one part. Each part is matched against
        /// RateItems by name, and parts with no match are skipped. Matches are added to the current
        /// selection without clearing it first.
        /// </summary>
        private static void OnRateValueChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            LaborComboBox owner = d as LaborComboBox;
            if (owner != null)
            {
                if (e.NewValue != null)
                {
                    string[] splits = e.NewValue.ToString().Split(',');

                    if (splits.Length > 0)
                    {
                        foreach (var item in splits)
                        {
                            // Names must match exactly, since parts are not trimmed: "A,B" matches
                            // "A" and "B", but "A, B" tries " B".
                            var obj = owner.RateItems.FirstOrDefault(n => n.name == item);
                            if (obj != null)
                            {
                                owner.SelectedItems.Add(obj);
                            }
                        }
                    }
                }

                // Runs after the add loop, so "없음", the NullText, ends with an empty selection.
                if (e.NewValue != null && e.NewValue.ToString() == "없음")
                {
                    owner.SelectedItems.Clear();
                }
            }
        }
        #endregion

        public LaborComboBox()
        {
            this.ShowSizeGrip = false;
            this.IsTextEditable = false;
            this.ShowCustomItems = false;
            // Same separator that OnRateValueChanged splits on, so the shown text and
            // RateValueText use one format.
            this.SeparatorString = ",";
            this.NullText = "없음";

            IRateDbService _db = ServiceLocator.Current.GetInstance<IRateDbService>();
            // RateItems is set here, before any RateValueText change can look names up in it.
            this.ItemsSource = RateItems = _db.노무비할증;
            this.DisplayMember = "name";

            StyleSettings = new CheckedComboBoxStyleSettings();
            EditValueChanged += LaborComboBox_EditValueChanged;
        }

        private void LaborComboBox_EditValueChanged(object sender, EditValueChangedEventArgs e)
        {
            if (e.NewValue is System.Collections.IList)
            {
                // The new value is read as a List<object> of StringDoubleItem, and two checked
                // items named "A" and "B" give "A,B".
                var items = (e.NewValue as List<object>).Select(n => ((StringDoubleItem)n).name).ToArray();
                this.RateValueText = String.Join(",", items);
                return;
            }
            // Any value that is not a list gives empty text.
            this.RateValueText = string.Empty;
        }
    }    
}
