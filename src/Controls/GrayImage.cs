/*
 * An Image subclass that converts its first non-null source to grayscale, once per instance. The
 * Source callback defers the conversion through the dispatcher and clears IsFirst, so the
 * grayscale Source it assigns does not start another conversion.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace ObbeLia.Controls
{
    public class GrayImage : Image
    {
        /// <summary>
        /// Starts true in the constructor and is cleared by the first non-null Source; later
        /// sources are shown unchanged.
        /// </summary>
        private bool IsFirst { get; set; }

        static GrayImage()
        {
            // Every Source assignment on this type, including the one made inside the callback,
            // comes through here.
            Image.SourceProperty.OverrideMetadata(typeof(GrayImage),
              new FrameworkPropertyMetadata(new PropertyChangedCallback(OnAutoGreyScaleImageSourcePropertyChanged)));
        }

        public GrayImage() {
            IsFirst = true;
        }

        private static void OnAutoGreyScaleImageSourcePropertyChanged(DependencyObject source, DependencyPropertyChangedEventArgs args)
        {
            var autoGreyScaleImg = source as GrayImage;
            if (autoGreyScaleImg.Source != null && autoGreyScaleImg.IsFirst)
            {
                autoGreyScaleImg.IsFirst = false;

                // Deferring runs the conversion after the current property change has finished,
                // instead of setting Source again from inside its own change callback.
                autoGreyScaleImg.Dispatcher.BeginInvoke(() => {
                    try
                    {
                        Uri uri;
                        if (autoGreyScaleImg.Source is FormatConvertedBitmap)
                        {
                            uri = new Uri((autoGreyScaleImg.Source as FormatConvertedBitmap).Source.ToString());
                        }
                        else
                        {
                            uri = new Uri(autoGreyScaleImg.Source.ToString());
                        }

                        var colorImage = new BitmapImage(uri);
                        autoGreyScaleImg.Source = new FormatConvertedBitmap(colorImage, PixelFormats.Gray32Float, null, 0);
                        // The color bitmap's alpha, used as a mask, keeps the transparent areas
                        // that Gray32Float drops.
                        autoGreyScaleImg.OpacityMask = new ImageBrush(colorImage);
                    }
                    catch { }
                });
            }
        }
    }
}
