/*
 * Extends Button with styleable dependency properties (an image, a spacing margin, three
 * visibility flags and a content orientation) that a type-keyed style can bind to. It also adds a
 * press-and-hold event. When the button becomes pressed, a dispatcher timer starts. If the press
 * lasts three seconds, the timer stops itself and raises OnDelayClicked. Releasing earlier stops
 * the timer, so nothing is raised. The timer is created on the first press and reused by every
 * later press.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace ObbeLia.Controls
{
    public class ImageButton : Button
    {
        /// <summary>
        /// Registered without metadata, so Image is null until a style, binding or caller sets it.
        /// </summary>
        public static readonly DependencyProperty ImageProperty =
            DependencyProperty.Register("Image",
                typeof(ImageSource), typeof(ImageButton));

        /// <summary>
        /// The default spacing is a 4-unit left margin with zero top, right and bottom.
        /// </summary>
        public static readonly DependencyProperty ItemSpacingProperty =
            DependencyProperty.Register("ItemSpacing",
                typeof(Thickness), typeof(ImageButton),
                new UIPropertyMetadata(new Thickness(4.0,0,0,0)));

        public static readonly DependencyProperty NormalBackgroundVisibilityProperty =
            DependencyProperty.Register("NormalBackgroundVisibility",
           typeof(Visibility), typeof(ImageButton),
           new UIPropertyMetadata(Visibility.Visible));

        /// <summary>
        /// Content defaults to a horizontal arrangement.
        /// </summary>
        public static readonly DependencyProperty ContentOrientationProperty =
            DependencyProperty.Register("ContentOrientation",typeof(Orientation),
            typeof(ImageButton), new UIPropertyMetadata(Orientation.Horizontal));


        public static readonly DependencyProperty LightBackgroundVisibilityProperty =
           DependencyProperty.Register("LightBackgroundVisibility",
               typeof(Visibility), typeof(ImageButton),
               new UIPropertyMetadata(Visibility.Visible));

        /// <summary>
        /// Unlike the two background visibilities, which default to Visible, the timebar starts
        /// Collapsed and stays hidden unless set.
        /// </summary>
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
        /// One timer per button, created lazily inside OnIsPressedChanged; it stays null until the
        /// first press.
        /// </summary>
        private System.Windows.Threading.DispatcherTimer delayedClick = null;
        /// <summary>
        /// Turns a sustained press into OnDelayClicked. Each change of IsPressed either starts or
        /// cancels the three-second countdown.
        /// </summary>
        protected override void OnIsPressedChanged(DependencyPropertyChangedEventArgs e)
        {
            // The base call keeps Button's normal pressed-state handling before the countdown
            // logic runs.
            base.OnIsPressedChanged(e);
            if (IsPressed)
            {
                if (delayedClick == null)
                {
                    delayedClick = new System.Windows.Threading.DispatcherTimer();
                    // The Tick handler is attached only once, inside the null check; attaching it
                    // on every press would raise the event several times per tick.
                    delayedClick.Tick += (s2, e2) =>
                    {
                        // Stopping first makes the event fire once per hold, not again every three
                        // seconds while the button stays pressed.
                        delayedClick.Stop();

                        if (OnDelayClicked != null)
                        {
                            OnDelayClicked(this , new EventArgs());
                        }

                        // Writes a fixed message plus the current time to the console after the
                        // event is raised.
                        System.Console.WriteLine("애니메이션 완료...." + DateTime.Now.ToLongTimeString());
                    };
                    // TimeSpan(0, 0, 3) means 0 hours, 0 minutes and 3 seconds.
                    delayedClick.Interval = new TimeSpan(0, 0, 3);
                }
                // Starting a stopped timer begins a fresh interval, so each press counts its own
                // three seconds from the moment it starts.
                delayedClick.Start();
            }
            else
            {
                // A release before the interval elapses cancels the pending event; the
                // null-conditional covers a timer that was never created.
                delayedClick?.Stop();
            }
        }

        /// <summary>
        /// Raised only from the timer's Tick, with the button as sender.
        /// </summary>
        public event EventHandler<EventArgs> OnDelayClicked;

        public ImageButton()
        { 
          // Makes WPF look up the theme style keyed by ImageButton instead of Button's, so the
          // custom properties have a template to bind to.
          this.DefaultStyleKey = typeof(ImageButton);
        }
    }
}
