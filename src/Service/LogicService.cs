/*
 * Builds the seven Logic objects once, at construction, and gives each the same three service
 * instances. Any state those services hold, such as the workbooks DbService keeps cached, is
 * therefore shared by all of them.
 */
namespace ObbeLia.Service
{
    /// <summary>
    /// Creates each Logic class once and hands it the shared data services.
    /// </summary>
    public class LogicService : ILogicService
    {
        public Logic취수시설 취수시설 { get; }
        public Logic정수시설 정수시설 { get; }
        public Logic배수지 배수지 { get; }
        public Logic가압장 가압장 { get; }
        public Logic관로 관로 { get; }
        public Logic기타 기타 { get; }
        public Logic운영비 운영비 { get; }

        public LogicService(IDbService db, IQtyDbService qty, IRateDbService rate)
        {
            // The initializer sets db, qty and rate only after each Logic constructor has run, so
            // those constructors see them unset.
            취수시설 = new Logic취수시설 { db = db, qty = qty, rate = rate };
            정수시설 = new Logic정수시설 { db = db, qty = qty, rate = rate };
            배수지 = new Logic배수지 { db = db, qty = qty, rate = rate };
            가압장 = new Logic가압장 { db = db, qty = qty, rate = rate };
            관로 = new Logic관로 { db = db, qty = qty, rate = rate };
            기타 = new Logic기타 { db = db, qty = qty, rate = rate };
            운영비 = new Logic운영비 { db = db, qty = qty, rate = rate };
        }
    }
}
