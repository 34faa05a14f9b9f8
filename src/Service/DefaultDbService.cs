/*
 * Loads default input values from a spreadsheet workbook into thirteen objects, one per worksheet.
 * The constructor takes an IDbService from the global service locator. Load then gets the workbook
 * from that service, visits each named worksheet in turn and copies hard-coded cells into the
 * matching object. Each read checks HasData first, so a blank cell becomes null, or false for a
 * yes/no flag. A flag is true only for the text "있음". Once every sheet is read, the workbook is
 * disposed and a full garbage collection is forced, so Load has to run before anything relies on
 * the defaults.
 */
using CommonServiceLocator;
using DevExpress.Spreadsheet;
using ObbeLia.Service;
using System;

namespace ObbeLia.Service
{
    /// <summary>
    /// Holds thirteen default objects. Each property starts as a new empty instance, and Load
    /// writes into those same instances instead of replacing them. A caller that took a reference
    /// before Load therefore sees the loaded values afterwards. The public setters let outside code
    /// swap an instance; Load then fills whatever object the property holds at that moment.
    /// </summary>
    public class DefaultDbService : IDefaultDbService
    {
        /// <summary>
        /// Set once in the constructor and read only by Load, which uses it to reach the workbook
        /// of initial values under 토목.단가및비율.
        /// </summary>
        IDbService _dbService;
        /// <summary>
        /// These initializers let Load assign members without null checks on the containing
        /// objects, as long as no caller has set one of these properties to null.
        /// </summary>
        public 집수매거_값 집수매거_기본값 { get; set; } = new 집수매거_값();
        public 침사지_값 침사지_기본값 { get; set; } = new 침사지_값();
        public 취수펌프장_값 취수펌프장_기본값 { get; set; } = new 취수펌프장_값();
        public 강변여과방사형_값 강변여과방사형_기본값 { get; set; } = new 강변여과방사형_값();
        public 강변여과수직형_값 강변여과수직형_기본값 { get; set; } = new 강변여과수직형_값();
        public 급속여과_값 급속여과_기본값 { get; set; } = new 급속여과_값();
        public 고도처리_값 고도처리_기본값 { get; set; } = new 고도처리_값();
        public 완속여과_값 완속여과_기본값 { get; set; } = new 완속여과_값();
        public 가압장_값 가압장_기본값 { get; set; } = new 가압장_값();
        public 배수지_값 배수지_기본값 { get; set; } = new 배수지_값();
        public 신설관로_값 신설관로_기본값 { get; set; } = new 신설관로_값();
        public 관세척및관갱생_값 관세척및관갱생_기본값 { get; set; } = new 관세척및관갱생_값();
        public 기타공사_값 기타공사_기본값 { get; set; } = new 기타공사_값();

        /// <summary>
        /// Resolves IDbService through the global CommonServiceLocator, so ServiceLocator.Current
        /// must be configured with that service before this constructor runs. The lookup happens
        /// once, here, so locator problems surface at construction and not inside Load.
        /// </summary>
        public DefaultDbService()
        {
            _dbService = ServiceLocator.Current.GetInstance<IDbService>();
        }

        /// <summary>
        /// Copies the spreadsheet defaults into the thirteen objects in a fixed order, sheet by
        /// sheet. Every listed member is overwritten on each call: a blank cell sets numbers and
        /// text to null and flags to false, except 펌프양정 on 취수펌프장, which gets 0. Values assigned
        /// before Load therefore don't survive it. Cell addresses are hard-coded, so moving or
        /// inserting a row or column in the workbook changes what each member receives.
        /// </summary>
        public void Load()
        {
            // The workbook is disposed at the end of this method, so whether a second call to Load
            // works depends on what x초기값 returns after that disposal.
            Workbook workbook = _dbService.토목.단가및비율.x초기값;

            #region 1. 취수 관련 기본값
            #region 집수매거
            // Every read below follows one pattern: HasData decides whether the cell is used at
            // all, then NumericValue or TextValue picks the type the member expects. HasData only
            // tests that the cell isn't empty and doesn't check the value's type, so a text entry
            // in a cell meant for a number still reaches NumericValue.
            Worksheet sheet = workbook.Worksheets["집수매거"];
            // Example: C3 holding 1200 gives 시설용량 = 1200, while a blank C3 gives null instead of
            // 0, so later code can tell a missing value from a real zero.
            집수매거_기본값.시설용량 = sheet.Cells["C3"].HasData ? sheet.Cells["C3"].Value.NumericValue : null;
            집수매거_기본값.관경 = sheet.Cells["C4"].HasData ? sheet.Cells["C4"].Value.NumericValue : null;
            // C5 is skipped on this sheet; the reads jump from C4 to C6.
            집수매거_기본값.가물막이 = sheet.Cells["C6"].HasData ? sheet.Cells["C6"].Value.NumericValue : null;
            // 할증 is kept as the cell's text and not parsed into a number; every 할증 read in Load
            // takes TextValue this way.
            집수매거_기본값.할증 = sheet.Cells["C7"].HasData ? sheet.Cells["C7"].Value.TextValue : null;
            #endregion

            #region 침사지
            // C4 isn't read on this sheet; 풍화암 and 연암 come from C5 and C6.
            sheet = workbook.Worksheets["침사지"];
            침사지_기본값.시설용량 = sheet.Cells["C3"].HasData ? sheet.Cells["C3"].Value.NumericValue : null;
            침사지_기본값.풍화암 = sheet.Cells["C5"].HasData ? sheet.Cells["C5"].Value.NumericValue : null;
            침사지_기본값.연암 = sheet.Cells["C6"].HasData ? sheet.Cells["C6"].Value.NumericValue : null;
            침사지_기본값.가시설 = sheet.Cells["C7"].HasData ? sheet.Cells["C7"].Value.TextValue : null;
            // Here 말뚝기초 is stored as raw text, whereas 취수펌프장, 가압장 and 배수지 turn their 말뚝기초 cell
            // into a bool by comparing it with "있음".
            침사지_기본값.말뚝기초 = sheet.Cells["C8"].HasData ? sheet.Cells["C8"].Value.TextValue : null;
            침사지_기본값.방수종류 = sheet.Cells["C9"].HasData ? sheet.Cells["C9"].Value.TextValue : null;
            침사지_기본값.할증 = sheet.Cells["C10"].HasData ? sheet.Cells["C10"].Value.TextValue : null;
            #endregion

            #region 취수펌프장
            // C3 and C5 to C13 are read; C4 is skipped, as on 침사지.
            sheet = workbook.Worksheets["취수펌프장"];
            취수펌프장_기본값.시설용량 = sheet.Cells["C3"].HasData ? sheet.Cells["C3"].Value.NumericValue : null;
            취수펌프장_기본값.풍화암 = sheet.Cells["C5"].HasData ? sheet.Cells["C5"].Value.NumericValue : null;
            취수펌프장_기본값.연암 = sheet.Cells["C6"].HasData ? sheet.Cells["C6"].Value.NumericValue : null;
            취수펌프장_기본값.가시설 = sheet.Cells["C7"].HasData ? sheet.Cells["C7"].Value.TextValue : null;
            // A flag is true only when the cell text equals "있음" exactly, since string == is an
            // ordinal comparison, so a trailing space makes it false. A blank cell yields null,
            // which compares unequal, so the flag is false.
            취수펌프장_기본값.말뚝기초 = (sheet.Cells["C8"].HasData ? sheet.Cells["C8"].Value.TextValue : null) == "있음";
            취수펌프장_기본값.방수종류 = sheet.Cells["C9"].HasData ? sheet.Cells["C9"].Value.TextValue : null;
            취수펌프장_기본값.인버터개수 = sheet.Cells["C10"].HasData ? sheet.Cells["C10"].Value.NumericValue : null;
            취수펌프장_기본값.한전직영비 = sheet.Cells["C11"].HasData ? sheet.Cells["C11"].Value.NumericValue : null;
            // Unlike every other numeric read in Load, a blank C12 gives 0 rather than null, so
            // 펌프양정 can't distinguish an empty cell from an entered zero.
            취수펌프장_기본값.펌프양정 = sheet.Cells["C12"].HasData ? sheet.Cells["C12"].Value.NumericValue : 0;
            취수펌프장_기본값.할증 = sheet.Cells["C13"].HasData ? sheet.Cells["C13"].Value.TextValue : null;
            #endregion

            #region 강변여과(방사형집수정)
            // This sheet uses a table layout. Column B holds item names, C their specifications
            // and D the quantities, with rows 4 to 6 as three items and 할증 in D7. B4 isn't read,
            // so the row 4 item contributes only a specification and a quantity.
            sheet = workbook.Worksheets["강변여과(방사형집수정)"];

            강변여과방사형_기본값.수평착정공사명 = sheet.Cells["B5"].HasData ? sheet.Cells["B5"].Value.TextValue : null;
            강변여과방사형_기본값.수평착정공사규격 = sheet.Cells["C5"].HasData ? sheet.Cells["C5"].Value.TextValue : null;
            강변여과방사형_기본값.수평착정자재명 = sheet.Cells["B6"].HasData ? sheet.Cells["B6"].Value.TextValue : null;
            강변여과방사형_기본값.수평착정자재규격 = sheet.Cells["C6"].HasData ? sheet.Cells["C6"].Value.TextValue : null;

            // The order of these assignments has no effect, because each reads its own cell and
            // writes its own member.
            강변여과방사형_기본값.수직정규격 = sheet.Cells["C4"].HasData ? sheet.Cells["C4"].Value.TextValue : null;
            강변여과방사형_기본값.수직정 = sheet.Cells["D4"].HasData ? sheet.Cells["D4"].Value.NumericValue : null;
            강변여과방사형_기본값.수평착정공사 = sheet.Cells["D5"].HasData ? sheet.Cells["D5"].Value.NumericValue : null;
            강변여과방사형_기본값.수평착정자재 = sheet.Cells["D6"].HasData ? sheet.Cells["D6"].Value.NumericValue : null;

            강변여과방사형_기본값.할증 = sheet.Cells["D7"].HasData ? sheet.Cells["D7"].Value.TextValue : null;
            #endregion

            #region 강변여과(수직형집수정)
            // Column meanings match the 방사형 sheet, but only row 4 is used, and 할증 moves up to D5.
            sheet = workbook.Worksheets["강변여과(수직형집수정)"];

            강변여과수직형_기본값.수직정규격 = sheet.Cells["C4"].HasData ? sheet.Cells["C4"].Value.TextValue : null;
            강변여과수직형_기본값.수직정 = sheet.Cells["D4"].HasData ? sheet.Cells["D4"].Value.NumericValue : null;
            강변여과수직형_기본값.할증 = sheet.Cells["D5"].HasData ? sheet.Cells["D5"].Value.TextValue : null;
            #endregion

            #region 표준정수-급속여과
            // Layout: single values in C3 and C7 to C10, a structure table in rows 13 to 24, then
            // column B entries from B28 on. C4 to C6 aren't read.
            sheet = workbook.Worksheets["표준정수-급속여과"];
            급속여과_기본값.시설용량 = sheet.Cells["C3"].HasData ? sheet.Cells["C3"].Value.NumericValue : null;
            급속여과_기본값.풍화암 = sheet.Cells["C7"].HasData ? sheet.Cells["C7"].Value.NumericValue : null;
            급속여과_기본값.연암 = sheet.Cells["C8"].HasData ? sheet.Cells["C8"].Value.NumericValue : null;
            급속여과_기본값.부지정지토공 = sheet.Cells["C9"].HasData ? sheet.Cells["C9"].Value.TextValue : null;
            급속여과_기본값.방수종류 = sheet.Cells["C10"].HasData ? sheet.Cells["C10"].Value.TextValue : null;
            // 할증 is read from B55, below every other cell used on this sheet, even though it is
            // assigned first; the order of assignment doesn't change the result.
            급속여과_기본값.할증 = sheet.Cells["B55"].HasData ? sheet.Cells["B55"].Value.TextValue : null;

            //착수정
            급속여과_기본값.착수 = sheet.Cells["B13"].HasData ? sheet.Cells["B13"].Value.TextValue : null;
            // Rows 13 to 24 each describe one structure with the same three columns: B holds its
            // text, C the 가시설 text and D the 말뚝기초 flag.
            급속여과_기본값.착수가시설 = sheet.Cells["C13"].HasData ? sheet.Cells["C13"].Value.TextValue : null;
            // Example: D13 containing exactly "있음" sets 착수말뚝기초 to true; an empty D13 or any other
            // text sets it false.
            급속여과_기본값.착수말뚝기초 = (sheet.Cells["D13"].HasData ? sheet.Cells["D13"].Value.TextValue : null) == "있음";

            //혼화지
            급속여과_기본값.혼화 = sheet.Cells["B14"].HasData ? sheet.Cells["B14"].Value.TextValue : null;
            급속여과_기본값.혼화가시설 = sheet.Cells["C14"].HasData ? sheet.Cells["C14"].Value.TextValue : null;
            급속여과_기본값.혼화말뚝기초 = (sheet.Cells["D14"].HasData ? sheet.Cells["D14"].Value.TextValue : null) == "있음";

            //응집·침전지
            급속여과_기본값.응집침전 = sheet.Cells["B15"].HasData ? sheet.Cells["B15"].Value.TextValue : null;
            급속여과_기본값.응집침전가시설 = sheet.Cells["C15"].HasData ? sheet.Cells["C15"].Value.TextValue : null;
            급속여과_기본값.응집침전말뚝기초 = (sheet.Cells["D15"].HasData ? sheet.Cells["D15"].Value.TextValue : null) == "있음";

            //여과지
            급속여과_기본값.여과 = sheet.Cells["B16"].HasData ? sheet.Cells["B16"].Value.TextValue : null;
            급속여과_기본값.여과가시설 = sheet.Cells["C16"].HasData ? sheet.Cells["C16"].Value.TextValue : null;
            급속여과_기본값.여과말뚝기초 = (sheet.Cells["D16"].HasData ? sheet.Cells["D16"].Value.TextValue : null) == "있음";

            //고도산화처리
            급속여과_기본값.고도산화 = sheet.Cells["B17"].HasData ? sheet.Cells["B17"].Value.TextValue : null;
            급속여과_기본값.고도산화가시설 = sheet.Cells["C17"].HasData ? sheet.Cells["C17"].Value.TextValue : null;
            급속여과_기본값.고도산화말뚝기초 = (sheet.Cells["D17"].HasData ? sheet.Cells["D17"].Value.TextValue : null) == "있음";

            //활성탄지
            급속여과_기본값.활성탄 = sheet.Cells["B18"].HasData ? sheet.Cells["B18"].Value.TextValue : null;
            급속여과_기본값.활성탄가시설 = sheet.Cells["C18"].HasData ? sheet.Cells["C18"].Value.TextValue : null;
            급속여과_기본값.활성탄말뚝기초 = (sheet.Cells["D18"].HasData ? sheet.Cells["D18"].Value.TextValue : null) == "있음";

            //정수지 세송수펌프
            급속여과_기본값.정수지역세송수펌프 = sheet.Cells["B19"].HasData ? sheet.Cells["B19"].Value.TextValue : null;
            급속여과_기본값.정수지역세송수펌프가시설 = sheet.Cells["C19"].HasData ? sheet.Cells["C19"].Value.TextValue : null;
            급속여과_기본값.정수지역세송수펌프말뚝기초 = (sheet.Cells["D19"].HasData ? sheet.Cells["D19"].Value.TextValue : null) == "있음";

            //여과배출수조
            급속여과_기본값.여과배출수 = sheet.Cells["B20"].HasData ? sheet.Cells["B20"].Value.TextValue : null;
            급속여과_기본값.여과배출수가시설 = sheet.Cells["C20"].HasData ? sheet.Cells["C20"].Value.TextValue : null;
            급속여과_기본값.여과배출수말뚝기초 = (sheet.Cells["D20"].HasData ? sheet.Cells["D20"].Value.TextValue : null) == "있음";

            //GAC배출수조
            급속여과_기본값.GAC배출수 = sheet.Cells["B21"].HasData ? sheet.Cells["B21"].Value.TextValue : null;
            급속여과_기본값.GAC배출수가시설 = sheet.Cells["C21"].HasData ? sheet.Cells["C21"].Value.TextValue : null;
            급속여과_기본값.GAC배출수말뚝기초 = (sheet.Cells["D21"].HasData ? sheet.Cells["D21"].Value.TextValue : null) == "있음";

            //배슬러지조
            급속여과_기본값.배슬러지 = sheet.Cells["B22"].HasData ? sheet.Cells["B22"].Value.TextValue : null;
            급속여과_기본값.배슬러지가시설 = sheet.Cells["C22"].HasData ? sheet.Cells["C22"].Value.TextValue : null;
            급속여과_기본값.배슬러지말뚝기초 = (sheet.Cells["D22"].HasData ? sheet.Cells["D22"].Value.TextValue : null) == "있음";

            //슬러지펌프
            급속여과_기본값.슬러지펌프 = sheet.Cells["B23"].HasData ? sheet.Cells["B23"].Value.TextValue : null;
            급속여과_기본값.슬러지펌프가시설 = sheet.Cells["C23"].HasData ? sheet.Cells["C23"].Value.TextValue : null;
            급속여과_기본값.슬러지펌프말뚝기초 = (sheet.Cells["D23"].HasData ? sheet.Cells["D23"].Value.TextValue : null) == "있음";

            //농축조
            급속여과_기본값.농축 = sheet.Cells["B24"].HasData ? sheet.Cells["B24"].Value.TextValue : null;
            급속여과_기본값.농축가시설 = sheet.Cells["C24"].HasData ? sheet.Cells["C24"].Value.TextValue : null;
            급속여과_기본값.농축말뚝기초 = (sheet.Cells["D24"].HasData ? sheet.Cells["D24"].Value.TextValue : null) == "있음";

            //(1) 관리동
            급속여과_기본값.관리동 = (sheet.Cells["B28"].HasData ? sheet.Cells["B28"].Value.TextValue : null) == "있음";

            //(2) 창고 및 경비실
            급속여과_기본값.창고경비실 = (sheet.Cells["B29"].HasData ? sheet.Cells["B29"].Value.TextValue : null) == "있음";

            //(3) 약품투입동
            급속여과_기본값.약품투입동 = (sheet.Cells["B30"].HasData ? sheet.Cells["B30"].Value.TextValue : null) == "있음";

            //(4) 염소투입동
            급속여과_기본값.염소투입동 = (sheet.Cells["B31"].HasData ? sheet.Cells["B31"].Value.TextValue : null) == "있음";

            //(5) 탈수기동
            급속여과_기본값.탈수기동 = (sheet.Cells["B32"].HasData ? sheet.Cells["B32"].Value.TextValue : null) == "있음";

            //(6) 주전기실
            급속여과_기본값.주전기실 = (sheet.Cells["B33"].HasData ? sheet.Cells["B33"].Value.TextValue : null) == "있음";

            //(4) 약품주입설비
            급속여과_기본값.약품주입 = (sheet.Cells["B37"].HasData ? sheet.Cells["B37"].Value.TextValue : null) == "있음";
            // Among B37 to B39, 소독설비 is the one entry kept as text instead of being compared with
            // "있음".
            급속여과_기본값.소독설비 = sheet.Cells["B38"].HasData ? sheet.Cells["B38"].Value.TextValue : null;
            급속여과_기본값.탈수설비 = (sheet.Cells["B39"].HasData ? sheet.Cells["B39"].Value.TextValue : null) == "있음";
            급속여과_기본값.송수펌프양정 = sheet.Cells["B40"].HasData ? sheet.Cells["B40"].Value.NumericValue : null;

            //(7) 동력제어설비
            급속여과_기본값.변전소설비 = (sheet.Cells["B44"].HasData ? sheet.Cells["B44"].Value.TextValue : null) == "있음";
            // Rows 44 to 46 are flags and rows 47 to 49 numbers. Rows 34 to 36, 41 to 43, 50 to 52
            // and 54 sit between blocks and aren't read.
            급속여과_기본값.동력제어설비 = (sheet.Cells["B45"].HasData ? sheet.Cells["B45"].Value.TextValue : null) == "있음";
            급속여과_기본값.건축전기설비 = (sheet.Cells["B46"].HasData ? sheet.Cells["B46"].Value.TextValue : null) == "있음";
            급속여과_기본값.인버터개수 = sheet.Cells["B47"].HasData ? sheet.Cells["B47"].Value.NumericValue : null;
            급속여과_기본값.배관길이 = sheet.Cells["B48"].HasData ? sheet.Cells["B48"].Value.NumericValue : null;
            급속여과_기본값.한전직영비 = sheet.Cells["B49"].HasData ? sheet.Cells["B49"].Value.NumericValue : null;

            //(8) 계측제어설비
            급속여과_기본값.계측제어설비 = (sheet.Cells["B53"].HasData ? sheet.Cells["B53"].Value.TextValue : null) == "있음";
            #endregion

            #region 표준정수-고도처리
            // Reads exactly the same cells as 표준정수-급속여과, row for row, into a separate object with
            // the same member names. Because the addresses are written out twice instead of
            // shared, a layout change that applies to both sheets has to be made in both blocks.
            sheet = workbook.Worksheets["표준정수-고도처리"];
            고도처리_기본값.시설용량 = sheet.Cells["C3"].HasData ? sheet.Cells["C3"].Value.NumericValue : null;
            고도처리_기본값.풍화암 = sheet.Cells["C7"].HasData ? sheet.Cells["C7"].Value.NumericValue : null;
            고도처리_기본값.연암 = sheet.Cells["C8"].HasData ? sheet.Cells["C8"].Value.NumericValue : null;
            고도처리_기본값.부지정지토공 = sheet.Cells["C9"].HasData ? sheet.Cells["C9"].Value.TextValue : null;
            고도처리_기본값.방수종류 = sheet.Cells["C10"].HasData ? sheet.Cells["C10"].Value.TextValue : null;
            고도처리_기본값.할증 = sheet.Cells["B55"].HasData ? sheet.Cells["B55"].Value.TextValue : null;

            //착수정
            고도처리_기본값.착수 = sheet.Cells["B13"].HasData ? sheet.Cells["B13"].Value.TextValue : null;
            고도처리_기본값.착수가시설 = sheet.Cells["C13"].HasData ? sheet.Cells["C13"].Value.TextValue : null;
            고도처리_기본값.착수말뚝기초 = (sheet.Cells["D13"].HasData ? sheet.Cells["D13"].Value.TextValue : null) == "있음";

            //혼화지
            고도처리_기본값.혼화 = sheet.Cells["B14"].HasData ? sheet.Cells["B14"].Value.TextValue : null;
            고도처리_기본값.혼화가시설 = sheet.Cells["C14"].HasData ? sheet.Cells["C14"].Value.TextValue : null;
            고도처리_기본값.혼화말뚝기초 = (sheet.Cells["D14"].HasData ? sheet.Cells["D14"].Value.TextValue : null) == "있음";

            //응집·침전지
            고도처리_기본값.응집침전 = sheet.Cells["B15"].HasData ? sheet.Cells["B15"].Value.TextValue : null;
            고도처리_기본값.응집침전가시설 = sheet.Cells["C15"].HasData ? sheet.Cells["C15"].Value.TextValue : null;
            고도처리_기본값.응집침전말뚝기초 = (sheet.Cells["D15"].HasData ? sheet.Cells["D15"].Value.TextValue : null) == "있음";

            //여과지
            고도처리_기본값.여과 = sheet.Cells["B16"].HasData ? sheet.Cells["B16"].Value.TextValue : null;
            고도처리_기본값.여과가시설 = sheet.Cells["C16"].HasData ? sheet.Cells["C16"].Value.TextValue : null;
            고도처리_기본값.여과말뚝기초 = (sheet.Cells["D16"].HasData ? sheet.Cells["D16"].Value.TextValue : null) == "있음";

            //고도산화처리
            고도처리_기본값.고도산화 = sheet.Cells["B17"].HasData ? sheet.Cells["B17"].Value.TextValue : null;
            고도처리_기본값.고도산화가시설 = sheet.Cells["C17"].HasData ? sheet.Cells["C17"].Value.TextValue : null;
            고도처리_기본값.고도산화말뚝기초 = (sheet.Cells["D17"].HasData ? sheet.Cells["D17"].Value.TextValue : null) == "있음";

            //활성탄지
            고도처리_기본값.활성탄 = sheet.Cells["B18"].HasData ? sheet.Cells["B18"].Value.TextValue : null;
            고도처리_기본값.활성탄가시설 = sheet.Cells["C18"].HasData ? sheet.Cells["C18"].Value.TextValue : null;
            고도처리_기본값.활성탄말뚝기초 = (sheet.Cells["D18"].HasData ? sheet.Cells["D18"].Value.TextValue : null) == "있음";

            //정수지 세송수펌프
            고도처리_기본값.정수지역세송수펌프 = sheet.Cells["B19"].HasData ? sheet.Cells["B19"].Value.TextValue : null;
            고도처리_기본값.정수지역세송수펌프가시설 = sheet.Cells["C19"].HasData ? sheet.Cells["C19"].Value.TextValue : null;
            고도처리_기본값.정수지역세송수펌프말뚝기초 = (sheet.Cells["D19"].HasData ? sheet.Cells["D19"].Value.TextValue : null) == "있음";

            //여과배출수조
            고도처리_기본값.여과배출수 = sheet.Cells["B20"].HasData ? sheet.Cells["B20"].Value.TextValue : null;
            고도처리_기본값.여과배출수가시설 = sheet.Cells["C20"].HasData ? sheet.Cells["C20"].Value.TextValue : null;
            고도처리_기본값.여과배출수말뚝기초 = (sheet.Cells["D20"].HasData ? sheet.Cells["D20"].Value.TextValue : null) == "있음";

            //GAC배출수조
            고도처리_기본값.GAC배출수 = sheet.Cells["B21"].HasData ? sheet.Cells["B21"].Value.TextValue : null;
            고도처리_기본값.GAC배출수가시설 = sheet.Cells["C21"].HasData ? sheet.Cells["C21"].Value.TextValue : null;
            고도처리_기본값.GAC배출수말뚝기초 = (sheet.Cells["D21"].HasData ? sheet.Cells["D21"].Value.TextValue : null) == "있음";

            //배슬러지조
            고도처리_기본값.배슬러지 = sheet.Cells["B22"].HasData ? sheet.Cells["B22"].Value.TextValue : null;
            고도처리_기본값.배슬러지가시설 = sheet.Cells["C22"].HasData ? sheet.Cells["C22"].Value.TextValue : null;
            고도처리_기본값.배슬러지말뚝기초 = (sheet.Cells["D22"].HasData ? sheet.Cells["D22"].Value.TextValue : null) == "있음";

            //슬러지펌프
            고도처리_기본값.슬러지펌프 = sheet.Cells["B23"].HasData ? sheet.Cells["B23"].Value.TextValue : null;
            고도처리_기본값.슬러지펌프가시설 = sheet.Cells["C23"].HasData ? sheet.Cells["C23"].Value.TextValue : null;
            고도처리_기본값.슬러지펌프말뚝기초 = (sheet.Cells["D23"].HasData ? sheet.Cells["D23"].Value.TextValue : null) == "있음";

            //농축조
            고도처리_기본값.농축 = sheet.Cells["B24"].HasData ? sheet.Cells["B24"].Value.TextValue : null;
            고도처리_기본값.농축가시설 = sheet.Cells["C24"].HasData ? sheet.Cells["C24"].Value.TextValue : null;
            고도처리_기본값.농축말뚝기초 = (sheet.Cells["D24"].HasData ? sheet.Cells["D24"].Value.TextValue : null) == "있음";

            //(1) 관리동
            고도처리_기본값.관리동 = (sheet.Cells["B28"].HasData ? sheet.Cells["B28"].Value.TextValue : null) == "있음";

            //(2) 창고 및 경비실
            고도처리_기본값.창고경비실 = (sheet.Cells["B29"].HasData ? sheet.Cells["B29"].Value.TextValue : null) == "있음";

            //(3) 약품투입동
            고도처리_기본값.약품투입동 = (sheet.Cells["B30"].HasData ? sheet.Cells["B30"].Value.TextValue : null) == "있음";

            //(4) 염소투입동
            고도처리_기본값.염소투입동 = (sheet.Cells["B31"].HasData ? sheet.Cells["B31"].Value.TextValue : null) == "있음";

            //(5) 탈수기동
            고도처리_기본값.탈수기동 = (sheet.Cells["B32"].HasData ? sheet.Cells["B32"].Value.TextValue : null) == "있음";

            //(6) 주전기실
            고도처리_기본값.주전기실 = (sheet.Cells["B33"].HasData ? sheet.Cells["B33"].Value.TextValue : null) == "있음";

            //(4) 약품주입설비
            고도처리_기본값.약품주입 = (sheet.Cells["B37"].HasData ? sheet.Cells["B37"].Value.TextValue : null) == "있음";
            고도처리_기본값.소독설비 = sheet.Cells["B38"].HasData ? sheet.Cells["B38"].Value.TextValue : null;
            고도처리_기본값.탈수설비 = (sheet.Cells["B39"].HasData ? sheet.Cells["B39"].Value.TextValue : null) == "있음";
            고도처리_기본값.송수펌프양정 = sheet.Cells["B40"].HasData ? sheet.Cells["B40"].Value.NumericValue : null;

            //(7) 동력제어설비
            고도처리_기본값.변전소설비 = (sheet.Cells["B44"].HasData ? sheet.Cells["B44"].Value.TextValue : null) == "있음";
            고도처리_기본값.동력제어설비 = (sheet.Cells["B45"].HasData ? sheet.Cells["B45"].Value.TextValue : null) == "있음";
            고도처리_기본값.건축전기설비 = (sheet.Cells["B46"].HasData ? sheet.Cells["B46"].Value.TextValue : null) == "있음";
            고도처리_기본값.인버터개수 = sheet.Cells["B47"].HasData ? sheet.Cells["B47"].Value.NumericValue : null;
            고도처리_기본값.배관길이 = sheet.Cells["B48"].HasData ? sheet.Cells["B48"].Value.NumericValue : null;
            // B49 closes the numeric block. As on 급속여과, the last flag comes from B53 and 할증 from
            // B55.
            고도처리_기본값.한전직영비 = sheet.Cells["B49"].HasData ? sheet.Cells["B49"].Value.NumericValue : null;

            //(8) 계측제어설비
            고도처리_기본값.계측제어설비 = (sheet.Cells["B53"].HasData ? sheet.Cells["B53"].Value.TextValue : null) == "있음";
            #endregion

            #region 완속여과
            // This sheet has fewer structures, so the same kinds of members sit on different rows
            // than on the two 표준정수 sheets. The structure table covers rows 13 to 16, the flags
            // start at B20, and 할증 is at B42. Member names here put an underscore before 가시설 and
            // 말뚝기초.
            sheet = workbook.Worksheets["완속여과"];
            완속여과_기본값.시설용량 = sheet.Cells["C3"].HasData ? sheet.Cells["C3"].Value.NumericValue : null;
            완속여과_기본값.풍화암 = sheet.Cells["C7"].HasData ? sheet.Cells["C7"].Value.NumericValue : null;
            완속여과_기본값.연암 = sheet.Cells["C8"].HasData ? sheet.Cells["C8"].Value.NumericValue : null;
            완속여과_기본값.부지정지토공 = sheet.Cells["C9"].HasData ? sheet.Cells["C9"].Value.TextValue : null;
            완속여과_기본값.방수종류 = sheet.Cells["C10"].HasData ? sheet.Cells["C10"].Value.TextValue : null;
            완속여과_기본값.할증 = sheet.Cells["B42"].HasData ? sheet.Cells["B42"].Value.TextValue : null;

            완속여과_기본값.착수 = sheet.Cells["B13"].HasData ? sheet.Cells["B13"].Value.TextValue : null;
            완속여과_기본값.착수_가시설 = sheet.Cells["C13"].HasData ? sheet.Cells["C13"].Value.TextValue : null;
            완속여과_기본값.착수_말뚝기초 = (sheet.Cells["D13"].HasData ? sheet.Cells["D13"].Value.TextValue : null) == "있음";

            완속여과_기본값.침전 = sheet.Cells["B14"].HasData ? sheet.Cells["B14"].Value.TextValue : null;
            완속여과_기본값.침전_가시설 = sheet.Cells["C14"].HasData ? sheet.Cells["C14"].Value.TextValue : null;
            완속여과_기본값.침전_말뚝기초 = (sheet.Cells["D14"].HasData ? sheet.Cells["D14"].Value.TextValue : null) == "있음";

            완속여과_기본값.여과 = sheet.Cells["B15"].HasData ? sheet.Cells["B15"].Value.TextValue : null;
            완속여과_기본값.여과_가시설 = sheet.Cells["C15"].HasData ? sheet.Cells["C15"].Value.TextValue : null;
            완속여과_기본값.여과_말뚝기초 = (sheet.Cells["D15"].HasData ? sheet.Cells["D15"].Value.TextValue : null) == "있음";

            완속여과_기본값.정수지 = sheet.Cells["B16"].HasData ? sheet.Cells["B16"].Value.TextValue : null;
            완속여과_기본값.정수지_가시설 = sheet.Cells["C16"].HasData ? sheet.Cells["C16"].Value.TextValue : null;
            완속여과_기본값.정수지_말뚝기초 = (sheet.Cells["D16"].HasData ? sheet.Cells["D16"].Value.TextValue : null) == "있음";

            // (1) 지상시설
            완속여과_기본값.관리동 = (sheet.Cells["B20"].HasData ? sheet.Cells["B20"].Value.TextValue : null) == "있음";
            // B20 to B22 are flags. There are no reads for 약품투입동, 탈수기동 or 주전기실 on this sheet.
            완속여과_기본값.창고경비실 = (sheet.Cells["B21"].HasData ? sheet.Cells["B21"].Value.TextValue : null) == "있음";
            완속여과_기본값.염소투입동 = (sheet.Cells["B22"].HasData ? sheet.Cells["B22"].Value.TextValue : null) == "있음";
            // (2) 약품주입설비
            완속여과_기본값.소독설비 = sheet.Cells["B26"].HasData ? sheet.Cells["B26"].Value.TextValue : null;
            // B26 is text and B27 numeric; rows 23 to 25, 28 to 30, 37 to 39 and 41 aren't read.
            완속여과_기본값.송수펌프양정 = sheet.Cells["B27"].HasData ? sheet.Cells["B27"].Value.NumericValue : null;

            //(7) 동력제어설비
            완속여과_기본값.변전소설비 = (sheet.Cells["B31"].HasData ? sheet.Cells["B31"].Value.TextValue : null) == "있음";
            완속여과_기본값.동력제어설비 = (sheet.Cells["B32"].HasData ? sheet.Cells["B32"].Value.TextValue : null) == "있음";
            완속여과_기본값.건축전기설비 = (sheet.Cells["B33"].HasData ? sheet.Cells["B33"].Value.TextValue : null) == "있음";
            // B34 to B36 take the place that B47 to B49 have on the 표준정수 sheets.
            완속여과_기본값.인버터개수 = sheet.Cells["B34"].HasData ? sheet.Cells["B34"].Value.NumericValue : null;
            완속여과_기본값.배관길이 = sheet.Cells["B35"].HasData ? sheet.Cells["B35"].Value.NumericValue : null;
            완속여과_기본값.한전직영비 = sheet.Cells["B36"].HasData ? sheet.Cells["B36"].Value.NumericValue : null;

            //(8) 계측제어설비
            완속여과_기본값.계측제어설비 = (sheet.Cells["B40"].HasData ? sheet.Cells["B40"].Value.TextValue : null) == "있음";
            #endregion

            #region 가압장
            // Same kinds of fields as 취수펌프장, but with 종류 in C3, so every later value sits one row
            // lower: 시설용량 in C4, 양정 in C13 and 할증 in C14.
            sheet = workbook.Worksheets["가압장"];

            가압장_기본값.종류 = sheet.Cells["C3"].HasData ? sheet.Cells["C3"].Value.TextValue : null;
            가압장_기본값.시설용량 = sheet.Cells["C4"].HasData ? sheet.Cells["C4"].Value.NumericValue : null;
            가압장_기본값.풍화암 = sheet.Cells["C6"].HasData ? sheet.Cells["C6"].Value.NumericValue : null;
            가압장_기본값.연암 = sheet.Cells["C7"].HasData ? sheet.Cells["C7"].Value.NumericValue : null;
            가압장_기본값.가시설 = sheet.Cells["C8"].HasData ? sheet.Cells["C8"].Value.TextValue : null;
            가압장_기본값.말뚝기초 = (sheet.Cells["C9"].HasData ? sheet.Cells["C9"].Value.TextValue : null) == "있음";
            가압장_기본값.방수종류 = sheet.Cells["C10"].HasData ? sheet.Cells["C10"].Value.TextValue : null;
            가압장_기본값.인버터개수 = sheet.Cells["C11"].HasData ? sheet.Cells["C11"].Value.NumericValue : null;
            가압장_기본값.한전직영비 = sheet.Cells["C12"].HasData ? sheet.Cells["C12"].Value.NumericValue : null;
            // A blank C13 gives null here, unlike the 0 used for 펌프양정 on 취수펌프장.
            가압장_기본값.양정 = sheet.Cells["C13"].HasData ? sheet.Cells["C13"].Value.NumericValue : null;
            가압장_기본값.할증 = sheet.Cells["C14"].HasData ? sheet.Cells["C14"].Value.TextValue : null;
            #endregion

            #region 배수지
            // Adds 부지정지토공 text at C7, between 연암 and 가시설, which 침사지 and 취수펌프장 don't read.
            sheet = workbook.Worksheets["배수지"];
            배수지_기본값.시설용량 = sheet.Cells["C3"].HasData ? sheet.Cells["C3"].Value.NumericValue : null;
            배수지_기본값.풍화암 = sheet.Cells["C5"].HasData ? sheet.Cells["C5"].Value.NumericValue : null;
            배수지_기본값.연암 = sheet.Cells["C6"].HasData ? sheet.Cells["C6"].Value.NumericValue : null;
            배수지_기본값.부지정지토공 = sheet.Cells["C7"].HasData ? sheet.Cells["C7"].Value.TextValue : null;
            배수지_기본값.가시설 = sheet.Cells["C8"].HasData ? sheet.Cells["C8"].Value.TextValue : null;
            배수지_기본값.말뚝기초 = (sheet.Cells["C9"].HasData ? sheet.Cells["C9"].Value.TextValue : null) == "있음";
            배수지_기본값.방수종류 = sheet.Cells["C10"].HasData ? sheet.Cells["C10"].Value.TextValue : null;
            배수지_기본값.할증 = sheet.Cells["C11"].HasData ? sheet.Cells["C11"].Value.TextValue : null;
            #endregion
            #endregion

            #region 2. 송수 관련 기본값
            #region 신설관로
            // The sheet holds several independent blocks, each a few rows long and separated by
            // unread rows. Each block has its own member prefix and, except the last, its own 할증.
            // The 신설관로 block covers C4 to C12, followed by 하천횡단구간, 직관보호공구간, 부단수천공차단, 교량관매달기, 추진공사,
            // BOX추진공사, 해저관로, 터널 and 전기방식.
            sheet = workbook.Worksheets["신설관로"];

            신설관로_기본값.신설관로_관종 = sheet.Cells["C4"].HasData ? sheet.Cells["C4"].Value.TextValue : null;
            // 관경 is read as text on this sheet and on the two sheets after it, while 연장 and counts
            // are numeric; on 집수매거 the 관경 member is numeric instead.
            신설관로_기본값.신설관로_관경 = sheet.Cells["C5"].HasData ? sheet.Cells["C5"].Value.TextValue : null;
            신설관로_기본값.신설관로_포장조건 = sheet.Cells["C6"].HasData ? sheet.Cells["C6"].Value.TextValue : null;
            신설관로_기본값.신설관로_터파기조건 = sheet.Cells["C7"].HasData ? sheet.Cells["C7"].Value.TextValue : null;
            신설관로_기본값.신설관로_가시설 = sheet.Cells["C8"].HasData ? sheet.Cells["C8"].Value.TextValue : null;
            // C10 isn't read; the block jumps from 관연장 in C9 to 암 in C11.
            신설관로_기본값.신설관로_관연장 = sheet.Cells["C9"].HasData ? sheet.Cells["C9"].Value.NumericValue : null;
            신설관로_기본값.신설관로_암 = sheet.Cells["C11"].HasData ? sheet.Cells["C11"].Value.NumericValue : null;
            신설관로_기본값.신설관로_할증 = sheet.Cells["C12"].HasData ? sheet.Cells["C12"].Value.TextValue : null;

            신설관로_기본값.하천횡단구간_관경 = sheet.Cells["C16"].HasData ? sheet.Cells["C16"].Value.TextValue : null;
            신설관로_기본값.하천횡단구간_연장 = sheet.Cells["C17"].HasData ? sheet.Cells["C17"].Value.NumericValue : null;
            신설관로_기본값.하천횡단구간_할증 = sheet.Cells["C18"].HasData ? sheet.Cells["C18"].Value.TextValue : null;

            신설관로_기본값.직관보호공구간_관경 = sheet.Cells["C21"].HasData ? sheet.Cells["C21"].Value.TextValue : null;
            신설관로_기본값.직관보호공구간_연장 = sheet.Cells["C22"].HasData ? sheet.Cells["C22"].Value.NumericValue : null;
            신설관로_기본값.직관보호공구간_할증 = sheet.Cells["C23"].HasData ? sheet.Cells["C23"].Value.TextValue : null;

            신설관로_기본값.부단수천공차단_공종 = sheet.Cells["C26"].HasData ? sheet.Cells["C26"].Value.TextValue : null;
            신설관로_기본값.부단수천공차단_관경 = sheet.Cells["C27"].HasData ? sheet.Cells["C27"].Value.TextValue : null;
            신설관로_기본값.부단수천공차단_개소수 = sheet.Cells["C28"].HasData ? sheet.Cells["C28"].Value.NumericValue : null;
            신설관로_기본값.부단수천공차단_가배관_관경 = sheet.Cells["C29"].HasData ? sheet.Cells["C29"].Value.TextValue : null;
            신설관로_기본값.부단수천공차단_가배관_연장 = sheet.Cells["C30"].HasData ? sheet.Cells["C30"].Value.NumericValue : null;
            신설관로_기본값.부단수천공차단_할증 = sheet.Cells["C31"].HasData ? sheet.Cells["C31"].Value.TextValue : null;

            신설관로_기본값.교량관매달기_관경 = sheet.Cells["C34"].HasData ? sheet.Cells["C34"].Value.TextValue : null;
            신설관로_기본값.교량관매달기_연장 = sheet.Cells["C35"].HasData ? sheet.Cells["C35"].Value.NumericValue : null;
            신설관로_기본값.교량관매달기_할증 = sheet.Cells["C36"].HasData ? sheet.Cells["C36"].Value.TextValue : null;

            // 추진공사 has the longest block, C39 to C47, with two 관경 entries and separate 가시설 entries
            // for 추진기지 and 도달기지.
            신설관로_기본값.추진공사_공종 = sheet.Cells["C39"].HasData ? sheet.Cells["C39"].Value.TextValue : null;
            신설관로_기본값.추진공사_관경_본관 = sheet.Cells["C40"].HasData ? sheet.Cells["C40"].Value.TextValue : null;
            신설관로_기본값.추진공사_관경_추진외관 = sheet.Cells["C41"].HasData ? sheet.Cells["C41"].Value.TextValue : null;
            신설관로_기본값.추진공사_추진범위 = sheet.Cells["C42"].HasData ? sheet.Cells["C42"].Value.TextValue : null;
            신설관로_기본값.추진공사_연장 = sheet.Cells["C43"].HasData ? sheet.Cells["C43"].Value.NumericValue : null;
            신설관로_기본값.추진공사_지반조건 = sheet.Cells["C44"].HasData ? sheet.Cells["C44"].Value.TextValue : null;
            신설관로_기본값.추진공사_추진기지_가시설 = sheet.Cells["C45"].HasData ? sheet.Cells["C45"].Value.TextValue : null;
            신설관로_기본값.추진공사_도달기지_가시설 = sheet.Cells["C46"].HasData ? sheet.Cells["C46"].Value.TextValue : null;
            신설관로_기본값.추진공사_할증 = sheet.Cells["C47"].HasData ? sheet.Cells["C47"].Value.TextValue : null;

            // BOX추진공사 has no 관경 entry, only 연장 and 할증.
            신설관로_기본값.BOX추진공사_연장 = sheet.Cells["C50"].HasData ? sheet.Cells["C50"].Value.NumericValue : null;
            신설관로_기본값.BOX추진공사_할증 = sheet.Cells["C51"].HasData ? sheet.Cells["C51"].Value.TextValue : null;

            신설관로_기본값.해저관로_관경 = sheet.Cells["C54"].HasData ? sheet.Cells["C54"].Value.TextValue : null;
            신설관로_기본값.해저관로_연장 = sheet.Cells["C55"].HasData ? sheet.Cells["C55"].Value.NumericValue : null;
            신설관로_기본값.해저관로_할증 = sheet.Cells["C56"].HasData ? sheet.Cells["C56"].Value.TextValue : null;

            신설관로_기본값.터널_공법 = sheet.Cells["C59"].HasData ? sheet.Cells["C59"].Value.TextValue : null;
            신설관로_기본값.터널_관경 = sheet.Cells["C60"].HasData ? sheet.Cells["C60"].Value.TextValue : null;
            신설관로_기본값.터널_연장 = sheet.Cells["C61"].HasData ? sheet.Cells["C61"].Value.NumericValue : null;
            신설관로_기본값.터널_할증 = sheet.Cells["C62"].HasData ? sheet.Cells["C62"].Value.TextValue : null;

            // 전기방식 is the last read on this sheet and, unlike the other blocks, has no 할증 cell.
            신설관로_기본값.전기방식_연장 = sheet.Cells["C65"].HasData ? sheet.Cells["C65"].Value.NumericValue : null;
            #endregion
            #endregion

            #region 3. 배급수 남관 정비사업 기본값
            #region 관세척 및 관갱생
            // Two blocks share the same B/C/D layout: row 5, with 할증 in D6, for 관세척, and row 10,
            // with 할증 in D11, for 관갱생. Only one entry row per block is read.
            sheet = workbook.Worksheets["관세척및관갱생"];
            관세척및관갱생_기본값.관세척_구분 = sheet.Cells["B5"].HasData ? sheet.Cells["B5"].Value.TextValue : null;
            관세척및관갱생_기본값.관세척_관경 = sheet.Cells["C5"].HasData ? sheet.Cells["C5"].Value.TextValue : null;
            관세척및관갱생_기본값.관세척_수량 = sheet.Cells["D5"].HasData ? sheet.Cells["D5"].Value.NumericValue : null;
            관세척및관갱생_기본값.관세척_할증 = sheet.Cells["D6"].HasData ? sheet.Cells["D6"].Value.TextValue : null;

            관세척및관갱생_기본값.관갱생_구분 = sheet.Cells["B10"].HasData ? sheet.Cells["B10"].Value.TextValue : null;
            관세척및관갱생_기본값.관갱생_관경 = sheet.Cells["C10"].HasData ? sheet.Cells["C10"].Value.TextValue : null;
            관세척및관갱생_기본값.관갱생_수량 = sheet.Cells["D10"].HasData ? sheet.Cells["D10"].Value.NumericValue : null;
            관세척및관갱생_기본값.관갱생_할증 = sheet.Cells["D11"].HasData ? sheet.Cells["D11"].Value.TextValue : null;
            #endregion
            #endregion

            #region 4. 단독 운영 사업(기타공사) 기본값
            #region 기타공사
            // Nine short blocks read down column C, each with its own member prefix and each
            // ending with its own 할증 cell. The rows between blocks are skipped.
            sheet = workbook.Worksheets["기타공사"];

            기타공사_기본값.진입도로_연장 = sheet.Cells["C4"].HasData ? sheet.Cells["C4"].Value.NumericValue : null;
            // C5 isn't read; 절토 comes from C6.
            기타공사_기본값.진입도로_절토 = sheet.Cells["C6"].HasData ? sheet.Cells["C6"].Value.NumericValue : null;
            기타공사_기본값.진입도로_할증 = sheet.Cells["C7"].HasData ? sheet.Cells["C7"].Value.TextValue : null;

            // This 가물막이_연장 is separate from 집수매거_기본값.가물막이, which is read from the 집수매거 sheet.
            기타공사_기본값.가물막이_연장 = sheet.Cells["C10"].HasData ? sheet.Cells["C10"].Value.NumericValue : null;
            기타공사_기본값.가물막이_할증 = sheet.Cells["C11"].HasData ? sheet.Cells["C11"].Value.TextValue : null;

            기타공사_기본값.소규모유량수압감시_관경 = sheet.Cells["C15"].HasData ? sheet.Cells["C15"].Value.TextValue : null;
            기타공사_기본값.소규모유량수압감시_수량 = sheet.Cells["C16"].HasData ? sheet.Cells["C16"].Value.NumericValue : null;
            기타공사_기본값.소규모유량수압감시_할증 = sheet.Cells["C17"].HasData ? sheet.Cells["C17"].Value.TextValue : null;

            기타공사_기본값.스마트미터링_관경 = sheet.Cells["C20"].HasData ? sheet.Cells["C20"].Value.TextValue : null;
            기타공사_기본값.스마트미터링_수량 = sheet.Cells["C21"].HasData ? sheet.Cells["C21"].Value.NumericValue : null;
            // 스마트미터링 carries a second numeric quantity in C22 in addition to 수량.
            기타공사_기본값.스마트미터링_디지털이미지전송장치 = sheet.Cells["C22"].HasData ? sheet.Cells["C22"].Value.NumericValue : null;
            기타공사_기본값.스마트미터링_할증 = sheet.Cells["C23"].HasData ? sheet.Cells["C23"].Value.TextValue : null;

            기타공사_기본값.관세척공사_공법 = sheet.Cells["C26"].HasData ? sheet.Cells["C26"].Value.TextValue : null;
            기타공사_기본값.관세척공사_관경 = sheet.Cells["C27"].HasData ? sheet.Cells["C27"].Value.TextValue : null;
            기타공사_기본값.관세척공사_수량 = sheet.Cells["C28"].HasData ? sheet.Cells["C28"].Value.NumericValue : null;
            기타공사_기본값.관세척공사_할증 = sheet.Cells["C29"].HasData ? sheet.Cells["C29"].Value.TextValue : null;

            기타공사_기본값.자동드레인_관경 = sheet.Cells["C32"].HasData ? sheet.Cells["C32"].Value.TextValue : null;
            기타공사_기본값.자동드레인_수량 = sheet.Cells["C33"].HasData ? sheet.Cells["C33"].Value.NumericValue : null;
            기타공사_기본값.자동드레인_할증 = sheet.Cells["C34"].HasData ? sheet.Cells["C34"].Value.TextValue : null;

            기타공사_기본값.정밀여과장치_관경 = sheet.Cells["C37"].HasData ? sheet.Cells["C37"].Value.TextValue : null;
            기타공사_기본값.정밀여과장치_수량 = sheet.Cells["C38"].HasData ? sheet.Cells["C38"].Value.NumericValue : null;
            기타공사_기본값.정밀여과장치_할증 = sheet.Cells["C39"].HasData ? sheet.Cells["C39"].Value.TextValue : null;

            // 기존구조물철거 uses 용량 instead of a 관경 and 수량 pair.
            기타공사_기본값.기존구조물철거_용량 = sheet.Cells["C42"].HasData ? sheet.Cells["C42"].Value.NumericValue : null;
            기타공사_기본값.기존구조물철거_할증 = sheet.Cells["C43"].HasData ? sheet.Cells["C43"].Value.TextValue : null;

            기타공사_기본값.밸브실_종류 = sheet.Cells["C46"].HasData ? sheet.Cells["C46"].Value.TextValue : null;
            기타공사_기본값.밸브실_관경 = sheet.Cells["C47"].HasData ? sheet.Cells["C47"].Value.TextValue : null;
            기타공사_기본값.밸브실_가시설 = sheet.Cells["C48"].HasData ? sheet.Cells["C48"].Value.TextValue : null;
            기타공사_기본값.밸브실_할증 = sheet.Cells["C49"].HasData ? sheet.Cells["C49"].Value.TextValue : null;
            #endregion
            #endregion

            // Releases the workbook obtained at the top of Load. By this point every value has
            // been copied out as a double, bool or string, so none of the members set above still
            // refers to the workbook.
            workbook?.Dispose();
            // Forces a full collection right after disposal so the workbook's memory can be
            // reclaimed before Load returns; the calling thread is blocked while it runs.
            GC.Collect();
            // Blocks until the finalizers queued by that collection have run, so objects that need
            // finalization are cleaned up before Load returns.
            GC.WaitForPendingFinalizers();
        }
    }
}
