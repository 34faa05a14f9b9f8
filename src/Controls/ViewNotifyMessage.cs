using System;
using DevExpress.Xpf.Editors;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using ObbeLia.Model;
using ObbeLia.Service;
using CommonServiceLocator;

namespace ObbeLia.Controls
{
    public class ImageButton : Button
    {
        public static readonly DependencyProperty ImageProperty =
            DependencyProperty.Register("Image",
                typeof(ImageSource), typeof(ImageButton));

        /// <summary>
        /// By default there are 4 units of space on the left side only.
        /// </summary>
        public static readonly DependencyProperty ItemSpacingProperty =
            DependencyProperty.Register("ItemSpacing",
                typeof(Thickness), typeof(ImageButton),
                new UIPropertyMetadata(new Thickness(4.0,0,0,0)));

        public static readonly DependencyProperty NormalBackgroundVisibilityProperty =
            DependencyProperty.Register("NormalBackgroundVisibility",
           typeof(Visibility), typeof(ImageButton),
           new UIPropertyMetadata(Visibility.Visible));

        public static readonly DependencyProperty ContentOrientationProperty =
            DependencyProperty.Register("ContentOrientation",typeof(Orientation),
            typeof(ImageButton), new UIPropertyMetadata(Orientation.Horizontal));


        public static readonly DependencyProperty LightBackgroundVisibilityProperty =
           DependencyProperty.Register("LightBackgroundVisibility",
               typeof(Visibility), typeof(ImageButton),
               new UIPropertyMetadata(Visibility.Visible));

        public static readonly DependencyProperty TimebarVisibilityProperty =
          DependencyProperty.Register("TimebarVisibility",
              typeof(Visibility), typeof(ImageButton),
              new UIPropertyMetadata(Visibility.Collapsed));


        /// <summary>
        /// Gets/sets the optional image to attach to the button
        /// </summary>
        public ImageSource Image
        {
            get
            {
                return (ImageSource)this.GetValue(ImageProperty);
            }
            set
            {
                this.SetValue(ImageProperty, value);
            }
        }

        /// <summary>
        /// Gets/sets the space to place between the image
        /// and text elements
        /// </summary>
        public Thickness ItemSpacing
        {
            get
            {
                return (Thickness)this.GetValue(ItemSpacingProperty);
            }
            set
            {
                this.SetValue(ItemSpacingProperty, value);
            }
        }
        public Visibility NormalBackgroundVisibility
        {
            get
            {
                return (Visibility)this.GetValue(NormalBackgroundVisibilityProperty);
            }
            set
            {
                this.SetValue(NormalBackgroundVisibilityProperty, value);
            }
        }

        public Visibility LightBackgroundVisibility
        {
            get
            {
                return (Visibility)this.GetValue(LightBackgroundVisibilityProperty);
            }
            set
            {
                this.SetValue(LightBackgroundVisibilityProperty, value);
            }
        }

        public Visibility TimebarVisibility
        {
            get
            {
                return (Visibility)this.GetValue(TimebarVisibilityProperty);
            }
            set
            {
                this.SetValue(TimebarVisibilityProperty, value);
            }
        }

        public Orientation ContentOrientation
        {
            get
            {
                return (Orientation)this.GetValue(ContentOrientationProperty);
            }
            set
            {
                this.SetValue(ContentOrientationProperty, value);
            }
        }

        /// <summary>
        /// The timer is created on the first press and then reused, so the Tick handler is attached
        /// only once.
        /// </summary>
        private System.Windows.Threading.DispatcherTimer delayedClick = null;
        /// <summary>
        /// Holding the button down for 3 seconds raises OnDelayClicked. Releasing it sooner stops
        /// the timer, so nothing is raised.
        /// </summary>
        protected override void OnIsPressedChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnIsPressedChanged(e);
            if (IsPressed)
            {
                if (delayedClick == null)
                {
                    delayedClick = new System.Windows.Threading.DispatcherTimer();
                    delayedClick.Tick += (s2, e2) =>
                    {
                        // The timer is stopped before the event is raised, so one held press fires
                        // only once. The next press starts the timer again.
                        delayedClick.Stop();

                        if (OnDelayClicked != null)
                        {
                            OnDelayClicked(this , new EventArgs());
                        }

                        System.Console.WriteLine("애니메이션 완료...." + DateTime.Now.ToLongTimeString());
                    };
                    // Three seconds, in hours, minutes, seconds order.
                    delayedClick.Interval = new TimeSpan(0, 0, 3);
                }
                delayedClick.Start();
            }
            else
            {
                // The timer exists only after a first press, so it may still be null here.
                delayedClick?.Stop();
            }
        }

        public event EventHandler<EventArgs> OnDelayClicked;

        public ImageButton()
        { 
          // This makes WPF look up the style keyed by ImageButton instead of the one for Button.
          this.DefaultStyleKey = typeof(ImageButton);
        }
    }

    /// <summary>
    /// This is a multi-select picker for the surcharge list from IRateDbService. The user cannot
    /// type into it. The checked names are written back into RateValueText.
    /// </summary>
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
                            var obj = owner.RateItems.FirstOrDefault(n => n.name == item);
                            if (obj != null)
                            {
                                owner.SelectedItems.Add(obj);
                            }
                        }
                    }
                }

                // This is the same string as NullText, so the text shown for an empty selection
                // clears the selection.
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
            this.SeparatorString = ",";
            this.NullText = "없음";

            // The service is resolved when the control is constructed, so IRateDbService must be
            // registered before any LaborComboBox is created.
            IRateDbService _db = ServiceLocator.Current.GetInstance<IRateDbService>();
            // ItemsSource and RateItems refer to the same list, and the name lookups in
            // OnRateValueChanged use it.
            this.ItemsSource = RateItems = _db.노무비할증;
            this.DisplayMember = "name";

            // The checked style makes the editor multi-select, so EditValue becomes a list of the
            // selected items.
            StyleSettings = new CheckedComboBoxStyleSettings();
            EditValueChanged += LaborComboBox_EditValueChanged;
        }

        private void LaborComboBox_EditValueChanged(object sender, EditValueChangedEventArgs e)
        {
            // The selected items are cast to StringDoubleItem and their names are joined with
            // commas. For example, items named A and B give "A,B". Any other value, including
            // null, sets an empty string.
            if (e.NewValue is System.Collections.IList)
            {
                var items = (e.NewValue as List<object>).Select(n => ((StringDoubleItem)n).name).ToArray();
                this.RateValueText = String.Join(",", items);
                return;
            }
            this.RateValueText = string.Empty;
        }
    }    
}
