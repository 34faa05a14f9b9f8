/*
 * A one-way WPF value converter that turns a numeric value into a disinfection-facility label.
 * Values below 100000 map to 저농도차염 and values above 200000 map to 고농도차염. Anything else, such as
 * 150000, a null value or a non-double, maps to 소독설비명.
 */
using ObbeLia.Model;
using System;
using System.Windows;
using System.Windows.Data;

namespace ObbeLia.Controls
{
    public class 소독설비Converter : IValueConverter
    {

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A new DataProvider is created on each conversion to read the three label strings.
            DataProvider lib = new DataProvider();
            if (value != null)
            {
                if (value is double)
                {
                    double v = (double)value;
                    if (v < 100000) return lib.저농도차염;
                    if (v > 200000) return lib.고농도차염;
                }
            }
            return lib.소독설비명;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Binding back from the label is not supported and yields null.
            return null;
        }
    }
}
