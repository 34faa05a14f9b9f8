/*
 * Reads a fixed set of rates and ratios from worksheets of one spreadsheet book that IDbService
 * exposes, and keeps them as plain doubles on this service. The constructor gets the IDbService
 * from the service locator. Load then walks the sheets by name, copies fixed cells into a list and
 * into small holder objects, and disposes the book. The properties stay empty or null until Load
 * runs, except for 제비율_신설관로, which has default values. Callers therefore need to call Load before
 * reading anything but that one property.
 */
using ObbeLia.Model;
using System.Collections.Generic;

namespace ObbeLia.Service
{
    /// <summary>
    /// Holds the loaded values as settable properties. Load is the only code shown that fills them,
    /// and it always reads from the same cell addresses.
    /// </summary>
    public class RateDbService : IRateDbService
    {
        /// <summary>
        /// Set once in the constructor and used only by Load to reach the workbook.
        /// </summary>
        private IDbService _dbService;

        /// <summary>
        /// Resolves IDbService through CommonServiceLocator, so a locator with that registration
        /// must be in place before this class is created.
        /// </summary>
        public RateDbService()
        {
            _dbService = CommonServiceLocator.ServiceLocator.Current.GetInstance<IDbService>();
            // The list starts empty here so 노무비할증 is never null, even before Load. The other
            // holder properties (침사지, 취수펌프장 and the rest) stay null until Load assigns them.
            노무비할증 = new List<StringDoubleItem>();
        }

        public void Load()
        {
            // Load reads every value from this one book, and the book is disposed at the end of
            // the method.
            var book = _dbService.토목.단가및비율.x비율적용;

            var worksheet = book.Worksheets["노무비 할증"];

            // Adds ten entries in sheet order, one for each row from D3 to D12, each pairing a
            // fixed literal name with the number in column D. Load only appends, so a second call
            // leaves twenty entries. Unlike the sheets below, these rows read NumericValue without
            // checking HasData first.
            노무비할증.Add(new StringDoubleItem { name = "도서지역 할증", value = worksheet.Cells["D3"].Value.NumericValue });
            노무비할증.Add(new StringDoubleItem { name = "야간할증", value = worksheet.Cells["D4"].Value.NumericValue });
            노무비할증.Add(new StringDoubleItem { name = "평탄지", value = worksheet.Cells["D5"].Value.NumericValue });
            노무비할증.Add(new StringDoubleItem { name = "야산지", value = worksheet.Cells["D6"].Value.NumericValue });
            노무비할증.Add(new StringDoubleItem { name = "물이 있는 논", value = worksheet.Cells["D7"].Value.NumericValue });
            노무비할증.Add(new StringDoubleItem { name = "소택지 또는 깊은 논", value = worksheet.Cells["D8"].Value.NumericValue });
            노무비할증.Add(new StringDoubleItem { name = "번화가-2차선도로", value = worksheet.Cells["D9"].Value.NumericValue });
            노무비할증.Add(new StringDoubleItem { name = "번화가-4차선도로", value = worksheet.Cells["D10"].Value.NumericValue });
            노무비할증.Add(new StringDoubleItem { name = "번화가-6차선도로", value = worksheet.Cells["D11"].Value.NumericValue });
            노무비할증.Add(new StringDoubleItem { name = "주택가", value = worksheet.Cells["D12"].Value.NumericValue });

            // The same local is reused for each sheet. Each block below reads only from the sheet
            // assigned just before it.
            worksheet = book.Worksheets["제비율"];
            // This pattern repeats for every cell below: a cell with no data gives 0 instead of
            // being read. For example, a blank A2 gives 0, and A2 holding 12.5 gives 12.5.
            제비율 = worksheet.Cells["A2"].HasData ? worksheet.Cells["A2"].Value.NumericValue : 0;

            worksheet = book.Worksheets["제비율(신설관로)"];
            // Replaces the default instance from the property initializer (150 and 10) with sheet
            // values. After Load, a blank A4 gives a 부가세 of 0, not 10.
            제비율_신설관로 = new 제비율_신설관로 
            {
                제비율 = worksheet.Cells["A2"].HasData ? worksheet.Cells["A2"].Value.NumericValue : 0,
                부가세 = worksheet.Cells["A4"].HasData ? worksheet.Cells["A4"].Value.NumericValue : 0,
            };

            worksheet = book.Worksheets["침사지"];
            // Reads only C6 and C7 of this sheet, so any other rows on it have no effect here.
            this.침사지 = new 침사지
            {
                기타공 = worksheet.Cells["C6"].HasData ? worksheet.Cells["C6"].Value.NumericValue : 0,
                부대공 = worksheet.Cells["C7"].HasData ? worksheet.Cells["C7"].Value.NumericValue : 0,
            };

            worksheet = book.Worksheets["집수매거"];
            // Reads C7, the same row used by the 침사지 sheet's 부대공, and stores it as a bare double
            // with no holder object.
            집수매거_부대공 = worksheet.Cells["C7"].HasData ? worksheet.Cells["C7"].Value.NumericValue : 0;

            worksheet = book.Worksheets["강변여과(방사형집수정)"];
            // The radial and vertical sheets share one holder type. Both take 기계공사, 전기공사 and
            // 계측제어공사 from C7, C10 and C13.
            강변여과_방사형집수정 = new 강변여과
            {
                기계공사 = worksheet.Cells["C7"].HasData ? worksheet.Cells["C7"].Value.NumericValue : 0,
                전기공사 = worksheet.Cells["C10"].HasData ? worksheet.Cells["C10"].Value.NumericValue : 0,
                계측제어공사 = worksheet.Cells["C13"].HasData ? worksheet.Cells["C13"].Value.NumericValue : 0,
                조경공사 = worksheet.Cells["C16"].HasData ? worksheet.Cells["C16"].Value.NumericValue : 0,
            };

            worksheet = book.Worksheets["강변여과(수직형집수정)"];
            // C16 is not read for this sheet, so 조경공사 keeps the double default of 0.
            강변여과_수직형집수정 = new 강변여과
            {
                기계공사 = worksheet.Cells["C7"].HasData ? worksheet.Cells["C7"].Value.NumericValue : 0,
                전기공사 = worksheet.Cells["C10"].HasData ? worksheet.Cells["C10"].Value.NumericValue : 0,
                계측제어공사 = worksheet.Cells["C13"].HasData ? worksheet.Cells["C13"].Value.NumericValue : 0,
            };

            worksheet = book.Worksheets["취수펌프장"];
            // As on the 가압장 and 배수지 sheets, the civil 기타공_토목 comes from C7 and 기타공_건축
            // from C13.
            this.취수펌프장 = new 취수펌프장
            {
                구체배관공 = worksheet.Cells["C6"].HasData ? worksheet.Cells["C6"].Value.NumericValue : 0,
                기타공_토목 = worksheet.Cells["C7"].HasData ? worksheet.Cells["C7"].Value.NumericValue : 0,
                구내배관공 = worksheet.Cells["C8"].HasData ? worksheet.Cells["C8"].Value.NumericValue : 0,
                부대공 = worksheet.Cells["C9"].HasData ? worksheet.Cells["C9"].Value.NumericValue : 0,
                조경공사 = worksheet.Cells["C10"].HasData ? worksheet.Cells["C10"].Value.NumericValue : 0,
                기타공_건축 = worksheet.Cells["C13"].HasData ? worksheet.Cells["C13"].Value.NumericValue : 0,
            };

            // The values come in pairs of rows, 구체배관공 then 기타공, one pair per unit. Each pair is
            // followed by one row that is not read: C6 and C7, then C9 and C10, and so on up to
            // C57 and C58. After that, C59 to C61 hold the three plant-wide values and C64 holds
            // 건축공사_기타공.
            worksheet = book.Worksheets["표준정수공정"];
            this.표준정수공정 = new 표준정수공정R
            {
                착수정_구체배관공 = worksheet.Cells["C6"].HasData ? worksheet.Cells["C6"].Value.NumericValue : 0,
                착수정_기타공 = worksheet.Cells["C7"].HasData ? worksheet.Cells["C7"].Value.NumericValue : 0,
                PAC접촉조_구체배관공 = worksheet.Cells["C9"].HasData ? worksheet.Cells["C9"].Value.NumericValue : 0,
                PAC접촉조_기타공 = worksheet.Cells["C10"].HasData ? worksheet.Cells["C10"].Value.NumericValue : 0,
                혼화지_구체배관공 = worksheet.Cells["C12"].HasData ? worksheet.Cells["C12"].Value.NumericValue : 0,
                혼화지_기타공 = worksheet.Cells["C13"].HasData ? worksheet.Cells["C13"].Value.NumericValue : 0,
                응집침전지_구체배관공 = worksheet.Cells["C15"].HasData ? worksheet.Cells["C15"].Value.NumericValue : 0,
                응집침전지_기타공 = worksheet.Cells["C16"].HasData ? worksheet.Cells["C16"].Value.NumericValue : 0,
                급속여과지_구체배관공 = worksheet.Cells["C18"].HasData ? worksheet.Cells["C18"].Value.NumericValue : 0,
                급속여과지_기타공 = worksheet.Cells["C19"].HasData ? worksheet.Cells["C19"].Value.NumericValue : 0,
                막여과지_구체배관공 = worksheet.Cells["C21"].HasData ? worksheet.Cells["C21"].Value.NumericValue : 0,
                막여과지_기타공 = worksheet.Cells["C22"].HasData ? worksheet.Cells["C22"].Value.NumericValue : 0,
                오존접촉지_구체배관공 = worksheet.Cells["C24"].HasData ? worksheet.Cells["C24"].Value.NumericValue : 0,
                오존접촉지_기타공 = worksheet.Cells["C25"].HasData ? worksheet.Cells["C25"].Value.NumericValue : 0,
                UV접촉지_구체배관공 = worksheet.Cells["C27"].HasData ? worksheet.Cells["C27"].Value.NumericValue : 0,
                UV접촉지_기타공 = worksheet.Cells["C28"].HasData ? worksheet.Cells["C28"].Value.NumericValue : 0,
                GAC흡착지_구체배관공 = worksheet.Cells["C30"].HasData ? worksheet.Cells["C30"].Value.NumericValue : 0,
                GAC흡착지_기타공 = worksheet.Cells["C31"].HasData ? worksheet.Cells["C31"].Value.NumericValue : 0,
                정수지_t1_구체배관공 = worksheet.Cells["C33"].HasData ? worksheet.Cells["C33"].Value.NumericValue : 0,
                정수지_t1_기타공 = worksheet.Cells["C34"].HasData ? worksheet.Cells["C34"].Value.NumericValue : 0,
                정수지_t2_구체배관공 = worksheet.Cells["C36"].HasData ? worksheet.Cells["C36"].Value.NumericValue : 0,
                정수지_t2_기타공 = worksheet.Cells["C37"].HasData ? worksheet.Cells["C37"].Value.NumericValue : 0,
                정수지_t3_구체배관공 = worksheet.Cells["C39"].HasData ? worksheet.Cells["C39"].Value.NumericValue : 0,
                정수지_t3_기타공 = worksheet.Cells["C40"].HasData ? worksheet.Cells["C40"].Value.NumericValue : 0,
                정수지_t4_구체배관공 = worksheet.Cells["C42"].HasData ? worksheet.Cells["C42"].Value.NumericValue : 0,
                정수지_t4_기타공 = worksheet.Cells["C43"].HasData ? worksheet.Cells["C43"].Value.NumericValue : 0,
                여과배출수지_구체배관공 = worksheet.Cells["C45"].HasData ? worksheet.Cells["C45"].Value.NumericValue : 0,
                여과배출수지_기타공 = worksheet.Cells["C46"].HasData ? worksheet.Cells["C46"].Value.NumericValue : 0,
                GAC배출수지_구체배관공 = worksheet.Cells["C48"].HasData ? worksheet.Cells["C48"].Value.NumericValue : 0,
                GAC배출수지_기타공 = worksheet.Cells["C49"].HasData ? worksheet.Cells["C49"].Value.NumericValue : 0,
                배슬러지지_구체배관공 = worksheet.Cells["C51"].HasData ? worksheet.Cells["C51"].Value.NumericValue : 0,
                배슬러지지_기타공 = worksheet.Cells["C52"].HasData ? worksheet.Cells["C52"].Value.NumericValue : 0,
                슬러지펌프실_구체배관공 = worksheet.Cells["C54"].HasData ? worksheet.Cells["C54"].Value.NumericValue : 0,
                슬러지펌프실_기타공 = worksheet.Cells["C55"].HasData ? worksheet.Cells["C55"].Value.NumericValue : 0,
                농축조_구체배관공 = worksheet.Cells["C57"].HasData ? worksheet.Cells["C57"].Value.NumericValue : 0,
                농축조_기타공 = worksheet.Cells["C58"].HasData ? worksheet.Cells["C58"].Value.NumericValue : 0,
                구내배관공 = worksheet.Cells["C59"].HasData ? worksheet.Cells["C59"].Value.NumericValue : 0,
                부대공 = worksheet.Cells["C60"].HasData ? worksheet.Cells["C60"].Value.NumericValue : 0,
                조경공사 = worksheet.Cells["C61"].HasData ? worksheet.Cells["C61"].Value.NumericValue : 0,
                건축공사_기타공 = worksheet.Cells["C64"].HasData ? worksheet.Cells["C64"].Value.NumericValue : 0,
            };

            // Uses the same layout as 표준정수공정 with fewer units: pairs at C6/C7 through C18/C19,
            // then C20 to C22, then C25.
            worksheet = book.Worksheets["완속여과공정"];
            this.완속여과공정 = new 완속여과공정R
            {
                착수정_구체배관공 = worksheet.Cells["C6"].HasData ? worksheet.Cells["C6"].Value.NumericValue : 0,
                착수정_기타공 = worksheet.Cells["C7"].HasData ? worksheet.Cells["C7"].Value.NumericValue : 0,
                보통침전지_구체배관공 = worksheet.Cells["C9"].HasData ? worksheet.Cells["C9"].Value.NumericValue : 0,
                보통침전지_기타공 = worksheet.Cells["C10"].HasData ? worksheet.Cells["C10"].Value.NumericValue : 0,
                완속여과지_구체배관공 = worksheet.Cells["C12"].HasData ? worksheet.Cells["C12"].Value.NumericValue : 0,
                완속여과지_기타공 = worksheet.Cells["C13"].HasData ? worksheet.Cells["C13"].Value.NumericValue : 0,
                정수지_t1_구체배관공 = worksheet.Cells["C15"].HasData ? worksheet.Cells["C15"].Value.NumericValue : 0,
                정수지_t1_기타공 = worksheet.Cells["C16"].HasData ? worksheet.Cells["C16"].Value.NumericValue : 0,
                정수지_t2_구체배관공 = worksheet.Cells["C18"].HasData ? worksheet.Cells["C18"].Value.NumericValue : 0,
                정수지_t2_기타공 = worksheet.Cells["C19"].HasData ? worksheet.Cells["C19"].Value.NumericValue : 0,
                구내배관공 = worksheet.Cells["C20"].HasData ? worksheet.Cells["C20"].Value.NumericValue : 0,
                부대공 = worksheet.Cells["C21"].HasData ? worksheet.Cells["C21"].Value.NumericValue : 0,
                조경공사 = worksheet.Cells["C22"].HasData ? worksheet.Cells["C22"].Value.NumericValue : 0,
                건축공사_기타공 = worksheet.Cells["C25"].HasData ? worksheet.Cells["C25"].Value.NumericValue : 0,
            };

            // Uses the same cell rows as the 취수펌프장 sheet (C6 to C10 and C13). Only the property
            // names differ.
            worksheet = book.Worksheets["가압장"];
            this.가압장 = new 가압장R
            {
                인라인가압장_구체배관공 = worksheet.Cells["C6"].HasData ? worksheet.Cells["C6"].Value.NumericValue : 0,
                인라인가압장_기타공 = worksheet.Cells["C7"].HasData ? worksheet.Cells["C7"].Value.NumericValue : 0,
                구내배관공 = worksheet.Cells["C8"].HasData ? worksheet.Cells["C8"].Value.NumericValue : 0,
                부대공 = worksheet.Cells["C9"].HasData ? worksheet.Cells["C9"].Value.NumericValue : 0,
                조경공사 = worksheet.Cells["C10"].HasData ? worksheet.Cells["C10"].Value.NumericValue : 0,
                건축공사_기타공 = worksheet.Cells["C13"].HasData ? worksheet.Cells["C13"].Value.NumericValue : 0,
            };

            // Reads the same rows as 가압장 plus C16 for 전기공사, even though the first two property
            // names carry a different prefix.
            worksheet = book.Worksheets["배수지"];
            this.배수지 = new 배수지R
            {
                취수펌프장_구체배관공 = worksheet.Cells["C6"].HasData ? worksheet.Cells["C6"].Value.NumericValue : 0,
                취수펌프장_기타공 = worksheet.Cells["C7"].HasData ? worksheet.Cells["C7"].Value.NumericValue : 0,
                구내배관공 = worksheet.Cells["C8"].HasData ? worksheet.Cells["C8"].Value.NumericValue : 0,
                부대공 = worksheet.Cells["C9"].HasData ? worksheet.Cells["C9"].Value.NumericValue : 0,
                조경공사 = worksheet.Cells["C10"].HasData ? worksheet.Cells["C10"].Value.NumericValue : 0,
                건축공사_기타공 = worksheet.Cells["C13"].HasData ? worksheet.Cells["C13"].Value.NumericValue : 0,
                전기공사 = worksheet.Cells["C16"].HasData ? worksheet.Cells["C16"].Value.NumericValue : 0,
            };

            // All values have already been copied into doubles and the holder objects, so nothing
            // read from the book depends on it after this point.
            book.Dispose();
            // Forces a full collection and then blocks until pending finalizers have run, so any
            // finalizers queued for the disposed book's objects finish before Load returns.
            System.GC.Collect();
            System.GC.WaitForPendingFinalizers();
        }

        /// <summary>
        /// The setter is public. Load appends to whatever list this property holds when it runs, so
        /// a list assigned here before Load gets the ten entries added to it.
        /// </summary>
        public List<StringDoubleItem> 노무비할증 { get; set; }

        /// <summary>
        /// Stays 0 until Load runs, and is also 0 after Load if A2 on the 제비율 sheet is blank.
        /// </summary>
        public double 제비율 { get; set; }
        /// <summary>
        /// Until Load runs, this returns 제비율 150 and 부가세 10. Load always replaces it with a new
        /// instance built from the sheet.
        /// </summary>
        public 제비율_신설관로 제비율_신설관로 { get; set; } = new 제비율_신설관로 { 제비율 = 150, 부가세 = 10, };
        /// <summary>
        /// Null until Load runs, as are the other holder properties below except 제비율_신설관로.
        /// </summary>
        public 침사지 침사지 { get; set; }
        public double 집수매거_부대공 { get; set; }
        /// <summary>
        /// Both 강변여과 properties share one type. Only the radial one has a 조경공사 value read from the
        /// sheet.
        /// </summary>
        public 강변여과 강변여과_방사형집수정 { get; set; }
        public 강변여과 강변여과_수직형집수정 { get; set; }
        public 취수펌프장 취수펌프장 { get; set; }
        public 표준정수공정R 표준정수공정 { get; set; }
        public 완속여과공정R 완속여과공정 { get; set; }
        public 가압장R 가압장 { get; set; }
        public 배수지R 배수지 { get; set; }
    }

    /// <summary>
    /// Filled from A2 and A4 of the 제비율(신설관로) sheet, or set to 150 and 10 by the property
    /// initializer when Load has not run.
    /// </summary>
    public class 제비율_신설관로
    {
        public double 제비율 { get; set; }
        public double 부가세 { get; set; }
    }

    /// <summary>
    /// Filled from C6 and C7 of the 침사지 sheet.
    /// </summary>
    public class 침사지
    {
        public double 기타공 { get; set; }
        public double 부대공 { get; set; }
    }

    /// <summary>
    /// Filled from C7, C10, C13 and C16 of a 강변여과 sheet. The vertical sheet leaves the last of
    /// these at 0.
    /// </summary>
    public class 강변여과
    {
        public double 기계공사 { get; set; }
        public double 전기공사 { get; set; }
        public double 계측제어공사 { get; set; }
        public double 조경공사 { get; set; }
    }

    /// <summary>
    /// Filled from C6 to C10 and C13 of the 취수펌프장 sheet, in declaration order.
    /// </summary>
    public class 취수펌프장
    {
        public double 구체배관공 { get; set; }
        public double 기타공_토목 { get; set; }
        public double 구내배관공 { get; set; }
        public double 부대공 { get; set; }
        public double 조경공사 { get; set; }
        public double 기타공_건축 { get; set; }
    }

    /// <summary>
    /// Properties are declared in the same order as their rows, from C6 down to C64, so each unit's
    /// 구체배관공 is read from the row just above its 기타공.
    /// </summary>
    public class 표준정수공정R
    {
        public double 착수정_구체배관공 { get; set; }
        public double 착수정_기타공 { get; set; }
        public double PAC접촉조_구체배관공 { get; set; }
        public double PAC접촉조_기타공 { get; set; }
        public double 혼화지_구체배관공 { get; set; }
        public double 혼화지_기타공 { get; set; }
        public double 응집침전지_구체배관공 { get; set; }
        public double 응집침전지_기타공 { get; set; }
        public double 급속여과지_구체배관공 { get; set; }
        public double 급속여과지_기타공 { get; set; }
        public double 막여과지_구체배관공 { get; set; }
        public double 막여과지_기타공 { get; set; }
        public double 오존접촉지_구체배관공 { get; set; }
        public double 오존접촉지_기타공 { get; set; }
        public double UV접촉지_구체배관공 { get; set; }
        public double UV접촉지_기타공 { get; set; }
        public double GAC흡착지_구체배관공 { get; set; }
        public double GAC흡착지_기타공 { get; set; }
        public double 정수지_t1_구체배관공 { get; set; }
        public double 정수지_t1_기타공 { get; set; }
        public double 정수지_t2_구체배관공 { get; set; }
        public double 정수지_t2_기타공 { get; set; }
        public double 정수지_t3_구체배관공 { get; set; }
        public double 정수지_t3_기타공 { get; set; }
        public double 정수지_t4_구체배관공 { get; set; }
        public double 정수지_t4_기타공 { get; set; }
        public double 여과배출수지_구체배관공 { get; set; }
        public double 여과배출수지_기타공 { get; set; }
        public double GAC배출수지_구체배관공 { get; set; }
        public double GAC배출수지_기타공 { get; set; }
        public double 배슬러지지_구체배관공 { get; set; }
        public double 배슬러지지_기타공 { get; set; }
        public double 슬러지펌프실_구체배관공 { get; set; }
        public double 슬러지펌프실_기타공 { get; set; }
        public double 농축조_구체배관공 { get; set; }
        public double 농축조_기타공 { get; set; }
        public double 구내배관공 { get; set; }
        public double 부대공 { get; set; }
        public double 조경공사 { get; set; }
        public double 건축공사_기타공 { get; set; }
    }

    /// <summary>
    /// Filled from the 완속여과공정 sheet, in the same row order as these declarations (C6 to C25).
    /// </summary>
    public class 완속여과공정R
    {
        public double 착수정_구체배관공 { get; set; }
        public double 착수정_기타공 { get; set; }
        public double 보통침전지_구체배관공 { get; set; }
        public double 보통침전지_기타공 { get; set; }
        public double 완속여과지_구체배관공 { get; set; }
        public double 완속여과지_기타공 { get; set; }
        public double 정수지_t1_구체배관공 { get; set; }
        public double 정수지_t1_기타공 { get; set; }
        public double 정수지_t2_구체배관공 { get; set; }
        public double 정수지_t2_기타공 { get; set; }
        public double 구내배관공 { get; set; }
        public double 부대공 { get; set; }
        public double 조경공사 { get; set; }
        public double 건축공사_기타공 { get; set; }
    }

    /// <summary>
    /// Filled from rows C6 to C10 and C13 of the 가압장 sheet.
    /// </summary>
    public class 가압장R
    {
        public double 인라인가압장_구체배관공 { get; set; }
        public double 인라인가압장_기타공 { get; set; }
        public double 구내배관공 { get; set; }
        public double 부대공 { get; set; }
        public double 조경공사 { get; set; }
        public double 건축공사_기타공 { get; set; }
    }

    /// <summary>
    /// Filled from rows C6 to C10, C13 and C16 of the 배수지 sheet. 전기공사 comes from the last of these
    /// rows.
    /// </summary>
    public class 배수지R
    {
        public double 취수펌프장_구체배관공 { get; set; }
        public double 취수펌프장_기타공 { get; set; }
        public double 구내배관공 { get; set; }
        public double 부대공 { get; set; }
        public double 조경공사 { get; set; }
        public double 건축공사_기타공 { get; set; }
        public double 전기공사 { get; set; }
    }
}
