/*
 * Supplies fixed option lists for selection controls: each property getter builds a new list of
 * name/value items on every read, and the class keeps no fields, cache or other state between
 * calls. Most lists hold string items whose name and value are the same text; PipeSize, Stones and
 * 강변여과방식 carry doubles, and YN carries booleans. Many lists are tied to one another only by
 * matching strings, for example 관종 values against the 신설관경_ property suffixes, so renaming a value
 * or a property on one side breaks the pairing. Entries appear in the order written, so index 0 is
 * always the first literal.
 */
using System.Collections.Generic;

namespace ObbeLia.Model
{
    /// <summary>
    /// Has no constructor, fields or methods, so every instance returns the same contents. Each
    /// property read allocates one list plus one object per entry, and no two reads share any
    /// object.
    /// </summary>
    public class DataProvider
    {

        /// <summary>
        /// Three numeric entries, 600, 1000 and 1500. Each name is the same number written as text,
        /// so parsing name and reading value give the same number; value is a double, so 600
        /// compares equal to 600.0.
        /// </summary>
        public List<StringDoubleItem> PipeSize
        {
            get
            {
                // A new list and new items are built on every read. Items from two reads are
                // therefore distinct objects, and a reference comparison between a selected item
                // and an item from a later read finds no match even when name and value agree.
                return new List<StringDoubleItem>()
                {
                    new StringDoubleItem(){ name = "600", value = 600},
                    new StringDoubleItem(){ name = "1000", value = 1000},
                    new StringDoubleItem(){ name = "1500", value = 1500 },
                };
            }
        }


        /// <summary>
        /// Seven steps from 0 to 30 in increments of 5. The first entry has value 0, so a selector
        /// left at index 0 yields zero rather than an empty or missing value.
        /// </summary>
        public List<StringDoubleItem> Stones
        {
            get
            {
                return new List<StringDoubleItem>()
                {
                    new StringDoubleItem(){ name = "0", value = 0},
                    new StringDoubleItem(){ name = "5", value = 5},
                    new StringDoubleItem(){ name = "10", value = 10},
                    new StringDoubleItem(){ name = "15", value = 15},
                    new StringDoubleItem(){ name = "20", value = 20},
                    new StringDoubleItem(){ name = "25", value = 25},
                    new StringDoubleItem(){ name = "30", value = 30},
                };
            }
        }



        /// <summary>
        /// Two entries mapping a text label to a bool: index 0 carries true and index 1 carries
        /// false, so code that selects by index depends on this order.
        /// </summary>
        public List<StringBoolItem> YN
        {
            get
            {
                // Here the stored value is a bool and not the label text, so restoring a saved
                // value means matching on value; the name strings cannot be compared with a stored
                // bool.
                return new List<StringBoolItem>()
                {
                    new StringBoolItem(){ name = "있음", value = true},
                    new StringBoolItem(){ name = "없음", value = false},
                };
            }
        }


        /// <summary>
        /// Three entries whose name and value are the same string. In every StringStringItem list
        /// of this class except 부단수_공종 the two are equal, so storing value keeps exactly the text
        /// shown as name.
        /// </summary>
        public List<StringStringItem> Waterproof
        {
            get
            {
                return new List<StringStringItem>()
                {
                    new StringStringItem(){ name = "쉬트방수", value = "쉬트방수"},
                    new StringStringItem(){ name = "도막방수", value = "도막방수"},
                    new StringStringItem(){ name = "타일방수", value = "타일방수" },
                };
            }
        }


        /// <summary>
        /// Two labels coded as the doubles 0 and 1, so each value equals its index. Inserting an
        /// entry anywhere but at the end would break that equality for every entry after it.
        /// </summary>
        public List<StringDoubleItem> 강변여과방식
        {
            get
            {
                return new List<StringDoubleItem>()
                {
                    new StringDoubleItem(){ name = "방사형집수정", value = 0},
                    new StringDoubleItem(){ name = "수직형집수정", value = 1},
                };
            }
        }


        /// <summary>
        /// Two entries. Index 0 here ends in "(여재미포함)", while index 0 of 수평착정자재규격 is "여재팩포함", so
        /// the two lists do not line up by position.
        /// </summary>
        public List<StringStringItem> 수평착정공사명
        {
            get
            {
                return new List<StringStringItem>()
                {
                    new StringStringItem(){ name = "수평착정(여재미포함)", value = "수평착정(여재미포함)"},
                    new StringStringItem(){ name = "수평착정(여재포함)", value = "수평착정(여재포함)" },
                };
            }
        }

        /// <summary>
        /// Two entries that differ only in the size inside the parentheses, D300mm first and D200mm
        /// second. This list therefore runs from larger to smaller, unlike the ascending size lists
        /// elsewhere in this class.
        /// </summary>
        public List<StringStringItem> 수평착정자재명
        {
            get
            {
                return new List<StringStringItem>()
                {
                    new StringStringItem(){ name = "수평착정(D300mm)", value = "수평착정(D300mm)"},
                    new StringStringItem(){ name = "수평착정(D200mm)", value = "수평착정(D200mm)" },
                };
            }
        }


        /// <summary>
        /// Four entries that share "D6.0m" and step H from 10m to 40m in 10m increments. The
        /// numbers exist only inside the text, so any calculation has to parse them out of value.
        /// </summary>
        public List<StringStringItem> 수직정규격
        {
            get
            {
                return new List<StringStringItem>()
                {
                    new StringStringItem(){ name = "D6.0m, H=10m", value ="D6.0m, H=10m"},
                    new StringStringItem(){ name = "D6.0m, H=20m", value ="D6.0m, H=20m"},
                    new StringStringItem(){ name = "D6.0m, H=30m", value ="D6.0m, H=30m"},
                    new StringStringItem(){ name = "D6.0m, H=40m", value ="D6.0m, H=40m"},
                };
            }
        }


        /// <summary>
        /// Three entries stepping the length through 30m, 50m and 70m, while the "10공 공사시" part is
        /// the same in each.
        /// </summary>
        public List<StringStringItem> 수평착정공사규격
        {
            get
            {
                return new List<StringStringItem>()
                {
                    new StringStringItem(){ name = "30m,10공 공사시", value = "30m,10공 공사시"},
                    new StringStringItem(){ name = "50m,10공 공사시", value = "50m,10공 공사시"},
                    new StringStringItem(){ name = "70m,10공 공사시", value = "70m,10공 공사시"},
                };
            }
        }

        /// <summary>
        /// Both entries contain the text "포함", and only the second also contains "미포함", so a
        /// contains test on "포함" alone cannot tell them apart; equality on the whole value can.
        /// </summary>
        public List<StringStringItem> 수평착정자재규격
        {
            get
            {
                return new List<StringStringItem>()
                {
                    new StringStringItem(){ name = "여재팩포함", value = "여재팩포함"},
                    new StringStringItem(){ name = "여재팩미포함", value = "여재팩미포함"},
                };
            }
        }

        /// <summary>
        /// Five entries, with "없음" last. The pile strings here are "H-PILE (천공후항타)" with a space
        /// and the hyphenated "SHEET-PILE". 관로가시설 spells them "H-PILE(천공후항타)" and "SHEET PILE", so
        /// string equality between values of the two lists fails for those entries.
        /// </summary>
        public List<StringStringItem> 배수지_가시설
        {
            get
            {
                return new List<StringStringItem>()
                {
                        new StringStringItem(){ name = "H-PILE (천공후항타)", value = "H-PILE (천공후항타)"},
                        new StringStringItem(){ name = "H-PILE (항타)", value = "H-PILE (항타)"},
                        new StringStringItem(){ name = "SHEET-PILE(천공후항타)", value = "SHEET-PILE(천공후항타)"},
                        new StringStringItem(){ name = "SHEET-PILE(항타)", value = "SHEET-PILE(항타)"},
                        new StringStringItem(){ name = "없음", value = "없음"},
                };
            }
        }

        /// <summary>
        /// Three entries ending with "없음". The two other strings reappear in this order as the
        /// first two items of 기존구조물철거_표준정수처리공정, so an edit to either string here needs the same
        /// edit there to keep the values equal.
        /// </summary>
        public List<StringStringItem> 착수명
        {
            get
            {
                return new List<StringStringItem>()
                {
                        new StringStringItem(){ name = "착수정", value = "착수정"},
                        new StringStringItem(){ name = "PAC접촉조", value = "PAC접촉조"},
                        new StringStringItem(){ name = "없음", value = "없음"},
                };
            }
        }

        /// <summary>
        /// One entry plus "없음". "혼화지" is also the third item of 기존구조물철거_표준정수처리공정, and the two
        /// strings have to match for a value from one list to equal a value from the other.
        /// </summary>
        public List<StringStringItem> 혼화명
        {
            get
            {
                return new List<StringStringItem>()
                {
                        new StringStringItem(){ name = "혼화지", value = "혼화지"},
                        new StringStringItem(){ name = "없음", value = "없음"},
                };
            }
        }

        /// <summary>
        /// One entry plus "없음"; "응집침전지" is the fourth item of 기존구조물철거_표준정수처리공정 and is written
        /// identically there.
        /// </summary>
        public List<StringStringItem> 응집침전명
        {
            get
            {
                return new List<StringStringItem>()
                {
                        new StringStringItem(){ name = "응집침전지", value = "응집침전지"},
                        new StringStringItem(){ name = "없음", value = "없음"},
                };
            }
        }

        /// <summary>
        /// Three entries; "급속여과지" and "막여과지" are the fifth and sixth items of 기존구조물철거_표준정수처리공정, in
        /// the same order.
        /// </summary>
        public List<StringStringItem> 여과명
        {
            get
            {
                return new List<StringStringItem>()
                {
                        new StringStringItem(){ name = "급속여과지", value = "급속여과지"},
                        new StringStringItem(){ name = "막여과지", value = "막여과지"},
                        new StringStringItem(){ name = "없음", value = "없음"},
                };
            }
        }

        /// <summary>
        /// Three entries; "오존접촉지" and "UV접촉지" are the seventh and eighth items of 기존구조물철거_표준정수처리공정,
        /// in the same order.
        /// </summary>
        public List<StringStringItem> 고도산화명
        {
            get
            {
                return new List<StringStringItem>()
                {
                        new StringStringItem(){ name = "오존접촉지", value = "오존접촉지"},
                        new StringStringItem(){ name = "UV접촉지", value = "UV접촉지"},
                        new StringStringItem(){ name = "없음", value = "없음"},
                };
            }
        }

        /// <summary>
        /// One entry plus "없음"; "GAC흡착지" is the ninth item of 기존구조물철거_표준정수처리공정.
        /// </summary>
        public List<StringStringItem> 활성탄명
        {
            get
            {
                return new List<StringStringItem>()
                {
                        new StringStringItem(){ name = "GAC흡착지", value = "GAC흡착지"},
                        new StringStringItem(){ name = "없음", value = "없음"},
                };
            }
        }

        /// <summary>
        /// Six entries: "정수지-t1" through "정수지-t5" and then "없음". The five numbered strings are
        /// items ten to fourteen of 기존구조물철거_표준정수처리공정, and the first two are also in 완속정수지.
        /// </summary>
        public List<StringStringItem> 정수지역세송수펌프명
        {
            get
            {
                // The numbered suffix runs t1 to t5 with no gaps, so the entry at index i (for i
                // from 0 to 4) ends in t followed by i + 1; the "없음" entry at index 5 does not
                // follow that pattern.
                return new List<StringStringItem>()
                {
                          new StringStringItem(){ name = "정수지-t1", value = "정수지-t1"},
                          new StringStringItem(){ name = "정수지-t2", value = "정수지-t2"},
                          new StringStringItem(){ name = "정수지-t3", value = "정수지-t3"},
                          new StringStringItem(){ name = "정수지-t4", value = "정수지-t4"},
                          new StringStringItem(){ name = "정수지-t5", value = "정수지-t5"},
                          new StringStringItem(){ name = "없음", value = "없음"},
                };
            }
        }

        /// <summary>
        /// One entry plus "없음"; "여과배출수지" is the fifteenth item of 기존구조물철거_표준정수처리공정.
        /// </summary>
        public List<StringStringItem> 여과배출수명
        {
            get
            {
                return new List<StringStringItem>()
                {
                          new StringStringItem(){ name = "여과배출수지", value = "여과배출수지"},
                          new StringStringItem(){ name = "없음", value = "없음"},
                };
            }
        }

        /// <summary>
        /// One entry plus "없음"; "GAC배출수지" is the sixteenth item of 기존구조물철거_표준정수처리공정.
        /// </summary>
        public List<StringStringItem> GAC배출수명
        {
            get
            {
                return new List<StringStringItem>()
                {
                          new StringStringItem(){ name = "GAC배출수지", value = "GAC배출수지"},
                          new StringStringItem(){ name = "없음", value = "없음"},
                };
            }
        }

        /// <summary>
        /// One entry plus "없음"; "배슬러지지" is the seventeenth item of 기존구조물철거_표준정수처리공정, spelled the
        /// same way there.
        /// </summary>
        public List<StringStringItem> 배슬러지명
        {
            get
            {
                return new List<StringStringItem>()
                {
                          new StringStringItem(){ name = "배슬러지지", value = "배슬러지지"},
                          new StringStringItem(){ name = "없음", value = "없음"},
                };
            }
        }

        /// <summary>
        /// One entry plus "없음"; "슬러지펌프실" is the eighteenth item of 기존구조물철거_표준정수처리공정.
        /// </summary>
        public List<StringStringItem> 슬러지펌프명
        {
            get
            {
                return new List<StringStringItem>()
                {
                          new StringStringItem(){ name = "슬러지펌프실", value = "슬러지펌프실"},
                          new StringStringItem(){ name = "없음", value = "없음"},
                };
            }
        }

        /// <summary>
        /// One entry plus "없음"; "농축조" is the nineteenth and last item of 기존구조물철거_표준정수처리공정.
        /// </summary>
        public List<StringStringItem> 농축명
        {
            get
            {
                return new List<StringStringItem>()
                {
                          new StringStringItem(){ name = "농축조", value = "농축조"},
                          new StringStringItem(){ name = "없음", value = "없음"},
                };
            }
        }

        /// <summary>
        /// Four entries: "염소소독", two further options and "없음". 저농도차염 and 고농도차염 each repeat this
        /// list with one of the two middle entries removed, so the three lists keep equal strings
        /// for the entries they share.
        /// </summary>
        public List<StringStringItem> 소독설비명
        {
            get
            {
                return new List<StringStringItem>()
                {
                          new StringStringItem(){ name = "염소소독", value = "염소소독"},
                          new StringStringItem(){ name = "고농도차염", value = "고농도차염"},
                          new StringStringItem(){ name = "저농도차염", value = "저농도차염"},
                          new StringStringItem(){ name = "없음", value = "없음"},
                };
            }
        }


        /// <summary>
        /// The 소독설비명 list without "고농도차염": three entries in the same relative order. The property
        /// shares its name with its own middle entry "저농도차염".
        /// </summary>
        public List<StringStringItem> 저농도차염
        {
            get
            {
                return new List<StringStringItem>()
                {
                          new StringStringItem(){ name = "염소소독", value = "염소소독"},
                          new StringStringItem(){ name = "저농도차염", value = "저농도차염"},
                          new StringStringItem(){ name = "없음", value = "없음"},
                };
            }
        }


        /// <summary>
        /// The 소독설비명 list without "저농도차염": three entries in the same relative order. The property
        /// shares its name with its own middle entry "고농도차염".
        /// </summary>
        public List<StringStringItem> 고농도차염
        {
            get
            {
                return new List<StringStringItem>()
                {
                          new StringStringItem(){ name = "염소소독", value = "염소소독"},
                          new StringStringItem(){ name = "고농도차염", value = "고농도차염"},
                          new StringStringItem(){ name = "없음", value = "없음"},
                };
            }
        }


        /// <summary>
        /// Three entries. The middle value "차염소독" appears in no other list of this class, so it
        /// never equals a value taken from 소독설비명, 저농도차염 or 고농도차염.
        /// </summary>
        public List<StringStringItem> 완속소독설비명
        {
            get
            {
                return new List<StringStringItem>()
                {
                          new StringStringItem(){ name = "염소소독", value = "염소소독"},
                          new StringStringItem(){ name = "차염소독", value = "차염소독"},
                          new StringStringItem(){ name = "없음", value = "없음"},
                };
            }
        }

        /// <summary>
        /// "착수정" plus "없음". The string "착수정" is the same as the first entry of 착수명 and the first
        /// item of 기존구조물철거_완속여과공정, so values from these lists compare equal.
        /// </summary>
        public List<StringStringItem> 완속착수명
        {
            get
            {
                return new List<StringStringItem>()
                {
                          new StringStringItem(){ name = "착수정", value = "착수정"},
                          new StringStringItem(){ name = "없음", value = "없음"},
                };
            }
        }

        /// <summary>
        /// One entry plus "없음"; "보통침전지" is the second item of 기존구조물철거_완속여과공정.
        /// </summary>
        public List<StringStringItem> 완속침전명
        {
            get
            {
                return new List<StringStringItem>()
                {
                          new StringStringItem(){ name = "보통침전지", value = "보통침전지"},
                          new StringStringItem(){ name = "없음", value = "없음"},
                };
            }
        }

        /// <summary>
        /// One entry plus "없음"; "완속여과지" is the third item of 기존구조물철거_완속여과공정.
        /// </summary>
        public List<StringStringItem> 완속여과명
        {
            get
            {
                return new List<StringStringItem>()
                {
                          new StringStringItem(){ name = "완속여과지", value = "완속여과지"},
                          new StringStringItem(){ name = "없음", value = "없음"},
                };
            }
        }

        /// <summary>
        /// The first two entries of 정수지역세송수펌프명 followed by "없음". The two numbered strings are also
        /// the fourth and fifth items of 기존구조물철거_완속여과공정.
        /// </summary>
        public List<StringStringItem> 완속정수지
        {
            get
            {
                return new List<StringStringItem>()
                {
                          new StringStringItem(){ name = "정수지-t1", value = "정수지-t1"},
                          new StringStringItem(){ name = "정수지-t2", value = "정수지-t2"},
                          new StringStringItem(){ name = "없음", value = "없음"},
                };
            }
        }

        /// <summary>
        /// Two entries with no "없음" option, unlike the neighbouring facility lists, so a selection
        /// here always names one of the two. 기존구조물철거_공공 carries the same two words inside
        /// parentheses after "가압장".
        /// </summary>
        public List<StringStringItem> 가압장명
        {
            get
            {
                return new List<StringStringItem>()
                {
                          new StringStringItem(){ name = "인라인", value = "인라인"},
                          new StringStringItem(){ name = "흡수정", value = "흡수정"},
                };
            }
        }


        /// <summary>
        /// Seventeen sizes from Ø80 to Ø1200, each written with a leading "Ø" and no unit. The
        /// suffix after the underscore is the value "주철관" in 관종, which is the only link between the
        /// two.
        /// </summary>
        public List<StringStringItem> 신설관경_주철관
        {
            get
            {
                // Entries ascend by the number after "Ø", but as text they do not sort that way:
                // ordinal comparison puts "Ø1000" before "Ø150". Sorting by value as strings would
                // therefore reorder them, and a numeric use has to strip the "Ø" before parsing.
                return new List<StringStringItem>()
                {
                         new StringStringItem(){ name = "Ø80", value = "Ø80"},
                         new StringStringItem(){ name = "Ø100", value = "Ø100"},
                         new StringStringItem(){ name = "Ø150", value = "Ø150"},
                         new StringStringItem(){ name = "Ø200", value = "Ø200"},
                         new StringStringItem(){ name = "Ø250", value = "Ø250"},
                         new StringStringItem(){ name = "Ø300", value = "Ø300"},
                         new StringStringItem(){ name = "Ø350", value = "Ø350"},
                         new StringStringItem(){ name = "Ø400", value = "Ø400"},
                         new StringStringItem(){ name = "Ø450", value = "Ø450"},
                         new StringStringItem(){ name = "Ø500", value = "Ø500"},
                         new StringStringItem(){ name = "Ø600", value = "Ø600"},
                         new StringStringItem(){ name = "Ø700", value = "Ø700"},
                         new StringStringItem(){ name = "Ø800", value = "Ø800"},
                         new StringStringItem(){ name = "Ø900", value = "Ø900"},
                         new StringStringItem(){ name = "Ø1000", value = "Ø1000"},
                         new StringStringItem(){ name = "Ø1100", value = "Ø1100"},
                         new StringStringItem(){ name = "Ø1200", value = "Ø1200"},
                };
            }
        }


        /// <summary>
        /// Nineteen sizes from Ø300 to Ø2400, including Ø350, Ø450 and Ø1350. The strings and their
        /// order are the same as in 추진공사_강관직관_인력식.
        /// </summary>
        public List<StringStringItem> 신설관경_강관
        {
            get
            {
                return new List<StringStringItem>()
                {
                         new StringStringItem(){ name = "Ø300", value = "Ø300"},
                         new StringStringItem(){ name = "Ø350", value = "Ø350"},
                         new StringStringItem(){ name = "Ø400", value = "Ø400"},
                         new StringStringItem(){ name = "Ø450", value = "Ø450"},
                         new StringStringItem(){ name = "Ø500", value = "Ø500"},
                         new StringStringItem(){ name = "Ø600", value = "Ø600"},
                         new StringStringItem(){ name = "Ø700", value = "Ø700"},
                         new StringStringItem(){ name = "Ø800", value = "Ø800"},
                         new StringStringItem(){ name = "Ø900", value = "Ø900"},
                         new StringStringItem(){ name = "Ø1000", value = "Ø1000"},
                         new StringStringItem(){ name = "Ø1100", value = "Ø1100"},
                         new StringStringItem(){ name = "Ø1200", value = "Ø1200"},
                         new StringStringItem(){ name = "Ø1350", value = "Ø1350"},
                         new StringStringItem(){ name = "Ø1500", value = "Ø1500"},
                         new StringStringItem(){ name = "Ø1650", value = "Ø1650"},
                         new StringStringItem(){ name = "Ø1800", value = "Ø1800"},
                         new StringStringItem(){ name = "Ø2000", value = "Ø2000"},
                         new StringStringItem(){ name = "Ø2200", value = "Ø2200"},
                         new StringStringItem(){ name = "Ø2400", value = "Ø2400"},
                };
            }
        }


        /// <summary>
        /// Seventeen entries that each hold two numbers, from "Ø20(16)" to "Ø630(600)". The number
        /// in parentheses is never larger than the first; for example "Ø400(400)" has both equal.
        /// Parsing the first number means stopping at "(".
        /// </summary>
        public List<StringStringItem> 신설관경_PE관
        {
            get
            {
                return new List<StringStringItem>()
                {
                         new StringStringItem(){ name = "Ø20(16)", value = "Ø20(16)"},
                         new StringStringItem(){ name = "Ø25(20)", value = "Ø25(20)"},
                         new StringStringItem(){ name = "Ø32(25)", value = "Ø32(25)"},
                         new StringStringItem(){ name = "Ø40(30)", value = "Ø40(30)"},
                         new StringStringItem(){ name = "Ø50(40)", value = "Ø50(40)"},
                         new StringStringItem(){ name = "Ø63(50)", value = "Ø63(50)"},
                         new StringStringItem(){ name = "Ø90(80)", value = "Ø90(80)"},
                         new StringStringItem(){ name = "Ø110(100)", value = "Ø110(100)"},
                         new StringStringItem(){ name = "Ø160(150)", value = "Ø160(150)"},
                         new StringStringItem(){ name = "Ø225(200)", value = "Ø225(200)"},
                         new StringStringItem(){ name = "Ø280(250)", value = "Ø280(250)"},
                         new StringStringItem(){ name = "Ø315(300)", value = "Ø315(300)"},
                         new StringStringItem(){ name = "Ø355(350)", value = "Ø355(350)"},
                         new StringStringItem(){ name = "Ø400(400)", value = "Ø400(400)"},
                         new StringStringItem(){ name = "Ø450(450)", value = "Ø450(450)"},
                         new StringStringItem(){ name = "Ø500(500)", value = "Ø500(500)"},
                         new StringStringItem(){ name = "Ø630(600)", value = "Ø630(600)"}
                };
            }
        }


        /// <summary>
        /// Thirteen sizes from Ø16 to Ø300, starting below the 주철관 list but ending well under it.
        /// </summary>
        public List<StringStringItem> 신설관경_내충격PVC관
        {
            get
            {
                return new List<StringStringItem>()
                {
                         new StringStringItem(){ name = "Ø16", value = "Ø16"},
                         new StringStringItem(){ name = "Ø20", value = "Ø20"},
                         new StringStringItem(){ name = "Ø25", value = "Ø25"},
                         new StringStringItem(){ name = "Ø32", value = "Ø32"},
                         new StringStringItem(){ name = "Ø40", value = "Ø40"},
                         new StringStringItem(){ name = "Ø50", value = "Ø50"},
                         new StringStringItem(){ name = "Ø65", value = "Ø65"},
                         new StringStringItem(){ name = "Ø75", value = "Ø75"},
                         new StringStringItem(){ name = "Ø100", value = "Ø100"},
                         new StringStringItem(){ name = "Ø150", value = "Ø150"},
                         new StringStringItem(){ name = "Ø200", value = "Ø200"},
                         new StringStringItem(){ name = "Ø250", value = "Ø250"},
                         new StringStringItem(){ name = "Ø300", value = "Ø300"},
                };
            }
        }

        /// <summary>
        /// Fourteen sizes from Ø150 to Ø1100, in the same "Ø" format as the other 신설관경_ lists.
        /// </summary>
        public List<StringStringItem> 신설관경_GRP관
        {
            get
            {
                return new List<StringStringItem>()
                {
                         new StringStringItem(){ name = "Ø150", value = "Ø150"},
                         new StringStringItem(){ name = "Ø200", value = "Ø200"},
                         new StringStringItem(){ name = "Ø250", value = "Ø250"},
                         new StringStringItem(){ name = "Ø300", value = "Ø300"},
                         new StringStringItem(){ name = "Ø350", value = "Ø350"},
                         new StringStringItem(){ name = "Ø400", value = "Ø400"},
                         new StringStringItem(){ name = "Ø450", value = "Ø450"},
                         new StringStringItem(){ name = "Ø500", value = "Ø500"},
                         new StringStringItem(){ name = "Ø600", value = "Ø600"},
                         new StringStringItem(){ name = "Ø700", value = "Ø700"},
                         new StringStringItem(){ name = "Ø800", value = "Ø800"},
                         new StringStringItem(){ name = "Ø900", value = "Ø900"},
                         new StringStringItem(){ name = "Ø1000", value = "Ø1000"},
                         new StringStringItem(){ name = "Ø1100", value = "Ø1100"}
                };
            }
        }

        /// <summary>
        /// Nine sizes from Ø15 to Ø100, the smallest range among the 신설관경_ lists.
        /// </summary>
        public List<StringStringItem> 신설관경_STS관
        {
            get
            {
                return new List<StringStringItem>()
                {
                         new StringStringItem(){ name = "Ø15", value = "Ø15"},
                         new StringStringItem(){ name = "Ø20", value = "Ø20"},
                         new StringStringItem(){ name = "Ø25", value = "Ø25"},
                         new StringStringItem(){ name = "Ø32", value = "Ø32"},
                         new StringStringItem(){ name = "Ø40", value = "Ø40"},
                         new StringStringItem(){ name = "Ø50", value = "Ø50"},
                         new StringStringItem(){ name = "Ø65", value = "Ø65"},
                         new StringStringItem(){ name = "Ø80", value = "Ø80"},
                         new StringStringItem(){ name = "Ø100", value = "Ø100"}
                };
            }
        }

        /// <summary>
        /// Six entries with no "없음" option, so a selection here always names a support method. Its
        /// "SHEET PILE" spelling matches 추진공사_기지 but not 배수지_가시설.
        /// </summary>
        public List<StringStringItem> 관로가시설
        {
            get
            {
                return new List<StringStringItem>()
                {
                    new StringStringItem(){ name ="조립식간이흙막이", value="조립식간이흙막이"},
                    new StringStringItem(){ name ="조절식가설흙막이", value="조절식가설흙막이"},
                    new StringStringItem(){ name ="H-PILE(천공)", value="H-PILE(천공)"},
                    new StringStringItem(){ name ="H-PILE(천공후항타)", value="H-PILE(천공후항타)"},
                    new StringStringItem(){ name ="SHEET PILE(천공)", value="SHEET PILE(천공)"},
                    new StringStringItem(){ name ="SHEET PILE(천공후항타)", value="SHEET PILE(천공후항타)"},
                };
            }
        }

        /// <summary>
        /// Seventeen sizes from Ø300 to Ø2400 in the same format as 신설관경_강관, but without Ø350 and
        /// Ø450, so those two 강관 values have no equal entry here.
        /// </summary>
        public List<StringStringItem> 하천횡단구간
        {
            get
            {
                return new List<StringStringItem>()
                {
                    new StringStringItem(){ name = "Ø300", value = "Ø300"},
                    new StringStringItem(){ name = "Ø400", value = "Ø400"},
                    new StringStringItem(){ name = "Ø500", value = "Ø500"},
                    new StringStringItem(){ name = "Ø600", value = "Ø600"},
                    new StringStringItem(){ name = "Ø700", value = "Ø700"},
                    new StringStringItem(){ name = "Ø800", value = "Ø800"},
                    new StringStringItem(){ name = "Ø900", value = "Ø900"},
                    new StringStringItem(){ name = "Ø1000", value = "Ø1000"},
                    new StringStringItem(){ name = "Ø1100", value = "Ø1100"},
                    new StringStringItem(){ name = "Ø1200", value = "Ø1200"},
                    new StringStringItem(){ name = "Ø1350", value = "Ø1350"},
                    new StringStringItem(){ name = "Ø1500", value = "Ø1500"},
                    new StringStringItem(){ name = "Ø1650", value = "Ø1650"},
                    new StringStringItem(){ name = "Ø1800", value = "Ø1800"},
                    new StringStringItem(){ name = "Ø2000", value = "Ø2000"},
                    new StringStringItem(){ name = "Ø2200", value = "Ø2200"},
                    new StringStringItem(){ name = "Ø2400", value = "Ø2400"},
                };
            }
        }


        /// <summary>
        /// Twenty sizes from Ø80 to Ø2400 that skip Ø150, Ø250, Ø350 and Ø450. From Ø300 upward the
        /// seventeen entries are the same strings, in the same order, as 하천횡단구간.
        /// </summary>
        public List<StringStringItem> 직관보호공구간
        {
            get
            {
                return new List<StringStringItem>()
                {
                    new StringStringItem(){ name = "Ø80", value = "Ø80"},
                    new StringStringItem(){ name = "Ø100", value = "Ø100"},
                    new StringStringItem(){ name = "Ø200", value = "Ø200"},
                    new StringStringItem(){ name = "Ø300", value = "Ø300"},
                    new StringStringItem(){ name = "Ø400", value = "Ø400"},
                    new StringStringItem(){ name = "Ø500", value = "Ø500"},
                    new StringStringItem(){ name = "Ø600", value = "Ø600"},
                    new StringStringItem(){ name = "Ø700", value = "Ø700"},
                    new StringStringItem(){ name = "Ø800", value = "Ø800"},
                    new StringStringItem(){ name = "Ø900", value = "Ø900"},
                    new StringStringItem(){ name = "Ø1000", value = "Ø1000"},
                    new StringStringItem(){ name = "Ø1100", value = "Ø1100"},
                    new StringStringItem(){ name = "Ø1200", value = "Ø1200"},
                    new StringStringItem(){ name = "Ø1350", value = "Ø1350"},
                    new StringStringItem(){ name = "Ø1500", value = "Ø1500"},
                    new StringStringItem(){ name = "Ø1650", value = "Ø1650"},
                    new StringStringItem(){ name = "Ø1800", value = "Ø1800"},
                    new StringStringItem(){ name = "Ø2000", value = "Ø2000"},
                    new StringStringItem(){ name = "Ø2200", value = "Ø2200"},
                    new StringStringItem(){ name = "Ø2400", value = "Ø2400"},
                };
            }
        }


        /// <summary>
        /// Twenty-six entries written "D{first}x{second}mm". The second number equals the first up
        /// to 400, then holds at a fixed step for each band: 400 for 450–600, 600 for 700–900, 900
        /// for 1000–1350, 1200 for 1500–1800 and 1650 for 2000–2400.
        /// </summary>
        public List<StringStringItem> 부단수양단차단_강관
        {
            get
            {
                // Worked example: "D500x400mm" sits in the 450–600 band, so its second number is
                // 400 rather than 500; "D1350x900mm" is the last entry of the 900 band before
                // "D1500x1200mm" starts the next one.
                return new List<StringStringItem>()
                {
                    new StringStringItem() { name = "D80x80mm", value = "D80x80mm"},
                    new StringStringItem() { name = "D100x100mm", value = "D100x100mm"},
                    new StringStringItem() { name = "D150x150mm", value = "D150x150mm"},
                    new StringStringItem() { name = "D200x200mm", value = "D200x200mm"},
                    new StringStringItem() { name = "D250x250mm", value = "D250x250mm"},
                    new StringStringItem() { name = "D300x300mm", value = "D300x300mm"},
                    new StringStringItem() { name = "D350x350mm", value = "D350x350mm"},
                    new StringStringItem() { name = "D400x400mm", value = "D400x400mm"},
                    new StringStringItem() { name = "D450x400mm", value = "D450x400mm"},
                    new StringStringItem() { name = "D500x400mm", value = "D500x400mm"},
                    new StringStringItem() { name = "D600x400mm", value = "D600x400mm"},
                    new StringStringItem() { name = "D700x600mm", value = "D700x600mm"},
                    new StringStringItem() { name = "D800x600mm", value = "D800x600mm"},
                    new StringStringItem() { name = "D900x600mm", value = "D900x600mm"},
                    new StringStringItem() { name = "D1000x900mm", value = "D1000x900mm"},
                    new StringStringItem() { name = "D1100x900mm", value = "D1100x900mm"},
                    new StringStringItem() { name = "D1200x900mm", value = "D1200x900mm"},
                    new StringStringItem() { name = "D1350x900mm", value = "D1350x900mm"},
                    new StringStringItem() { name = "D1500x1200mm", value = "D1500x1200mm"},
                    new StringStringItem() { name = "D1650x1200mm", value = "D1650x1200mm"},
                    new StringStringItem() { name = "D1800x1200mm", value = "D1800x1200mm"},
                    new StringStringItem() { name = "D2000x1650mm", value = "D2000x1650mm"},
                    new StringStringItem() { name = "D2100x1650mm", value = "D2100x1650mm"},
                    new StringStringItem() { name = "D2200x1650mm", value = "D2200x1650mm"},
                    new StringStringItem() { name = "D2300x1650mm", value = "D2300x1650mm"},
                    new StringStringItem() { name = "D2400x1650mm", value = "D2400x1650mm"},
                };

            }
        }


        /// <summary>
        /// The first fifteen entries of 부단수양단차단_강관, the same strings in the same order, ending at
        /// "D1000x900mm".
        /// </summary>
        public List<StringStringItem> 부단수양단차단_주철관
        {
            get
            {
                return new List<StringStringItem>()
                {
                    new StringStringItem() { name = "D80x80mm", value = "D80x80mm"},
                    new StringStringItem() { name = "D100x100mm", value = "D100x100mm"},
                    new StringStringItem() { name = "D150x150mm", value = "D150x150mm"},
                    new StringStringItem() { name = "D200x200mm", value = "D200x200mm"},
                    new StringStringItem() { name = "D250x250mm", value = "D250x250mm"},
                    new StringStringItem() { name = "D300x300mm", value = "D300x300mm"},
                    new StringStringItem() { name = "D350x350mm", value = "D350x350mm"},
                    new StringStringItem() { name = "D400x400mm", value = "D400x400mm"},
                    new StringStringItem() { name = "D450x400mm", value = "D450x400mm"},
                    new StringStringItem() { name = "D500x400mm", value = "D500x400mm"},
                    new StringStringItem() { name = "D600x400mm", value = "D600x400mm"},
                    new StringStringItem() { name = "D700x600mm", value = "D700x600mm"},
                    new StringStringItem() { name = "D800x600mm", value = "D800x600mm"},
                    new StringStringItem() { name = "D900x600mm", value = "D900x600mm"},
                    new StringStringItem() { name = "D1000x900mm", value = "D1000x900mm"},
                };

            }
        }


        /// <summary>
        /// Ninety-nine entries written "D{main}x{branch}mm", grouped by the branch size: every main
        /// size from the fourteen-value set 80 to 900 is paired with each branch size up to and
        /// including it.
        /// </summary>
        public List<StringStringItem> 부단수천공분기
        {
            get
            {
                // Worked example: branch 80 pairs with all fourteen main sizes, branch 100 with
                // thirteen (D100 upward), and so on down to branch 600 with four (D600 to D900);
                // 14 + 13 + … + 4 = 99. Because grouping is by branch, the first number restarts
                // at each new group.
                return new List<StringStringItem>()
                {
                    new StringStringItem() { name = "D80x80mm", value = "D80x80mm"},
                    new StringStringItem() { name = "D100x80mm", value = "D100x80mm"},
                    new StringStringItem() { name = "D150x80mm", value = "D150x80mm"},
                    new StringStringItem() { name = "D200x80mm", value = "D200x80mm"},
                    new StringStringItem() { name = "D250x80mm", value = "D250x80mm"},
                    new StringStringItem() { name = "D300x80mm", value = "D300x80mm"},
                    new StringStringItem() { name = "D350x80mm", value = "D350x80mm"},
                    new StringStringItem() { name = "D400x80mm", value = "D400x80mm"},
                    new StringStringItem() { name = "D450x80mm", value = "D450x80mm"},
                    new StringStringItem() { name = "D500x80mm", value = "D500x80mm"},
                    new StringStringItem() { name = "D600x80mm", value = "D600x80mm"},
                    new StringStringItem() { name = "D700x80mm", value = "D700x80mm"},
                    new StringStringItem() { name = "D800x80mm", value = "D800x80mm"},
                    new StringStringItem() { name = "D900x80mm", value = "D900x80mm"},
                    new StringStringItem() { name = "D100x100mm", value = "D100x100mm"},
                    new StringStringItem() { name = "D150x100mm", value = "D150x100mm"},
                    new StringStringItem() { name = "D200x100mm", value = "D200x100mm"},
                    new StringStringItem() { name = "D250x100mm", value = "D250x100mm"},
                    new StringStringItem() { name = "D300x100mm", value = "D300x100mm"},
                    new StringStringItem() { name = "D350x100mm", value = "D350x100mm"},
                    new StringStringItem() { name = "D400x100mm", value = "D400x100mm"},
                    new StringStringItem() { name = "D450x100mm", value = "D450x100mm"},
                    new StringStringItem() { name = "D500x100mm", value = "D500x100mm"},
                    new StringStringItem() { name = "D600x100mm", value = "D600x100mm"},
                    new StringStringItem() { name = "D700x100mm", value = "D700x100mm"},
                    new StringStringItem() { name = "D800x100mm", value = "D800x100mm"},
                    new StringStringItem() { name = "D900x100mm", value = "D900x100mm"},
                    new StringStringItem() { name = "D150x150mm", value = "D150x150mm"},
                    new StringStringItem() { name = "D200x150mm", value = "D200x150mm"},
                    new StringStringItem() { name = "D250x150mm", value = "D250x150mm"},
                    new StringStringItem() { name = "D300x150mm", value = "D300x150mm"},
                    new StringStringItem() { name = "D350x150mm", value = "D350x150mm"},
                    new StringStringItem() { name = "D400x150mm", value = "D400x150mm"},
                    new StringStringItem() { name = "D450x150mm", value = "D450x150mm"},
                    new StringStringItem() { name = "D500x150mm", value = "D500x150mm"},
                    new StringStringItem() { name = "D600x150mm", value = "D600x150mm"},
                    new StringStringItem() { name = "D700x150mm", value = "D700x150mm"},
                    new StringStringItem() { name = "D800x150mm", value = "D800x150mm"},
                    new StringStringItem() { name = "D900x150mm", value = "D900x150mm"},
                    new StringStringItem() { name = "D200x200mm", value = "D200x200mm"},
                    new StringStringItem() { name = "D250x200mm", value = "D250x200mm"},
                    new StringStringItem() { name = "D300x200mm", value = "D300x200mm"},
                    new StringStringItem() { name = "D350x200mm", value = "D350x200mm"},
                    new StringStringItem() { name = "D400x200mm", value = "D400x200mm"},
                    new StringStringItem() { name = "D450x200mm", value = "D450x200mm"},
                    new StringStringItem() { name = "D500x200mm", value = "D500x200mm"},
                    new StringStringItem() { name = "D600x200mm", value = "D600x200mm"},
                    new StringStringItem() { name = "D700x200mm", value = "D700x200mm"},
                    new StringStringItem() { name = "D800x200mm", value = "D800x200mm"},
                    new StringStringItem() { name = "D900x200mm", value = "D900x200mm"},
                    new StringStringItem() { name = "D250x250mm", value = "D250x250mm"},
                    new StringStringItem() { name = "D300x250mm", value = "D300x250mm"},
                    new StringStringItem() { name = "D350x250mm", value = "D350x250mm"},
                    new StringStringItem() { name = "D400x250mm", value = "D400x250mm"},
                    new StringStringItem() { name = "D450x250mm", value = "D450x250mm"},
                    new StringStringItem() { name = "D500x250mm", value = "D500x250mm"},
                    new StringStringItem() { name = "D600x250mm", value = "D600x250mm"},
                    new StringStringItem() { name = "D700x250mm", value = "D700x250mm"},
                    new StringStringItem() { name = "D800x250mm", value = "D800x250mm"},
                    new StringStringItem() { name = "D900x250mm", value = "D900x250mm"},
                    new StringStringItem() { name = "D300x300mm", value = "D300x300mm"},
                    new StringStringItem() { name = "D350x300mm", value = "D350x300mm"},
                    new StringStringItem() { name = "D400x300mm", value = "D400x300mm"},
                    new StringStringItem() { name = "D450x300mm", value = "D450x300mm"},
                    new StringStringItem() { name = "D500x300mm", value = "D500x300mm"},
                    new StringStringItem() { name = "D600x300mm", value = "D600x300mm"},
                    new StringStringItem() { name = "D700x300mm", value = "D700x300mm"},
                    new StringStringItem() { name = "D800x300mm", value = "D800x300mm"},
                    new StringStringItem() { name = "D900x300mm", value = "D900x300mm"},
                    new StringStringItem() { name = "D350x350mm", value = "D350x350mm"},
                    new StringStringItem() { name = "D400x350mm", value = "D400x350mm"},
                    new StringStringItem() { name = "D450x350mm", value = "D450x350mm"},
                    new StringStringItem() { name = "D500x350mm", value = "D500x350mm"},
                    new StringStringItem() { name = "D600x350mm", value = "D600x350mm"},
                    new StringStringItem() { name = "D700x350mm", value = "D700x350mm"},
                    new StringStringItem() { name = "D800x350mm", value = "D800x350mm"},
                    new StringStringItem() { name = "D900x350mm", value = "D900x350mm"},
                    new StringStringItem() { name = "D400x400mm", value = "D400x400mm"},
                    new StringStringItem() { name = "D450x400mm", value = "D450x400mm"},
                    new StringStringItem() { name = "D500x400mm", value = "D500x400mm"},
                    new StringStringItem() { name = "D600x400mm", value = "D600x400mm"},
                    new StringStringItem() { name = "D700x400mm", value = "D700x400mm"},
                    new StringStringItem() { name = "D800x400mm", value = "D800x400mm"},
                    new StringStringItem() { name = "D900x400mm", value = "D900x400mm"},
                    new StringStringItem() { name = "D450x450mm", value = "D450x450mm"},
                    new StringStringItem() { name = "D500x450mm", value = "D500x450mm"},
                    new StringStringItem() { name = "D600x450mm", value = "D600x450mm"},
                    new StringStringItem() { name = "D700x450mm", value = "D700x450mm"},
                    new StringStringItem() { name = "D800x450mm", value = "D800x450mm"},
                    new StringStringItem() { name = "D900x450mm", value = "D900x450mm"},
                    new StringStringItem() { name = "D500x500mm", value = "D500x500mm"},
                    new StringStringItem() { name = "D600x500mm", value = "D600x500mm"},
                    new StringStringItem() { name = "D700x500mm", value = "D700x500mm"},
                    new StringStringItem() { name = "D800x500mm", value = "D800x500mm"},
                    new StringStringItem() { name = "D900x500mm", value = "D900x500mm"},
                    new StringStringItem() { name = "D600x600mm", value = "D600x600mm"},
                    new StringStringItem() { name = "D700x600mm", value = "D700x600mm"},
                    new StringStringItem() { name = "D800x600mm", value = "D800x600mm"},
                    new StringStringItem() { name = "D900x600mm", value = "D900x600mm"},
                };
            }
        }


        /// <summary>
        /// Twelve entries from "D80(160)" to "D700(900)". In every entry the number in parentheses
        /// is larger than the D number, and the prefix is "D" rather than the "Ø" used in the 신설관경_
        /// lists.
        /// </summary>
        public List<StringStringItem> 교량관매달기
        {
            get
            {
                return new List<StringStringItem>()
                {
                    new StringStringItem(){ name = "D80(160)", value = "D80(160)"},
                    new StringStringItem(){ name = "D100(200)", value = "D100(200)"},
                    new StringStringItem(){ name = "D150(250)", value = "D150(250)"},
                    new StringStringItem(){ name = "D200(315)", value = "D200(315)"},
                    new StringStringItem(){ name = "D250(400)", value = "D250(400)"},
                    new StringStringItem(){ name = "D300(450)", value = "D300(450)"},
                    new StringStringItem(){ name = "D350(500)", value = "D350(500)"},
                    new StringStringItem(){ name = "D400(560)", value = "D400(560)"},
                    new StringStringItem(){ name = "D450(630)", value = "D450(630)"},
                    new StringStringItem(){ name = "D500(710)", value = "D500(710)"},
                    new StringStringItem(){ name = "D600(800)", value = "D600(800)"},
                    new StringStringItem(){ name = "D700(900)", value = "D700(900)"},

                };
            }
        }



        /// <summary>
        /// Nineteen sizes from Ø300 to Ø2400, the same strings in the same order as 신설관경_강관.
        /// </summary>
        public List<StringStringItem> 추진공사_강관직관_인력식
        {
            get
            {
                return new List<StringStringItem>()
                {
                    new StringStringItem() { name = "Ø300", value = "Ø300"},
                    new StringStringItem() { name = "Ø350", value = "Ø350"},
                    new StringStringItem() { name = "Ø400", value = "Ø400"},
                    new StringStringItem() { name = "Ø450", value = "Ø450"},
                    new StringStringItem() { name = "Ø500", value = "Ø500"},
                    new StringStringItem() { name = "Ø600", value = "Ø600"},
                    new StringStringItem() { name = "Ø700", value = "Ø700"},
                    new StringStringItem() { name = "Ø800", value = "Ø800"},
                    new StringStringItem() { name = "Ø900", value = "Ø900"},
                    new StringStringItem() { name = "Ø1000", value = "Ø1000"},
                    new StringStringItem() { name = "Ø1100", value = "Ø1100"},
                    new StringStringItem() { name = "Ø1200", value = "Ø1200"},
                    new StringStringItem() { name = "Ø1350", value = "Ø1350"},
                    new StringStringItem() { name = "Ø1500", value = "Ø1500"},
                    new StringStringItem() { name = "Ø1650", value = "Ø1650"},
                    new StringStringItem() { name = "Ø1800", value = "Ø1800"},
                    new StringStringItem() { name = "Ø2000", value = "Ø2000"},
                    new StringStringItem() { name = "Ø2200", value = "Ø2200"},
                    new StringStringItem() { name = "Ø2400", value = "Ø2400"},
                };
            }
        }


        /// <summary>
        /// The last twelve entries of 추진공사_강관직관_인력식, from Ø800 to Ø2400.
        /// </summary>
        public List<StringStringItem> 추진공사_강관직관_기계식
        {
            get
            {
                return new List<StringStringItem>()
                {
                    new StringStringItem() { name = "Ø800", value = "Ø800"},
                    new StringStringItem() { name = "Ø900", value = "Ø900"},
                    new StringStringItem() { name = "Ø1000", value = "Ø1000"},
                    new StringStringItem() { name = "Ø1100", value = "Ø1100"},
                    new StringStringItem() { name = "Ø1200", value = "Ø1200"},
                    new StringStringItem() { name = "Ø1350", value = "Ø1350"},
                    new StringStringItem() { name = "Ø1500", value = "Ø1500"},
                    new StringStringItem() { name = "Ø1650", value = "Ø1650"},
                    new StringStringItem() { name = "Ø1800", value = "Ø1800"},
                    new StringStringItem() { name = "Ø2000", value = "Ø2000"},
                    new StringStringItem() { name = "Ø2200", value = "Ø2200"},
                    new StringStringItem() { name = "Ø2400", value = "Ø2400"},
                };
            }
        }


        /// <summary>
        /// Values "인력식추진" and "기계식추진". The two size lists end in "_인력식" and "_기계식", so each value
        /// carries a trailing "추진" that the property suffix does not.
        /// </summary>
        public List<StringStringItem> 추진공사_공종
        {
            get
            {
                return new List<StringStringItem>()
                {
                    new StringStringItem(){ name = "인력식추진", value = "인력식추진"},
                    new StringStringItem(){ name = "기계식추진", value = "기계식추진"},
                };
            }
        }


        /// <summary>
        /// Thirteen sizes: the twelve of 추진공사_강관직관_기계식 followed by Ø2600, which appears in no other
        /// Ø list of this class.
        /// </summary>
        public List<StringStringItem> 추진외관
        {
            get
            {
                return new List<StringStringItem>()
                {
                        new StringStringItem() { name = "Ø800", value = "Ø800"},
                        new StringStringItem() { name = "Ø900", value = "Ø900"},
                        new StringStringItem() { name = "Ø1000", value = "Ø1000"},
                        new StringStringItem() { name = "Ø1100", value = "Ø1100"},
                        new StringStringItem() { name = "Ø1200", value = "Ø1200"},
                        new StringStringItem() { name = "Ø1350", value = "Ø1350"},
                        new StringStringItem() { name = "Ø1500", value = "Ø1500"},
                        new StringStringItem() { name = "Ø1650", value = "Ø1650"},
                        new StringStringItem() { name = "Ø1800", value = "Ø1800"},
                        new StringStringItem() { name = "Ø2000", value = "Ø2000"},
                        new StringStringItem() { name = "Ø2200", value = "Ø2200"},
                        new StringStringItem() { name = "Ø2400", value = "Ø2400"},
                        new StringStringItem() { name = "Ø2600", value = "Ø2600"},
                };
            }
        }

        /// <summary>
        /// Eight entries, each with a casing size in parentheses. The first names a range,
        /// "D75-100", and the sizes jump from D150 to D300, so no D200 or D250 entry exists.
        /// </summary>
        public List<StringStringItem> 해저관로
        {
            get
            {
                return new List<StringStringItem>()
                {
                    new StringStringItem() { name = "D75-100(케이싱150)", value = "D75-100(케이싱150)"},
                    new StringStringItem() { name = "D150(케이싱250)", value = "D150(케이싱250)"},
                    new StringStringItem() { name = "D300(케이싱400)", value = "D300(케이싱400)"},
                    new StringStringItem() { name = "D400(케이싱500)", value = "D400(케이싱500)"},
                    new StringStringItem() { name = "D500(케이싱600)", value = "D500(케이싱600)"},
                    new StringStringItem() { name = "D600(케이싱700)", value = "D600(케이싱700)"},
                    new StringStringItem() { name = "D700(케이싱800)", value = "D700(케이싱800)"},
                    new StringStringItem() { name = "D800(케이싱1000)", value = "D800(케이싱1000)"},

                };
            }
        }


        /// <summary>
        /// Three entries, each pairing two diameters in metres. The property name is exactly the
        /// value "NATM" in 터널_공법.
        /// </summary>
        public List<StringStringItem> NATM
        {
            get
            {
                return new List<StringStringItem>()
                {
                    new StringStringItem(){ name = "D2.9m(D2.2m)", value = "D2.9m(D2.2m)"},
                    new StringStringItem(){ name = "D3.0m(D2.3m)", value = "D3.0m(D2.3m)" },
                    new StringStringItem(){ name = "D3.2m(D2.4m)", value = "D3.2m(D2.4m)" },
                };
            }
        }


        /// <summary>
        /// A single entry, so any selection from this list is fixed. The property name equals the
        /// value "OpenTBM" in 터널_공법.
        /// </summary>
        public List<StringStringItem> OpenTBM
        {
            get
            {
                return new List<StringStringItem>()
                {
                    new StringStringItem(){ name = "D4.0m(D3.3m)", value = "D4.0m(D3.3m)"},
                };
            }
        }

        /// <summary>
        /// A single entry, so any selection from this list is fixed. The property name equals the
        /// value "ShieldTBM" in 터널_공법.
        /// </summary>
        public List<StringStringItem> ShieldTBM
        {
            get
            {
                return new List<StringStringItem>()
                {
                    new StringStringItem(){ name ="D3.6m(D2.6m)", value = "D3.6m(D2.6m)"},
                };
            }
        }

        /// <summary>
        /// Six pipe kinds. Each value is the suffix of one 신설관경_ property, and the entries come in
        /// the same order as those properties are declared, from 주철관 to STS관.
        /// </summary>
        public List<StringStringItem> 관종
        {
            get
            {
                return new List<StringStringItem>()
                {
                    new StringStringItem(){ name = "주철관", value = "주철관"},
                    new StringStringItem(){ name = "강관", value = "강관" },
                    new StringStringItem(){ name = "PE관", value = "PE관" },
                    new StringStringItem(){ name = "내충격PVC관", value = "내충격PVC관" },
                    new StringStringItem(){ name = "GRP관", value = "GRP관" },
                    new StringStringItem(){ name = "STS관", value = "STS관" },
                };
            }
        }


        /// <summary>
        /// Three entries in a fixed order, with "비포장" at index 0.
        /// </summary>
        public List<StringStringItem> 포장조건
        {
            get
            {
                return new List<StringStringItem>()
                {
                    new StringStringItem(){ name = "비포장", value = "비포장"},
                    new StringStringItem(){ name = "아스팔트", value = "아스팔트" },
                    new StringStringItem(){ name = "콘크리트", value = "콘크리트" },
                };
            }
        }


        /// <summary>
        /// Two entries; index 0 is "제형터파기".
        /// </summary>
        public List<StringStringItem> 터파기조건
        {
            get
            {
                return new List<StringStringItem>()
                {
                    new StringStringItem(){ name = "제형터파기", value = "제형터파기"},
                    new StringStringItem(){ name = "수직터파기", value = "수직터파기" },
                };
            }
        }


        /// <summary>
        /// The only list here whose name and value differ: four names have a space after "부단수" that
        /// the values omit, while "부단수분기" is equal in both. A lookup that compares displayed text
        /// with a stored value finds no match for those four.
        /// </summary>
        public List<StringStringItem> 부단수_공종
        {
            get
            {
                // The values use parentheses, as in "부단수양단차단(강관)", whereas the matching property
                // is 부단수양단차단_강관 with an underscore, so the value string is not a property name.
                return new List<StringStringItem>()
                {
                    new StringStringItem(){ name = "부단수 양단차단(강관)", value = "부단수양단차단(강관)"},
                    new StringStringItem(){ name = "부단수 양단차단(주철관)", value = "부단수양단차단(주철관)" },
                    new StringStringItem(){ name = "부단수 천공차단(강관)", value = "부단수천공차단(강관)" },
                    new StringStringItem(){ name = "부단수 천공차단(주철관)", value = "부단수천공차단(주철관)" },
                    new StringStringItem(){ name = "부단수분기", value = "부단수분기" },
                };
            }
        }


        /// <summary>
        /// Three range labels held as text; 30 and 70 each end one label and start the next. Any
        /// numeric check against these ranges has to parse the label.
        /// </summary>
        public List<StringStringItem> 추진공사_범위
        {
            get
            {
                return new List<StringStringItem>()
                {
                    new StringStringItem(){ name = "0~30m", value = "0~30m"},
                    new StringStringItem(){ name = "30~70m", value = "30~70m" },
                    new StringStringItem(){ name = "70~100m", value = "70~100m" }
                };
            }
        }


        /// <summary>
        /// Three entries; the third value contains spaces, so splitting a value on spaces would
        /// break it into several words.
        /// </summary>
        public List<StringStringItem> 추진공사_지반조건
        {
            get
            {
                return new List<StringStringItem>()
                {
                    new StringStringItem(){ name = "보통토사", value = "보통토사"},
                    new StringStringItem(){ name = "경질토사", value = "경질토사" },
                    new StringStringItem(){ name = "고사점토 및 자갈섞인토사", value = "고사점토 및 자갈섞인토사" }
                };
            }
        }

        /// <summary>
        /// Two entries; "SHEET PILE" is spelled with a space, as in 관로가시설 and unlike "SHEET-PILE"
        /// in 배수지_가시설.
        /// </summary>
        public List<StringStringItem> 추진공사_기지
        {
            get
            {
                return new List<StringStringItem>()
                {
                    new StringStringItem(){ name = "H-PILE+토류벽", value = "H-PILE+토류벽"},
                    new StringStringItem(){ name = "SHEET PILE", value = "SHEET PILE"}
                };
            }
        }


        /// <summary>
        /// The three values are spelled exactly like the properties NATM, OpenTBM and ShieldTBM,
        /// which is what ties each method to its size list.
        /// </summary>
        public List<StringStringItem> 터널_공법
        {
            get
            {
                return new List<StringStringItem>()
                {
                    new StringStringItem(){ name = "NATM", value = "NATM"},
                    new StringStringItem(){ name = "OpenTBM", value = "OpenTBM" },
                    new StringStringItem(){ name = "ShieldTBM", value = "ShieldTBM" },
                };
            }
        }


        /// <summary>
        /// The two values match the suffixes of 관세척_플러싱 and 관세척_워터제트.
        /// </summary>
        public List<StringStringItem> 관세척_구분
        {
            get
            {
                return new List<StringStringItem>()
                {
                    new StringStringItem(){ name = "플러싱", value = "플러싱"},
                    new StringStringItem(){ name = "워터제트", value = "워터제트" },
                };
            }
        }

        /// <summary>
        /// The values contain a space, as in "구조적 갱생", while the size properties are named 구조적갱생,
        /// 준구조적갱생 and 비구조적갱생 without one, so a value is not directly a property name.
        /// </summary>
        public List<StringStringItem> 관갱생_구분
        {
            get
            {
                return new List<StringStringItem>()
                {
                    new StringStringItem(){ name = "구조적 갱생", value = "구조적 갱생"},
                    new StringStringItem(){ name = "준구조적 갱생", value = "준구조적 갱생" },
                    new StringStringItem(){ name = "비구조적 갱생", value = "비구조적 갱생" },
                };
            }
        }


        /// <summary>
        /// This is the list's only entry, so the selection is fixed.
        /// </summary>
        public List<StringStringItem> 관세척_플러싱
        {
            // The sole entry is "D100mm이하", and 관세척_워터제트 starts at D150mm, so no size string
            // appears in both lists.
            get
            {
                return new List<StringStringItem>()
                {
                    new StringStringItem(){ name = "D100mm이하", value = "D100mm이하"}
                };
            }
        }

        /// <summary>
        /// Ten sizes from D150mm to D900mm in the "D…mm" format, unlike the bare numbers of
        /// 관세척_에어세척 and 관세척_피그세척.
        /// </summary>
        public List<StringStringItem> 관세척_워터제트
        {
            get
            {
                return new List<StringStringItem>()
                {
                    new StringStringItem(){ name = "D150mm", value = "D150mm"},
                    new StringStringItem(){ name = "D200mm", value = "D200mm"},
                    new StringStringItem(){ name = "D250mm", value = "D250mm"},
                    new StringStringItem(){ name = "D300mm", value = "D300mm"},
                    new StringStringItem(){ name = "D400mm", value = "D400mm"},
                    new StringStringItem(){ name = "D500mm", value = "D500mm"},
                    new StringStringItem(){ name = "D600mm", value = "D600mm"},
                    new StringStringItem(){ name = "D700mm", value = "D700mm"},
                    new StringStringItem(){ name = "D800mm", value = "D800mm"},
                    new StringStringItem(){ name = "D900mm", value = "D900mm"}

                };
            }
        }

        /// <summary>
        /// Nineteen sizes from D700mm to D3000mm, including D1600mm between D1500mm and D1650mm.
        /// The strings and their order are the same as in 준구조적갱생.
        /// </summary>
        public List<StringStringItem> 구조적갱생
        {
            get
            {
                return new List<StringStringItem>()
                {
                    new StringStringItem(){ name = "D700mm", value = "D700mm"},
                    new StringStringItem(){ name = "D800mm", value = "D800mm"},
                    new StringStringItem(){ name = "D900mm", value = "D900mm"},
                    new StringStringItem(){ name = "D1000mm", value = "D1000mm"},
                    new StringStringItem(){ name = "D1100mm", value = "D1100mm"},
                    new StringStringItem(){ name = "D1200mm", value = "D1200mm"},
                    new StringStringItem(){ name = "D1350mm", value = "D1350mm"},
                    new StringStringItem(){ name = "D1500mm", value = "D1500mm" },
                    new StringStringItem(){ name = "D1600mm", value = "D1600mm" },
                    new StringStringItem(){ name = "D1650mm", value = "D1650mm" },
                    new StringStringItem(){ name = "D1800mm", value = "D1800mm" },
                    new StringStringItem(){ name = "D2000mm", value = "D2000mm" },
                    new StringStringItem(){ name = "D2100mm", value = "D2100mm" },
                    new StringStringItem(){ name = "D2200mm", value = "D2200mm" },
                    new StringStringItem(){ name = "D2300mm", value = "D2300mm" },
                    new StringStringItem(){ name = "D2400mm", value = "D2400mm" },
                    new StringStringItem(){ name = "D2600mm", value = "D2600mm"},
                    new StringStringItem(){ name = "D2800mm", value = "D2800mm"},
                    new StringStringItem(){ name = "D3000mm", value = "D3000mm"}
                };
            }
        }

        /// <summary>
        /// The same nineteen strings in the same order as 구조적갱생, so an edit to one list has to be
        /// made in both to keep them equal.
        /// </summary>
        public List<StringStringItem> 준구조적갱생
        {
            get
            {
                return new List<StringStringItem>()
                {
                    new StringStringItem(){ name = "D700mm", value = "D700mm"},
                    new StringStringItem(){ name = "D800mm", value = "D800mm"},
                    new StringStringItem(){ name = "D900mm", value = "D900mm"},
                    new StringStringItem(){ name = "D1000mm", value = "D1000mm"},
                    new StringStringItem(){ name = "D1100mm", value = "D1100mm"},
                    new StringStringItem(){ name = "D1200mm", value = "D1200mm"},
                    new StringStringItem(){ name = "D1350mm", value = "D1350mm"},
                    new StringStringItem(){ name = "D1500mm", value = "D1500mm" },
                    new StringStringItem(){ name = "D1600mm", value = "D1600mm" },
                    new StringStringItem(){ name = "D1650mm", value = "D1650mm" },
                    new StringStringItem(){ name = "D1800mm", value = "D1800mm" },
                    new StringStringItem(){ name = "D2000mm", value = "D2000mm" },
                    new StringStringItem(){ name = "D2100mm", value = "D2100mm" },
                    new StringStringItem(){ name = "D2200mm", value = "D2200mm" },
                    new StringStringItem(){ name = "D2300mm", value = "D2300mm" },
                    new StringStringItem(){ name = "D2400mm", value = "D2400mm" },
                    new StringStringItem(){ name = "D2600mm", value = "D2600mm"},
                    new StringStringItem(){ name = "D2800mm", value = "D2800mm"},
                    new StringStringItem(){ name = "D3000mm", value = "D3000mm"}
                };
            }
        }


        /// <summary>
        /// Twenty-nine entries: ten smaller sizes from D80mm to D600mm (with no D450mm), followed
        /// by the same nineteen entries as 구조적갱생.
        /// </summary>
        public List<StringStringItem> 비구조적갱생
        {
            get
            {
                return new List<StringStringItem>()
                {
                    new StringStringItem(){ name = "D80mm", value = "D80mm"},
                    new StringStringItem(){ name = "D100mm", value = "D100mm"},
                    new StringStringItem(){ name = "D150mm", value = "D150mm"},
                    new StringStringItem(){ name = "D200mm", value = "D200mm"},
                    new StringStringItem(){ name = "D250mm", value = "D250mm"},
                    new StringStringItem(){ name = "D300mm", value = "D300mm"},
                    new StringStringItem(){ name = "D350mm", value = "D350mm"},
                    new StringStringItem(){ name = "D400mm", value = "D400mm"},
                    new StringStringItem(){ name = "D500mm", value = "D500mm"},
                    new StringStringItem(){ name = "D600mm", value = "D600mm"},
                    new StringStringItem(){ name = "D700mm", value = "D700mm"},
                    new StringStringItem(){ name = "D800mm", value = "D800mm"},
                    new StringStringItem(){ name = "D900mm", value = "D900mm"},
                    new StringStringItem(){ name = "D1000mm", value = "D1000mm"},
                    new StringStringItem(){ name = "D1100mm", value = "D1100mm"},
                    new StringStringItem(){ name = "D1200mm", value = "D1200mm"},
                    new StringStringItem(){ name = "D1350mm", value = "D1350mm"},
                    new StringStringItem(){ name = "D1500mm", value = "D1500mm" },
                    new StringStringItem(){ name = "D1600mm", value = "D1600mm" },
                    new StringStringItem(){ name = "D1650mm", value = "D1650mm" },
                    new StringStringItem(){ name = "D1800mm", value = "D1800mm" },
                    new StringStringItem(){ name = "D2000mm", value = "D2000mm" },
                    new StringStringItem(){ name = "D2100mm", value = "D2100mm" },
                    new StringStringItem(){ name = "D2200mm", value = "D2200mm" },
                    new StringStringItem(){ name = "D2300mm", value = "D2300mm" },
                    new StringStringItem(){ name = "D2400mm", value = "D2400mm" },
                    new StringStringItem(){ name = "D2600mm", value = "D2600mm"},
                    new StringStringItem(){ name = "D2800mm", value = "D2800mm"},
                    new StringStringItem(){ name = "D3000mm", value = "D3000mm"}
                };
            }
        }


        /// <summary>
        /// The two values match the suffixes of 관세척_에어세척 and 관세척_피그세척.
        /// </summary>
        public List<StringStringItem> 관세척공사_공법
        {
            get
            {
                return new List<StringStringItem>()
                {
                     new StringStringItem(){ name = "에어세척", value = "에어세척"},
                     new StringStringItem(){ name = "피그세척", value = "피그세척"},
                };
            }
        }


        /// <summary>
        /// Seven entries. "표준정수처리공정" and "완속여과공정" match the suffixes of the two 기존구조물철거_ lists
        /// below; the two "가압장(...)" entries carry the values of 가압장명 inside parentheses.
        /// </summary>
        public List<StringStringItem> 기존구조물철거_공공
        {
            get
            {
                return new List<StringStringItem>()
                {
                    new StringStringItem(){ name = "침사지", value = "침사지"},
                    new StringStringItem(){ name = "취수펌프장", value = "취수펌프장"},
                    new StringStringItem(){ name = "표준정수처리공정", value = "표준정수처리공정"},
                    new StringStringItem(){ name = "완속여과공정", value = "완속여과공정"},
                    new StringStringItem(){ name = "가압장(인라인)", value = "가압장(인라인)"},
                    new StringStringItem(){ name = "가압장(흡수정)", value = "가압장(흡수정)"},
                    new StringStringItem(){ name = "배수지", value = "배수지"}
                };
            }
        }


        /// <summary>
        /// Nineteen entries made of the values other than "없음" from 착수명, 혼화명, 응집침전명, 여과명, 고도산화명,
        /// 활성탄명, 정수지역세송수펌프명, 여과배출수명, GAC배출수명, 배슬러지명, 슬러지펌프명 and 농축명, in that order. The list
        /// contains no "없음" entry.
        /// </summary>
        public List<StringStringItem> 기존구조물철거_표준정수처리공정
        {
            get
            {
                return new List<StringStringItem>()
                {
                    new StringStringItem(){ name = "착수정", value = "착수정"},
                    new StringStringItem(){ name = "PAC접촉조", value = "PAC접촉조"},
                    new StringStringItem(){ name = "혼화지", value = "혼화지"},
                    new StringStringItem(){ name = "응집침전지", value = "응집침전지"},
                    new StringStringItem(){ name = "급속여과지", value = "급속여과지"},
                    new StringStringItem(){ name = "막여과지", value = "막여과지"},
                    new StringStringItem(){ name = "오존접촉지", value = "오존접촉지"},
                    new StringStringItem(){ name = "UV접촉지", value = "UV접촉지"},
                    new StringStringItem(){ name = "GAC흡착지", value = "GAC흡착지"},
                    new StringStringItem(){ name = "정수지-t1", value = "정수지-t1"},
                    new StringStringItem(){ name = "정수지-t2", value = "정수지-t2"},
                    new StringStringItem(){ name = "정수지-t3", value = "정수지-t3"},
                    new StringStringItem(){ name = "정수지-t4", value = "정수지-t4"},
                    new StringStringItem(){ name = "정수지-t5", value = "정수지-t5"},
                    new StringStringItem(){ name = "여과배출수지", value = "여과배출수지"},
                    new StringStringItem(){ name = "GAC배출수지", value = "GAC배출수지"},
                    new StringStringItem(){ name = "배슬러지지", value = "배슬러지지"},
                    new StringStringItem(){ name = "슬러지펌프실", value = "슬러지펌프실"},
                    new StringStringItem(){ name = "농축조", value = "농축조"},
                };
            }
        }



        /// <summary>
        /// Five entries made of the values other than "없음" from 완속착수명, 완속침전명, 완속여과명 and 완속정수지, in
        /// that order.
        /// </summary>
        public List<StringStringItem> 기존구조물철거_완속여과공정
        {
            get
            {
                return new List<StringStringItem>()
                {
                    new StringStringItem(){ name = "착수정", value = "착수정"},
                    new StringStringItem(){ name = "보통침전지", value = "보통침전지"},
                    new StringStringItem(){ name = "완속여과지", value = "완속여과지"},
                    new StringStringItem(){ name = "정수지-t1", value = "정수지-t1"},
                    new StringStringItem(){ name = "정수지-t2", value = "정수지-t2"},
                };
            }
        }


        /// <summary>
        /// Seven bare numbers from 80 to 350. With no "Ø" or unit attached, int.Parse accepts each
        /// value as it stands.
        /// </summary>
        public List<StringStringItem> 소규모유량수압감시_관경
        {
            get
            {
                return new List<StringStringItem>()
                {
                    new StringStringItem(){ name = "80", value = "80"},
                    new StringStringItem(){ name = "100", value = "100"},
                    new StringStringItem(){ name = "150", value = "150"},
                    new StringStringItem(){ name = "200", value = "200"},
                    new StringStringItem(){ name = "250", value = "250"},
                    new StringStringItem(){ name = "300", value = "300"},
                    new StringStringItem(){ name = "350", value = "350"}
                };
            }
        }


        /// <summary>
        /// Twelve bare numbers from 13 to 250; 65 is not among them, so the step jumps from 50 to
        /// 80.
        /// </summary>
        public List<StringStringItem> 스마트미터링_관경
        {
            get
            {
                return new List<StringStringItem>()
                {
                    new StringStringItem(){ name = "13", value = "13"},
                    new StringStringItem(){ name = "15", value = "15"},
                    new StringStringItem(){ name = "20", value = "20"},
                    new StringStringItem(){ name = "25", value = "25"},
                    new StringStringItem(){ name = "32", value = "32"},
                    new StringStringItem(){ name = "40", value = "40"},
                    new StringStringItem(){ name = "50", value = "50"},
                    new StringStringItem(){ name = "80", value = "80"},
                    new StringStringItem(){ name = "100", value = "100"},
                    new StringStringItem(){ name = "150", value = "150"},
                    new StringStringItem(){ name = "200", value = "200"},
                    new StringStringItem(){ name = "250", value = "250"}
                };
            }
        }


        /// <summary>
        /// Six bare numbers from 80 to 300. 관세척_피그세척 starts at 350, so the two lists together cover
        /// 80 to 600 without sharing a value.
        /// </summary>
        public List<StringStringItem> 관세척_에어세척
        {
            get
            {
                return new List<StringStringItem>()
                {
                    new StringStringItem(){ name = "80", value = "80"},
                    new StringStringItem(){ name = "100", value = "100"},
                    new StringStringItem(){ name = "150", value = "150"},
                    new StringStringItem(){ name = "200", value = "200"},
                    new StringStringItem(){ name = "250", value = "250"},
                    new StringStringItem(){ name = "300", value = "300"}
                };
            }
        }


        /// <summary>
        /// Four bare numbers: 350, 400, 500 and 600. There is no 450 entry.
        /// </summary>
        public List<StringStringItem> 관세척_피그세척
        {
            get
            {
                return new List<StringStringItem>()
                {
                    new StringStringItem(){ name = "350", value = "350"},
                    new StringStringItem(){ name = "400", value = "400"},
                    new StringStringItem(){ name = "500", value = "500"},
                    new StringStringItem(){ name = "600", value = "600"}
                };
            }
        }

        /// <summary>
        /// Twelve bare numbers from 50 to 700, starting lower than the other bare-number size
        /// lists.
        /// </summary>
        public List<StringStringItem> 자동드레인_관경
        {
            get
            {
                return new List<StringStringItem>()
                {
                    new StringStringItem(){ name = "50", value = "50"},
                    new StringStringItem(){ name = "80", value = "80"},
                    new StringStringItem(){ name = "100", value = "100"},
                    new StringStringItem(){ name = "150", value = "150"},
                    new StringStringItem(){ name = "200", value = "200"},
                    new StringStringItem(){ name = "250", value = "250"},
                    new StringStringItem(){ name = "300", value = "300"},
                    new StringStringItem(){ name = "350", value = "350"},
                    new StringStringItem(){ name = "400", value = "400"},
                    new StringStringItem(){ name = "500", value = "500"},
                    new StringStringItem(){ name = "600", value = "600"},
                    new StringStringItem(){ name = "700", value = "700"}
                };
            }
        }


        /// <summary>
        /// Six bare numbers from 80 to 300, the same strings in the same order as 관세척_에어세척.
        /// </summary>
        public List<StringStringItem> 정밀여과장치_관경
        {
            get
            {
                return new List<StringStringItem>()
                {
                    new StringStringItem(){ name = "80", value = "80"},
                    new StringStringItem(){ name = "100", value = "100"},
                    new StringStringItem(){ name = "150", value = "150"},
                    new StringStringItem(){ name = "200", value = "200"},
                    new StringStringItem(){ name = "250", value = "250"},
                    new StringStringItem(){ name = "300", value = "300"}
                };
            }
        }

        /// <summary>
        /// Two entries; the second value contains parentheses, so code that splits or trims at "("
        /// changes it.
        /// </summary>
        public List<StringStringItem> 밸브실_구분
        {
            get
            {
                return new List<StringStringItem>()
                {
                    new StringStringItem(){ name = "현장타설콘크리트밸브실", value = "현장타설콘크리트밸브실"},
                    new StringStringItem(){ name = "기성밸브실(복합패널밸브실)", value = "기성밸브실(복합패널밸브실)"},
                };
            }
        }


        /// <summary>
        /// The three values are the prefixes of 제수밸브실_관경, 이토밸브실_관경 and 공기밸브실_관경, in that order.
        /// </summary>
        public List<StringStringItem> 밸브실_명칭
        {
            get
            {
                return new List<StringStringItem>()
                {
                    new StringStringItem(){ name = "제수밸브실", value = "제수밸브실"},
                    new StringStringItem(){ name = "이토밸브실", value = "이토밸브실"},
                    new StringStringItem(){ name = "공기밸브실", value = "공기밸브실"},
                };
            }
        }

        /// <summary>
        /// Twenty-four bare numbers from 80 to 2400, including 1350 and 1650. The strings are the
        /// same as in 공기밸브실_관경.
        /// </summary>
        public List<StringStringItem> 제수밸브실_관경
        {
            get
            {
                return new List<StringStringItem>()
                {
                    new StringStringItem(){ name = "80", value = "80"},
                    new StringStringItem(){ name = "100", value = "100"},
                    new StringStringItem(){ name = "150", value = "150"},
                    new StringStringItem(){ name = "200", value = "200"},
                    new StringStringItem(){ name = "250", value = "250"},
                    new StringStringItem(){ name = "300", value = "300"},
                    new StringStringItem(){ name = "350", value = "350"},
                    new StringStringItem(){ name = "400", value = "400"},
                    new StringStringItem(){ name = "450", value = "450"},
                    new StringStringItem(){ name = "500", value = "500"},
                    new StringStringItem(){ name = "600", value = "600"},
                    new StringStringItem(){ name = "700", value = "700"},
                    new StringStringItem(){ name = "800", value = "800"},
                    new StringStringItem(){ name = "900", value = "900"},
                    new StringStringItem(){ name = "1000", value = "1000"},
                    new StringStringItem(){ name = "1100", value = "1100"},
                    new StringStringItem(){ name = "1200", value = "1200"},
                    new StringStringItem(){ name = "1350", value = "1350"},
                    new StringStringItem(){ name = "1500", value = "1500"},
                    new StringStringItem(){ name = "1650", value = "1650"},
                    new StringStringItem(){ name = "1800", value = "1800"},
                    new StringStringItem(){ name = "2000", value = "2000"},
                    new StringStringItem(){ name = "2200", value = "2200"},
                    new StringStringItem(){ name = "2400", value = "2400"},
                };
            }
        }

        /// <summary>
        /// The first ten entries of 제수밸브실_관경, from 80 to 500.
        /// </summary>
        public List<StringStringItem> 이토밸브실_관경
        {
            get
            {
                return new List<StringStringItem>()
                {
                    new StringStringItem(){ name = "80", value = "80"},
                    new StringStringItem(){ name = "100", value = "100"},
                    new StringStringItem(){ name = "150", value = "150"},
                    new StringStringItem(){ name = "200", value = "200"},
                    new StringStringItem(){ name = "250", value = "250"},
                    new StringStringItem(){ name = "300", value = "300"},
                    new StringStringItem(){ name = "350", value = "350"},
                    new StringStringItem(){ name = "400", value = "400"},
                    new StringStringItem(){ name = "450", value = "450"},
                    new StringStringItem(){ name = "500", value = "500"},
                };
            }
        }

        /// <summary>
        /// The same twenty-four strings, in the same order, as 제수밸브실_관경.
        /// </summary>
        public List<StringStringItem> 공기밸브실_관경
        {
            get
            {
                return new List<StringStringItem>()
                {
                    new StringStringItem(){ name = "80", value = "80"},
                    new StringStringItem(){ name = "100", value = "100"},
                    new StringStringItem(){ name = "150", value = "150"},
                    new StringStringItem(){ name = "200", value = "200"},
                    new StringStringItem(){ name = "250", value = "250"},
                    new StringStringItem(){ name = "300", value = "300"},
                    new StringStringItem(){ name = "350", value = "350"},
                    new StringStringItem(){ name = "400", value = "400"},
                    new StringStringItem(){ name = "450", value = "450"},
                    new StringStringItem(){ name = "500", value = "500"},
                    new StringStringItem(){ name = "600", value = "600"},
                    new StringStringItem(){ name = "700", value = "700"},
                    new StringStringItem(){ name = "800", value = "800"},
                    new StringStringItem(){ name = "900", value = "900"},
                    new StringStringItem(){ name = "1000", value = "1000"},
                    new StringStringItem(){ name = "1100", value = "1100"},
                    new StringStringItem(){ name = "1200", value = "1200"},
                    new StringStringItem(){ name = "1350", value = "1350"},
                    new StringStringItem(){ name = "1500", value = "1500"},
                    new StringStringItem(){ name = "1650", value = "1650"},
                    new StringStringItem(){ name = "1800", value = "1800"},
                    new StringStringItem(){ name = "2000", value = "2000"},
                    new StringStringItem(){ name = "2200", value = "2200"},
                    new StringStringItem(){ name = "2400", value = "2400"},

                };
            }
        }

        /// <summary>
        /// Seven entries. Four share the prefix "정수시설(" and differ only inside the parentheses, and
        /// "가압장" here has no parenthesized suffix, unlike in 기존구조물철거_공공.
        /// </summary>
        public List<StringStringItem> 운영비_시설
        {
            get
            {
                return new List<StringStringItem>()
                {
                    new StringStringItem(){ name = "정수시설(급속여과공정)", value = "정수시설(급속여과공정)"},
                    new StringStringItem(){ name = "정수시설(고도정수공정)", value = "정수시설(고도정수공정)"},
                    new StringStringItem(){ name = "정수시설(완속여과공정)", value = "정수시설(완속여과공정)"},
                    new StringStringItem(){ name = "정수시설(막여과공정)", value = "정수시설(막여과공정)"},
                    new StringStringItem(){ name = "취수시설", value = "취수시설"},
                    new StringStringItem(){ name = "배수시설", value = "배수시설"},
                    new StringStringItem(){ name = "가압장", value = "가압장"},
                };
            }
        }


        /// <summary>
        /// Five entries with "없음" first, whereas the facility lists above put it last, so in this
        /// list index 0 is the empty option.
        /// </summary>
        public List<StringStringItem> 운영비_원정수구입비
        {
            get
            {
                return new List<StringStringItem>()
                {
                    new StringStringItem(){ name = "없음", value = "없음"},
                    new StringStringItem(){ name = "원수", value = "원수"},
                    new StringStringItem(){ name = "정수", value = "정수"},
                    new StringStringItem(){ name = "침전수", value = "침전수"},
                    new StringStringItem(){ name = "댐취수", value = "댐취수"},
                };
            }
        }

    }
}
