using System;

namespace ObbeLia.Service
{
    public partial class Logic운영비
    {
        private double 펌프비용(double 시설용량, double 시설이용률, double 양정)
        {
            throw new NotImplementedException();
        }
    }
}
