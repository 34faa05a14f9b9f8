/*
 * Plain property bags, one class per kind of estimate sheet, that carry the starting inputs of
 * that sheet, with no constructors, logic or checks, so each value is whatever was last assigned.
 * Numeric entries are mostly double? so an empty cell can stay null instead of turning into 0.
 * Choices are held as text and yes/no entries as bool, which start false when never set. 고도처리_값
 * adds nothing to 급속여과_값, so any member added to 급속여과_값 also appears on 고도처리_값.
 */
namespace ObbeLia.Service
{
    /// <summary>
    /// The default inputs of a 집수매거 sheet, as DefaultDbService.Load reads them from 초기값.xlsx.
    /// </summary>
    public class 집수매거_값
    {
        /// <summary>
        /// Null when no default is given; arithmetic on a null double? gives null, so a caller has
        /// to handle the null before using it as a number.
        /// </summary>
        public double? 시설용량 { get; set; }
        /// <summary>
        /// Held as a number here, while 신설관로_값, 관세척및관갱생_값 and 기타공사_값 hold every 관경 as text, so
        /// copying one into another needs a conversion.
        /// </summary>
        public double? 관경 { get; set; }
        public double? 가물막이 { get; set; }
        /// <summary>
        /// 할증 is text in every class of this file, never a number, and stays null when no default
        /// is set.
        /// </summary>
        public string 할증 { get; set; }
    }

    /// <summary>
    /// The default inputs of a 침사지 sheet, as DefaultDbService.Load reads them from 초기값.xlsx.
    /// </summary>
    public class 침사지_값
    {
        public double? 시설용량 { get; set; }
        public double? 풍화암 { get; set; }
        public double? 연암 { get; set; }
        public string 가시설 { get; set; }
        /// <summary>
        /// Text in this class but a bool in 취수펌프장_값, 가압장_값 and 배수지_값, so this value cannot be
        /// copied between those classes as it is.
        /// </summary>
        public string 말뚝기초 { get; set; }
        public string 방수종류 { get; set; }
        public string 할증 { get; set; }
    }

    /// <summary>
    /// The default inputs of a 취수펌프장 sheet, as DefaultDbService.Load reads them from 초기값.xlsx.
    /// </summary>
    public class 취수펌프장_값
    {
        public double? 시설용량 { get; set; }
        public double? 풍화암 { get; set; }
        public double? 연암 { get; set; }
        public string 가시설 { get; set; }
        /// <summary>
        /// An unset bool reads false, so a missing default and an explicit no cannot be told apart
        /// here.
        /// </summary>
        public bool 말뚝기초 { get; set; }
        public string 방수종류 { get; set; }
        public double? 인버터개수 { get; set; }
        public double? 한전직영비 { get; set; }
        /// <summary>
        /// The only numeric member of this class that is not nullable: when unset it reads 0, not
        /// null, unlike 가압장_값.양정 and 급속여과_값.송수펌프양정.
        /// </summary>
        public double 펌프양정 { get; set; }
        public string 할증 { get; set; }
    }

    /// <summary>
    /// The default inputs of a 강변여과방사형 sheet, as DefaultDbService.Load reads them from 초기값.xlsx.
    /// </summary>
    public class 강변여과방사형_값
    {
        /// <summary>
        /// This class has no 시설용량; each 수평착정 part comes as a name and spec in text plus a quantity
        /// held separately below.
        /// </summary>
        public string 수평착정공사명 { get; set; }
        public string 수평착정공사규격 { get; set; }
        public string 수평착정자재명 { get; set; }
        public string 수평착정자재규격 { get; set; }
        /// <summary>
        /// The same 수직정규격 and 수직정 pair as in 강변여과수직형_값, which holds only that pair and 할증.
        /// </summary>
        public string 수직정규격 { get; set; }
        public double? 수직정 { get; set; }
        public double? 수평착정공사 { get; set; }
        public double? 수평착정자재 { get; set; }
        public string 할증 { get; set; }
    }

    /// <summary>
    /// The default inputs of a 강변여과수직형 sheet, as DefaultDbService.Load reads them from 초기값.xlsx.
    /// </summary>
    public class 강변여과수직형_값
    {
        public string 수직정규격 { get; set; }
        public double? 수직정 { get; set; }
        public string 할증 { get; set; }
    }

    /// <summary>
    /// The default inputs of a 급속여과 sheet, as DefaultDbService.Load reads them from 초기값.xlsx.
    /// </summary>
    public class 급속여과_값
    {
        public double? 시설용량 { get; set; }
        public double? 풍화암 { get; set; }
        public double? 연암 { get; set; }
        public string 부지정지토공 { get; set; }
        public string 방수종류 { get; set; }
        public string 할증 { get; set; }
        /// <summary>
        /// Each stage from here to 농축 comes as three members: a text choice, a 가시설 text and a 말뚝기초
        /// bool, with the suffix joined directly to the stage name.
        /// </summary>
        public string 착수 { get; set; }
        public string 착수가시설 { get; set; }
        public bool 착수말뚝기초 { get; set; }
        public string 혼화 { get; set; }
        public string 혼화가시설 { get; set; }
        public bool 혼화말뚝기초 { get; set; }
        public string 응집침전 { get; set; }
        public string 응집침전가시설 { get; set; }
        public bool 응집침전말뚝기초 { get; set; }
        public string 여과 { get; set; }
        public string 여과가시설 { get; set; }
        public bool 여과말뚝기초 { get; set; }
        public string 고도산화 { get; set; }
        public string 고도산화가시설 { get; set; }
        public bool 고도산화말뚝기초 { get; set; }
        public string 활성탄 { get; set; }
        public string 활성탄가시설 { get; set; }
        public bool 활성탄말뚝기초 { get; set; }
        public string 정수지역세송수펌프 { get; set; }
        public string 정수지역세송수펌프가시설 { get; set; }
        public bool 정수지역세송수펌프말뚝기초 { get; set; }
        public string 여과배출수 { get; set; }
        public string 여과배출수가시설 { get; set; }
        public bool 여과배출수말뚝기초 { get; set; }
        public string GAC배출수 { get; set; }
        public string GAC배출수가시설 { get; set; }
        public bool GAC배출수말뚝기초 { get; set; }
        public string 배슬러지 { get; set; }
        public string 배슬러지가시설 { get; set; }
        public bool 배슬러지말뚝기초 { get; set; }
        public string 슬러지펌프 { get; set; }
        public string 슬러지펌프가시설 { get; set; }
        public bool 슬러지펌프말뚝기초 { get; set; }
        public string 농축 { get; set; }
        public string 농축가시설 { get; set; }
        public bool 농축말뚝기초 { get; set; }
        /// <summary>
        /// The building entries are plain bools, so each building defaults to false when nothing is
        /// set.
        /// </summary>
        public bool 관리동 { get; set; }
        public bool 창고경비실 { get; set; }
        public bool 약품투입동 { get; set; }
        public bool 염소투입동 { get; set; }
        public bool 탈수기동 { get; set; }
        public bool 주전기실 { get; set; }
        public bool 약품주입 { get; set; }
        /// <summary>
        /// The only text choice among the equipment entries; the others in this group are bools or
        /// numbers.
        /// </summary>
        public string 소독설비 { get; set; }
        public bool 탈수설비 { get; set; }
        /// <summary>
        /// Nullable here and in 완속여과_값, unlike 취수펌프장_값.펌프양정, which reads 0 when unset.
        /// </summary>
        public double? 송수펌프양정 { get; set; }
        public bool 변전소설비 { get; set; }
        public bool 동력제어설비 { get; set; }
        public bool 건축전기설비 { get; set; }
        /// <summary>
        /// 인버터개수, 배관길이 and 한전직영비 are numbers; a count such as 인버터개수 is still a double?, so the type
        /// does not stop a fractional value.
        /// </summary>
        public double? 인버터개수 { get; set; }
        public double? 배관길이 { get; set; }
        public double? 한전직영비 { get; set; }
        public bool 계측제어설비 { get; set; }
    }

    /// <summary>
    /// The default inputs of a 고도처리 sheet: the same inputs as 급속여과_값, read from their own
    /// sheet of 초기값.xlsx.
    /// </summary>
    public class 고도처리_값 : 급속여과_값
    {
    }

    /// <summary>
    /// The default inputs of a 완속여과 sheet, as DefaultDbService.Load reads them from 초기값.xlsx.
    /// </summary>
    public class 완속여과_값
    {
        /// <summary>
        /// The same shape as 급속여과_값 with fewer stages and buildings, but the two types are
        /// unrelated, so neither can stand in for the other.
        /// </summary>
        public double? 시설용량 { get; set; }
        public double? 풍화암 { get; set; }
        public double? 연암 { get; set; }
        public string 부지정지토공 { get; set; }
        public string 방수종류 { get; set; }
        public string 할증 { get; set; }
        public string 착수 { get; set; }
        /// <summary>
        /// Stage members here join the suffix with an underscore (착수_가시설), whereas 급속여과_값 joins it
        /// directly (착수가시설), so a stage both classes have is not reachable by the same member name
        /// in each.
        /// </summary>
        public string 착수_가시설 { get; set; }
        public bool 착수_말뚝기초 { get; set; }
        public string 침전 { get; set; }
        public string 침전_가시설 { get; set; }
        public bool 침전_말뚝기초 { get; set; }
        public string 여과 { get; set; }
        public string 여과_가시설 { get; set; }
        public bool 여과_말뚝기초 { get; set; }
        public string 정수지 { get; set; }
        public string 정수지_가시설 { get; set; }
        public bool 정수지_말뚝기초 { get; set; }
        public bool 관리동 { get; set; }
        public bool 창고경비실 { get; set; }
        /// <summary>
        /// 염소투입동 is the only chemical building here; there is no 약품투입동, 탈수기동, 주전기실, 약품주입 or 탈수설비.
        /// </summary>
        public bool 염소투입동 { get; set; }
        public string 소독설비 { get; set; }
        public double? 송수펌프양정 { get; set; }
        public bool 변전소설비 { get; set; }
        public bool 동력제어설비 { get; set; }
        public bool 건축전기설비 { get; set; }
        public double? 인버터개수 { get; set; }
        public double? 배관길이 { get; set; }
        public double? 한전직영비 { get; set; }
        public bool 계측제어설비 { get; set; }
    }

    /// <summary>
    /// The default inputs of a 가압장 sheet, as DefaultDbService.Load reads them from 초기값.xlsx.
    /// </summary>
    public class 가압장_값
    {
        /// <summary>
        /// A text choice that opens this class; its other members follow the pump-station pattern
        /// of 취수펌프장_값.
        /// </summary>
        public string 종류 { get; set; }
        public double? 시설용량 { get; set; }
        public double? 풍화암 { get; set; }
        public double? 연암 { get; set; }
        public string 가시설 { get; set; }
        public bool 말뚝기초 { get; set; }
        public string 방수종류 { get; set; }
        public double? 인버터개수 { get; set; }
        public double? 한전직영비 { get; set; }
        /// <summary>
        /// Named 양정 here but 펌프양정 in 취수펌프장_값, and nullable here while that one is not.
        /// </summary>
        public double? 양정 { get; set; }
        public string 할증 { get; set; }
    }

    /// <summary>
    /// The default inputs of a 배수지 sheet, as DefaultDbService.Load reads them from 초기값.xlsx.
    /// </summary>
    public class 배수지_값
    {
        public double? 시설용량 { get; set; }
        public double? 풍화암 { get; set; }
        public double? 연암 { get; set; }
        /// <summary>
        /// Like the filtration classes, this one has 부지정지토공 as a text choice next to its single 가시설
        /// and 말뚝기초.
        /// </summary>
        public string 부지정지토공 { get; set; }
        public string 가시설 { get; set; }
        public bool 말뚝기초 { get; set; }
        public string 방수종류 { get; set; }
        public string 할증 { get; set; }
    }

    /// <summary>
    /// The default inputs of a 신설관로 sheet, as DefaultDbService.Load reads them from 초기값.xlsx.
    /// </summary>
    public class 신설관로_값
    {
        /// <summary>
        /// Every member carries its work section as a prefix, and each section has its own 할증 text,
        /// so one sheet holds several independent surcharge choices.
        /// </summary>
        public string 신설관로_관종 { get; set; }
        public string 신설관로_관경 { get; set; }
        public string 신설관로_포장조건 { get; set; }
        public string 신설관로_터파기조건 { get; set; }
        public string 신설관로_가시설 { get; set; }
        /// <summary>
        /// 관연장 and 암 are the numeric inputs of the main pipe section; its 관종, 관경 and conditions are
        /// text.
        /// </summary>
        public double? 신설관로_관연장 { get; set; }
        public double? 신설관로_암 { get; set; }
        public string 신설관로_할증 { get; set; }
        public string 하천횡단구간_관경 { get; set; }
        public double? 하천횡단구간_연장 { get; set; }
        public string 하천횡단구간_할증 { get; set; }
        public string 직관보호공구간_관경 { get; set; }
        public double? 직관보호공구간_연장 { get; set; }
        public string 직관보호공구간_할증 { get; set; }
        public string 부단수천공차단_공종 { get; set; }
        public string 부단수천공차단_관경 { get; set; }
        /// <summary>
        /// A count of places, yet typed double? like the lengths, so zero, null and fractions are
        /// all representable.
        /// </summary>
        public double? 부단수천공차단_개소수 { get; set; }
        public string 부단수천공차단_가배관_관경 { get; set; }
        public double? 부단수천공차단_가배관_연장 { get; set; }
        public string 부단수천공차단_할증 { get; set; }
        public string 교량관매달기_관경 { get; set; }
        public double? 교량관매달기_연장 { get; set; }
        public string 교량관매달기_할증 { get; set; }
        public string 추진공사_공종 { get; set; }
        /// <summary>
        /// 추진공사 carries two diameters, one for 본관 and one for 추진외관, plus a separate 가시설 text for
        /// each of its two 기지.
        /// </summary>
        public string 추진공사_관경_본관 { get; set; }
        public string 추진공사_관경_추진외관 { get; set; }
        public string 추진공사_추진범위 { get; set; }
        public double? 추진공사_연장 { get; set; }
        public string 추진공사_지반조건 { get; set; }
        public string 추진공사_추진기지_가시설 { get; set; }
        public string 추진공사_도달기지_가시설 { get; set; }
        public string 추진공사_할증 { get; set; }
        /// <summary>
        /// BOX추진공사 has only a length and a 할증, with no 관경 member.
        /// </summary>
        public double? BOX추진공사_연장 { get; set; }
        public string BOX추진공사_할증 { get; set; }
        public string 해저관로_관경 { get; set; }
        public double? 해저관로_연장 { get; set; }
        public string 해저관로_할증 { get; set; }
        public string 터널_공법 { get; set; }
        public string 터널_관경 { get; set; }
        public double? 터널_연장 { get; set; }
        public string 터널_할증 { get; set; }
        /// <summary>
        /// The only section of this sheet with no 할증 member.
        /// </summary>
        public double? 전기방식_연장 { get; set; }
    }

    /// <summary>
    /// The default inputs of a 관세척및관갱생 sheet, as DefaultDbService.Load reads them from 초기값.xlsx.
    /// </summary>
    public class 관세척및관갱생_값
    {
        /// <summary>
        /// Two parallel groups, 관세척 and 관갱생, each with 구분, 관경, 수량 and its own 할증.
        /// </summary>
        public string 관세척_구분 { get; set; }
        public string 관세척_관경 { get; set; }
        public double? 관세척_수량 { get; set; }
        public string 관세척_할증 { get; set; }
        public string 관갱생_구분 { get; set; }
        public string 관갱생_관경 { get; set; }
        public double? 관갱생_수량 { get; set; }
        public string 관갱생_할증 { get; set; }
    }

    /// <summary>
    /// The default inputs of a 기타공사 sheet, as DefaultDbService.Load reads them from 초기값.xlsx.
    /// 기존구조물철거_구분 and 기존구조물철거_구조물 are not loaded and stay null.
    /// </summary>
    public class 기타공사_값
    {
        /// <summary>
        /// Each section of this sheet pairs its numbers with its own 할증 text, as in 신설관로_값.
        /// </summary>
        public double? 진입도로_연장 { get; set; }
        public double? 진입도로_절토 { get; set; }
        public string 진입도로_할증 { get; set; }
        public double? 가물막이_연장 { get; set; }
        public string 가물막이_할증 { get; set; }
        public string 소규모유량수압감시_관경 { get; set; }
        public double? 소규모유량수압감시_수량 { get; set; }
        public string 소규모유량수압감시_할증 { get; set; }
        public string 스마트미터링_관경 { get; set; }
        public double? 스마트미터링_수량 { get; set; }
        /// <summary>
        /// 스마트미터링 is the one section with two numeric inputs besides its 관경.
        /// </summary>
        public double? 스마트미터링_디지털이미지전송장치 { get; set; }
        public string 스마트미터링_할증 { get; set; }
        /// <summary>
        /// These 관세척공사 members are separate from the 관세척 members of 관세척및관갱생_값; the two types share
        /// no base.
        /// </summary>
        public string 관세척공사_공법 { get; set; }
        public string 관세척공사_관경 { get; set; }
        public double? 관세척공사_수량 { get; set; }
        public string 관세척공사_할증 { get; set; }
        public string 자동드레인_관경 { get; set; }
        public double? 자동드레인_수량 { get; set; }
        public string 자동드레인_할증 { get; set; }
        public string 정밀여과장치_관경 { get; set; }
        public double? 정밀여과장치_수량 { get; set; }
        public string 정밀여과장치_할증 { get; set; }
        /// <summary>
        /// The 기존구조물철거 members are split: 용량 and 할증 sit here, the other two at the end of the
        /// class.
        /// </summary>
        public double? 기존구조물철거_용량 { get; set; }
        public string 기존구조물철거_할증 { get; set; }
        /// <summary>
        /// 밸브실 has only text members and no quantity or length.
        /// </summary>
        public string 밸브실_종류 { get; set; }
        public string 밸브실_관경 { get; set; }
        public string 밸브실_가시설 { get; set; }
        public string 밸브실_할증 { get; set; }
        public string 기존구조물철거_구분 { get; set; }
        public string 기존구조물철거_구조물 { get; set; }
    }
}
