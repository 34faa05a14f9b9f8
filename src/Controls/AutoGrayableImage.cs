/*
 * An Image subclass that shows a grayscale copy of its picture while disabled and the color
 * picture again when re-enabled. The static constructor attaches a callback to IsEnabled, and that
 * callback rebuilds Source and OpacityMask on each change. Because the grayscale source keeps the
 * color bitmap as its inner Source, the enabled branch can unwrap it back.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace ObbeLia.Controls
{
    public class AutoGrayableImage : Image
    {
        /// <summary>
        /// Overriding the metadata routes every IsEnabled change on this type through the callback
        /// below, with true as the default.
        /// </summary>
        static AutoGrayableImage()
        {
            // Override the metadata of the IsEnabled proeprty.
            IsEnabledProperty.OverrideMetadata(typeof(AutoGrayableImage),
                new FrameworkPropertyMetadata(true, new PropertyChangedCallback(OnAutoGreyScaleImageIsEnabledPropertyChanged)));
        }

        // IsEnabled가 변경되면 Grayscale로 변경합니다.
        static void OnAutoGreyScaleImageIsEnabledPropertyChanged(DependencyObject source, DependencyPropertyChangedEventArgs args)
        {
            AutoGrayableImage autoGreyScaleImg = source as AutoGrayableImage;

            // The callback fires on both transitions, so the new value picks the branch.
            bool isEnabled = Convert.ToBoolean(args.NewValue);
            if (autoGreyScaleImg != null)
            {
                if (!isEnabled)
                {
                    if (autoGreyScaleImg.Source == null) { return; }

                    Uri uri;
                    // If the image is already grayscale, the URI comes from the wrapped color
                    // bitmap rather than the wrapper, so disabling twice still reloads the
                    // original file.
                    if (autoGreyScaleImg.Source is FormatConvertedBitmap) {
                        uri = new Uri((autoGreyScaleImg.Source as FormatConvertedBitmap).Source.ToString());
                    }
                    else
                    {
                        uri = new Uri(autoGreyScaleImg.Source.ToString());
                    }

                    var colorImage = new BitmapImage(uri);
                    // Gray32Float carries no alpha channel, so the brush on the next line restores
                    // the color image's transparent areas as an opacity mask.
                    autoGreyScaleImg.Source = new FormatConvertedBitmap(colorImage, PixelFormats.Gray32Float, null, 0);
                    autoGreyScaleImg.OpacityMask = new ImageBrush(colorImage);
                }
                else
                {
                    // Return original image.
                    if (autoGreyScaleImg.Source is FormatConvertedBitmap)
                    {
                        // The wrapped bitmap is the color image loaded when the control was
                        // disabled.
                        autoGreyScaleImg.Source = (autoGreyScaleImg.Source as FormatConvertedBitmap).Source;
                    }
                    else if (autoGreyScaleImg.Source != null)
                    {
                        // Any other source is reloaded from its URI into a default-format wrapper;
                        // an image with no source keeps none.
                        var colorImage = new BitmapImage(new Uri(autoGreyScaleImg.Source.ToString()));
                        autoGreyScaleImg.Source = new FormatConvertedBitmap(colorImage, PixelFormats.Default, null, 0);
                    }
                    // Without clearing the mask, the grayscale-era brush would keep shaping the
                    // restored image.
                    autoGreyScaleImg.OpacityMask = null;
                }
            }
        }
    }
}
