namespace ObbeLia.Service
{
    public partial class Logic운영비
    {
        /// <summary>
        /// The yearly electricity cost, in won, of pumping the average flow (시설용량 ㎥/일 at
        /// 시설이용률 %) against 양정 m all year: 9.8 × Q(㎥/s) × H / 효율 kW, for 8,760 hours, at the
        /// unit price per kWh.
        /// </summary>
        private double 펌프비용(double 시설용량, double 시설이용률, double 양정)
        {
            const double 효율 = 0.7;
            const double 전력단가 = 100;
            var 유량 = 시설용량 * 시설이용률 / 100 / 86400;
            var 동력 = 9.8 * 유량 * 양정 / 효율;
            return 동력 * 24 * 365 * 전력단가;
        }
    }
}
