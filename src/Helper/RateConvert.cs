/*
 * An extension method that turns a comma-separated list of surcharge names into one multiplier. It
 * starts at 1.0 and multiplies in the value of each name found in 노무비할증. For example, "A,B" with
 * A=1.2 and B=1.5 gives 1.8. Unknown names are skipped, and null or empty input returns 1.0.
 */
using System;
using System.Linq;
using ObbeLia.Model;
using ObbeLia.Service;
using CommonServiceLocator;

namespace ObbeLia.Helper
{
    public static class RateConvert
    {
        public static double LaborRate(this string rateString)
        {
            var defaultRate = 1.0;

            if (String.IsNullOrEmpty(rateString)){ return defaultRate; }

            var 노무비 = ServiceLocator.Current.GetInstance<IRateDbService>().노무비할증;

            // Keys are not trimmed, so " B" does not match "B".
            var keys = rateString.Split(new char[] { ',' });
            foreach (var item in keys)
            {
                // When several entries share a name, only the first one counts.
                var r = 노무비.FirstOrDefault(n => n.name == item);
                if (r != null)
                {
                    defaultRate *= r.value;
                }
            }
            return defaultRate;
        }
    }
}
