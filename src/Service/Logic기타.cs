/*
 * Turns user choices and measured quantities into lists of OrderItem rows for pricing. Most
 * methods map a diameter string or a fixed option to one catalogue code, look it up in qty.Items,
 * and pair the result with a quantity. Some of them also copy the labour surcharge and rate.제비율
 * onto the row. 기존구조물철거 and 기존펌프교체 read worksheets reached through db instead, and they
 * interpolate between tabulated reference points with the private straight-line helpers. Each call
 * builds and returns a new list, and the three injected services are the only state the methods
 * share.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ObbeLia.Model;

namespace ObbeLia.Service {
    /// <summary>
    /// Builds priced line items for site, chamber and monitoring work. Every lookup takes the first
    /// match on an exact Code in qty.Items. A missing code yields a null Item, not an exception,
    /// except where the item's own members are read. qty and rate must be assigned before any
    /// method is called.
    /// </summary>
    public class Logic기타 {
        /// <summary>
        /// Only 기존구조물철거 and 기존펌프교체 read db. The catalogue-code methods never touch it, so it
        /// matters only for those two worksheet methods.
        /// </summary>
        public IDbService db { get; set; }
        /// <summary>
        /// Every catalogue lookup scans qty.Items with Where and FirstOrDefault. A method runs a
        /// scan only in the branch that matches its inputs, so unmatched branches cost nothing.
        /// </summary>
        public IQtyDbService qty { get; set; }
        /// <summary>
        /// rate supplies the 제비율 value copied onto the rows that carry one. In 기존구조물철거 a double
        /// parameter with the same name hides this property, and the code reaches the property
        /// there as this.rate.
        /// </summary>
        public IRateDbService rate { get; set; }

        // KDF100-01 ~ KDF100-05 단가 수량적용
        public List<OrderItem> 진입도로(double 연장, double 성토, double 절토, double 할증) {
            // The list always comes back with exactly three rows, in the order summary, fill, cut.
            var list = new List<OrderItem>();

            // item1 is read through its Standard property when the summary row is built. This code
            // code must exist in qty.Items, or building the row throws.
            var item1 = qty.Items.Where(n => n.Code == "XZ00000610N").FirstOrDefault();
            // item2 is only stored on order2 and none of its members are read. A missing cut code
            // therefore leaves order2 with a null Item instead of throwing.
            var item2 = qty.Items.Where(n => n.Code == "XZ00000620N").FirstOrDefault();

            // 성토 and 절토 are percentages of the road length. For example, 연장 200 with 성토 30 gives a
            // fill quantity of 60 m. With 절토 70, the cut quantity is 140 m. order1 and order2 must
            // be built before order3, because the summary reads their Amount values.
            var order1 = new OrderItem { Item = item1, Qty = 연장 * (성토 / 100), 노무비할증 = 할증, 제비율 = rate.제비율 };
            var order2 = new OrderItem { Item = item2, Qty = 연장 * (절토 / 100), 노무비할증 = 할증, 제비율 = rate.제비율 };

            // The summary row comes first in the list, ahead of the two detail rows it totals. Its
            // Price is a per-metre rate made from both parts. For example, fill costs 600000 and
            // cut costs 400000 over 연장 200, so Amount is 1000000 and Price is 5000 per metre.
            // Price divides by 연장, so a length of zero gives an infinity or NaN.
            var order3 = new OrderItem { Name = "진입도로", Qty = 연장, Standard = item1.Standard, Unit = "m", Price = (order1.Amount + order2.Amount) / 연장, Amount = (order1.Amount + order2.Amount) };
            // The summary row has no Item. Its Name, Unit, Standard, Price and Amount are set
            // directly, and it carries no 제비율 or 노무비할증 of its own.
            list.Add(order3);

            // The detail rows follow the summary, fill before cut, each with the same surcharge
            // and rate set.
            list.Add(order1);
            list.Add(order2);
            return list;
        }

        // 가시설
        public List<OrderItem> 가물막이(double 연장, double 할증) {
            // Returns one row whose quantity equals 연장, priced with the given surcharge and
            // rate.제비율. A missing code still yields that row, with a null Item, rather than an
            // empty list.
            return new List<OrderItem> {
                new OrderItem { Item = qty.Items.Where(n => n.Code == "XZ00000710N").FirstOrDefault(), Qty = 연장, 노무비할증 = 할증, 제비율=rate.제비율}
            };
        }

        // SCGJ100 수량적용
        public List<OrderItem> 소규모유량수압감시(string 관경, double 수량) {
            var list = new List<OrderItem>();
            // item stays null when 관경 matches none of the seven branches.
            ItemPrice item = null;
            // 관경 is compared as an exact string, so "80.0", " 80" or null matches nothing. Unlike
            // 관세척공사, an unmatched diameter still produces a row, whose Item is null. 수량 is not
            // checked, so zero or negative quantities are added as given.
            if (관경 == "80") {
                item = qty.Items.Where(n => n.Code == "GZZZZZ0701N").FirstOrDefault();
            }
            else if (관경 == "100") {
                item = qty.Items.Where(n => n.Code == "GZZZZZ0702N").FirstOrDefault();
            }
            else if (관경 == "150") {
                item = qty.Items.Where(n => n.Code == "GZZZZZ0703N").FirstOrDefault();
            }
            else if (관경 == "200") {
                item = qty.Items.Where(n => n.Code == "GZZZZZ0704N").FirstOrDefault();
            }
            else if (관경 == "250") {
                item = qty.Items.Where(n => n.Code == "GZZZZZ0705N").FirstOrDefault();
            }
            else if (관경 == "300") {
                item = qty.Items.Where(n => n.Code == "GZZZZZ0706N").FirstOrDefault();
            }
            else if (관경 == "350") {
                item = qty.Items.Where(n => n.Code == "GZZZZZ0707N").FirstOrDefault();
            }
            // No 제비율 or 노무비할증 is set here, so this row carries the OrderItem defaults for those
            // fields.
            list.Add(new OrderItem { Item = item, Qty = 수량 });

            return list;
        }
        // SCGJ200 수량적용
        public List<OrderItem> 스마트미터링(string 관경, double 수량, double 디지털이미지전송장치) {
            // The returned list holds zero, one or two rows, with the meter row first whenever
            // both are present.
            var list = new List<OrderItem>();
            // The meter row is added only when a diameter is given and the quantity is positive.
            // The transmitter row below is decided on its own. So either row, both rows, or none
            // can come back.
            if (!string.IsNullOrEmpty(관경) && 수량 > 0) {
                // item stays null for a diameter string that none of the thirteen branches match,
                // for example "65".
                ItemPrice item = null;
                // The comparisons are exact and ordinal, so a diameter must be passed exactly as
                // written here, without spaces or decimals.
                if (관경 == "13") {
                    item = qty.Items.Where(n => n.Code == "GZZZZZ0711N").FirstOrDefault();
                }
                else if (관경 == "15") {
                    item = qty.Items.Where(n => n.Code == "GZZZZZ0712N").FirstOrDefault();
                }
                else if (관경 == "20") {
                    item = qty.Items.Where(n => n.Code == "GZZZZZ0713N").FirstOrDefault();
                }
                else if (관경 == "25") {
                    item = qty.Items.Where(n => n.Code == "GZZZZZ0714N").FirstOrDefault();
                }
                else if (관경 == "32") {
                    item = qty.Items.Where(n => n.Code == "GZZZZZ0715N").FirstOrDefault();
                }
                else if (관경 == "40") {
                    item = qty.Items.Where(n => n.Code == "GZZZZZ0716N").FirstOrDefault();
                }
                else if (관경 == "50") {
                    item = qty.Items.Where(n => n.Code == "GZZZZZ0717N").FirstOrDefault();
                }
                else if (관경 == "80") {
                    item = qty.Items.Where(n => n.Code == "GZZZZZ0718N").FirstOrDefault();
                }
                else if (관경 == "100") {
                    item = qty.Items.Where(n => n.Code == "GZZZZZ0719N").FirstOrDefault();
                }
                else if (관경 == "150") {
                    item = qty.Items.Where(n => n.Code == "GZZZZZ0720N").FirstOrDefault();
                }
                else if (관경 == "200") {
                    item = qty.Items.Where(n => n.Code == "GZZZZZ0721N").FirstOrDefault();
                }
                else if (관경 == "250") {
                    item = qty.Items.Where(n => n.Code == "GZZZZZ0722N").FirstOrDefault();
                }
                else if (관경 == "300") {
                    item = qty.Items.Where(n => n.Code == "GZZZZZ0723N").FirstOrDefault();
                }
                // Inside the guard, a diameter outside 13 to 300 still adds a row whose Item is
                // null.
                list.Add(new OrderItem { Item = item, Qty = 수량 });
            }
            // The digital image transmitter uses one fixed code whatever the diameter. Its
            // quantity is the parameter value itself.
            if (디지털이미지전송장치 > 0) {
                // For example, 관경 "20", 수량 0 and 디지털이미지전송장치 2 skip the meter row and return one
                // transmitter row with Qty 2. The value is compared only against zero, so a
                // fractional count such as 1.5 is kept as it is.
                list.Add(new OrderItem { Item = qty.Items.Where(n => n.Code == "GZZZZZ0724N").FirstOrDefault(), Qty = 디지털이미지전송장치 });
            }

            // Neither row carries 제비율 or 노무비할증, so both keep the OrderItem defaults for those
            // fields.
            return list;
        }

        // SCGJ1310 : 관세척공사 수량적용
        public List<OrderItem> 관세척공사(string 관경, double 수량) {
            var list = new List<OrderItem>();
            // item stays null unless 관경 is one of the ten listed diameters, 80 to 600.
            ItemPrice item = null;
            if (관경 == "80") {
                item = qty.Items.Where(n => n.Code == "GZZZZZ0731N").FirstOrDefault();
            }
            else if (관경 == "100") {
                item = qty.Items.Where(n => n.Code == "GZZZZZ0732N").FirstOrDefault();
            }
            else if (관경 == "150") {
                item = qty.Items.Where(n => n.Code == "GZZZZZ0733N").FirstOrDefault();
            }
            else if (관경 == "200") {
                item = qty.Items.Where(n => n.Code == "GZZZZZ0734N").FirstOrDefault();
            }
            else if (관경 == "250") {
                item = qty.Items.Where(n => n.Code == "GZZZZZ0735N").FirstOrDefault();
            }
            else if (관경 == "300") {
                item = qty.Items.Where(n => n.Code == "GZZZZZ0736N").FirstOrDefault();
            }
            else if (관경 == "350") {
                item = qty.Items.Where(n => n.Code == "GZZZZZ0737N").FirstOrDefault();
            }
            else if (관경 == "400") {
                item = qty.Items.Where(n => n.Code == "GZZZZZ0738N").FirstOrDefault();
            }
            else if (관경 == "500") {
                item = qty.Items.Where(n => n.Code == "GZZZZZ0739N").FirstOrDefault();
            }
            else if (관경 == "600") {
                item = qty.Items.Where(n => n.Code == "GZZZZZ0740N").FirstOrDefault();
            }

            // This null check treats an unlisted diameter and a missing catalogue code the same
            // way: both return an empty list instead of a row with a null Item. 수량 is not checked,
            // so a zero quantity still adds a row.
            if (item != null) {
                // No surcharge or rate set is attached, so the row keeps the OrderItem defaults
                // for 제비율 and 노무비할증.
                list.Add(new OrderItem { Item = item, Qty = 수량 });
            }

            return list;
        }
        // SCGJ1310 : 자동드레인 수량적용 
        public List<OrderItem> 자동드레인(string 관경, double 수량) {
            var list = new List<OrderItem>();
            // item stays null unless 관경 is one of the twelve listed diameters. The range here is
            // 50 to 700, wider than the 80 to 600 of 관세척공사, so "50" and "700" are accepted only by
            // this method.
            ItemPrice item = null;
            if (관경 == "50") {
                item = qty.Items.Where(n => n.Code == "GZZZZZ0751N").FirstOrDefault();
            }
            else if (관경 == "80") {
                item = qty.Items.Where(n => n.Code == "GZZZZZ0752N").FirstOrDefault();
            }
            else if (관경 == "100") {
                item = qty.Items.Where(n => n.Code == "GZZZZZ0753N").FirstOrDefault();
            }
            else if (관경 == "150") {
                item = qty.Items.Where(n => n.Code == "GZZZZZ0754N").FirstOrDefault();
            }
            else if (관경 == "200") {
                item = qty.Items.Where(n => n.Code == "GZZZZZ0755N").FirstOrDefault();
            }
            else if (관경 == "250") {
                item = qty.Items.Where(n => n.Code == "GZZZZZ0756N").FirstOrDefault();
            }
            else if (관경 == "300") {
                item = qty.Items.Where(n => n.Code == "GZZZZZ0757N").FirstOrDefault();
            }
            else if (관경 == "350") {
                item = qty.Items.Where(n => n.Code == "GZZZZZ0758N").FirstOrDefault();
            }
            else if (관경 == "400") {
                item = qty.Items.Where(n => n.Code == "GZZZZZ0759N").FirstOrDefault();
            }
            else if (관경 == "500") {
                item = qty.Items.Where(n => n.Code == "GZZZZZ0760N").FirstOrDefault();
            }
            else if (관경 == "600") {
                item = qty.Items.Where(n => n.Code == "GZZZZZ0761N").FirstOrDefault();
            }
            else if (관경 == "700") {
                item = qty.Items.Where(n => n.Code == "GZZZZZ0762N").FirstOrDefault();
            }

            // As in 관세척공사, an unlisted diameter or a missing code gives an empty list. The row,
            // when added, carries no surcharge or rate set.
            if (item != null) {
                list.Add(new OrderItem { Item = item, Qty = 수량 });
            }
            return list;
        }

        // SCGJ1310 : 정밀여과장치 수량적용
        public List<OrderItem> 정밀여과장치(string 관경, double 수량) {
            var list = new List<OrderItem>();
            // Only the six diameters 80 to 300 are listed, so any larger pipe returns an empty
            // list from this method.
            ItemPrice item = null;
            if (관경 == "80") {
                item = qty.Items.Where(n => n.Code == "GZZZZZ0771N").FirstOrDefault();
            }
            else if (관경 == "100") {
                item = qty.Items.Where(n => n.Code == "GZZZZZ0772N").FirstOrDefault();
            }
            else if (관경 == "150") {
                item = qty.Items.Where(n => n.Code == "GZZZZZ0773N").FirstOrDefault();
            }
            else if (관경 == "200") {
                item = qty.Items.Where(n => n.Code == "GZZZZZ0774N").FirstOrDefault();
            }
            else if (관경 == "250") {
                item = qty.Items.Where(n => n.Code == "GZZZZZ0775N").FirstOrDefault();
            }
            else if (관경 == "300") {
                item = qty.Items.Where(n => n.Code == "GZZZZZ0776N").FirstOrDefault();
            }

            // The same null rule applies here: no row unless both the diameter and its code are
            // found. A found row carries 수량 unchanged and no surcharge or rate set.
            if (item != null) {
                list.Add(new OrderItem { Item = item, Qty = 수량 });
            }
            return list;
        }


        /// <summary>
        /// Straight-line interpolation between two points: (min, minQty) and (max, maxQty). It
        /// returns the quantity at mid. For example, min 100, max 200, minQty 2, maxQty 4 and mid
        /// 150 gives a slope of 0.02 and a result of 3. A mid value outside [min, max] extrapolates
        /// along the same line. min must differ from max, or the slope becomes an infinity or NaN.
        /// </summary>
        private double MidCalc(double min, double mid, double max, double minQty, double maxQty) {
            // Rise over run between the two known points. The caller must pass min and max as
            // distinct values.
            var tan = (maxQty - minQty) / (max - min);
            // At mid equal to min this returns minQty, and at mid equal to max it returns maxQty,
            // up to floating-point rounding.
            return tan * (mid - min) + minQty;
        }

        // KDF200-01 ~ 12
        public List<OrderItem> 밸브실(string 구분, string 밸브실, string 관경, string 가시설, double 할증) {
            // The result holds at most one chamber row and at most one temporary-works row, so it
            // has zero, one or two entries.
            var list = new List<OrderItem>();
            // 구분 must match this string exactly to use the per-diameter codes. Any other value,
            // including null or empty, falls through to the else branch with its shared banded
            // codes.
            if (구분 == "현장타설콘크리트밸브실") {
                // The three chamber kinds are checked in separate ifs whose strings differ, so at
                // most one block runs. An unknown 밸브실 adds no chamber row, but the 가시설 check below
                // still runs.
                if (밸브실 == "제수밸브실") {
                    // item stays null when 관경 is outside the 24 listed diameters, 80 to 2400.
                    ItemPrice item = null;
                    // 수량이 1.0
                    if (관경 == "80") {
                        item = qty.Items.Where(n => n.Code == "SCGJ1321231").FirstOrDefault();
                    }
                    // These are independent ifs rather than an else-if chain, so every comparison
                    // is evaluated. Because the diameter strings are all distinct, at most one of
                    // them assigns item, and the result is the same as with an else-if chain.
                    if (관경 == "100") {
                        item = qty.Items.Where(n => n.Code == "SCGJ1322231").FirstOrDefault();
                    }
                    if (관경 == "150") {
                        item = qty.Items.Where(n => n.Code == "SCGJ1324231").FirstOrDefault();
                    }
                    if (관경 == "200") {
                        item = qty.Items.Where(n => n.Code == "SCGJ1325231").FirstOrDefault();
                    }
                    if (관경 == "250") {
                        item = qty.Items.Where(n => n.Code == "SCGJ1326231").FirstOrDefault();
                    }
                    if (관경 == "300") {
                        item = qty.Items.Where(n => n.Code == "SCGJ1327231").FirstOrDefault();
                    }
                    if (관경 == "350") {
                        item = qty.Items.Where(n => n.Code == "SCGJ1328231").FirstOrDefault();
                    }
                    // From 400 upward the code pattern changes its suffix. The exact codes in this
                    // table decide the price, so keep each diameter paired with its own code.
                    if (관경 == "400") {
                        item = qty.Items.Where(n => n.Code == "SCGJ1329281").FirstOrDefault();
                    }
                    if (관경 == "450") {
                        item = qty.Items.Where(n => n.Code == "SCGJ1331281").FirstOrDefault();
                    }
                    if (관경 == "500") {
                        item = qty.Items.Where(n => n.Code == "SCGJ1332281").FirstOrDefault();
                    }
                    if (관경 == "600") {
                        item = qty.Items.Where(n => n.Code == "SCGJ1333281").FirstOrDefault();
                    }
                    if (관경 == "700") {
                        item = qty.Items.Where(n => n.Code == "SCGJ1334281").FirstOrDefault();
                    }
                    if (관경 == "800") {
                        item = qty.Items.Where(n => n.Code == "SCGJ1335281").FirstOrDefault();
                    }
                    if (관경 == "900") {
                        item = qty.Items.Where(n => n.Code == "SCGJ1336281").FirstOrDefault();
                    }
                    if (관경 == "1000") {
                        item = qty.Items.Where(n => n.Code == "SCGJ1337311").FirstOrDefault();
                    }
                    if (관경 == "1100") {
                        item = qty.Items.Where(n => n.Code == "SCGJ1338321").FirstOrDefault();
                    }
                    if (관경 == "1200") {
                        item = qty.Items.Where(n => n.Code == "SCGJ1339331").FirstOrDefault();
                    }
                    if (관경 == "1350") {
                        item = qty.Items.Where(n => n.Code == "SCGJ1341351").FirstOrDefault();
                    }
                    if (관경 == "1500") {
                        item = qty.Items.Where(n => n.Code == "SCGJ1342361").FirstOrDefault();
                    }
                    if (관경 == "1650") {
                        item = qty.Items.Where(n => n.Code == "SCGJ1343371").FirstOrDefault();
                    }
                    if (관경 == "1800") {
                        item = qty.Items.Where(n => n.Code == "SCGJ1344411").FirstOrDefault();
                    }
                    if (관경 == "2000") {
                        item = qty.Items.Where(n => n.Code == "SCGJ1345431").FirstOrDefault();
                    }
                    if (관경 == "2200") {
                        item = qty.Items.Where(n => n.Code == "SCGJ1347451").FirstOrDefault();
                    }
                    if (관경 == "2400") {
                        item = qty.Items.Where(n => n.Code == "SCGJ1349471").FirstOrDefault();
                    }
                    // An unlisted diameter or a missing code adds no chamber row. Qty is fixed at
                    // 1, so each call prices exactly one chamber at the given surcharge and rate
                    // set.
                    if (item != null) {
                        list.Add(new OrderItem { Item = item, Qty = 1, 제비율 = rate.제비율, 노무비할증 = 할증 });
                    }
                }

                // The drain-valve chamber list stops at 500. Larger diameters return no chamber
                // row.
                if (밸브실 == "이토밸브실") {
                    // item stays null unless 관경 is one of the ten diameters 80 to 500.
                    ItemPrice item = null;
                    if (관경 == "80") {
                        item = qty.Items.Where(n => n.Code == "SCGJ2221231").FirstOrDefault();
                    }
                    if (관경 == "100") {
                        item = qty.Items.Where(n => n.Code == "SCGJ2222231").FirstOrDefault();
                    }
                    if (관경 == "150") {
                        item = qty.Items.Where(n => n.Code == "SCGJ2224231").FirstOrDefault();
                    }
                    if (관경 == "200") {
                        item = qty.Items.Where(n => n.Code == "SCGJ2225231").FirstOrDefault();
                    }
                    if (관경 == "250") {
                        item = qty.Items.Where(n => n.Code == "SCGJ2226231").FirstOrDefault();
                    }
                    if (관경 == "300") {
                        item = qty.Items.Where(n => n.Code == "SCGJ2227231").FirstOrDefault();
                    }
                    if (관경 == "350") {
                        item = qty.Items.Where(n => n.Code == "SCGJ2228281").FirstOrDefault();
                    }
                    if (관경 == "400") {
                        item = qty.Items.Where(n => n.Code == "SCGJ2229281").FirstOrDefault();
                    }
                    if (관경 == "450") {
                        item = qty.Items.Where(n => n.Code == "SCGJ2231331").FirstOrDefault();
                    }
                    if (관경 == "500") {
                        item = qty.Items.Where(n => n.Code == "SCGJ2232331").FirstOrDefault();
                    }

                    // This has the same rule as the gate-valve block: a row is added only when a
                    // code was found, and always with Qty 1.
                    if (item != null) {
                        list.Add(new OrderItem { Item = item, Qty = 1, 제비율 = rate.제비율, 노무비할증 = 할증 });
                    }
                }

                // The air-valve chamber covers the same 24 diameters as the gate-valve chamber,
                // from 80 to 2400, each with its own code.
                if (밸브실 == "공기밸브실") {
                    ItemPrice item = null;
                    if (관경 == "80") {
                        item = qty.Items.Where(n => n.Code == "SCGJ3221231").FirstOrDefault();
                    }
                    if (관경 == "100") {
                        item = qty.Items.Where(n => n.Code == "SCGJ3222231").FirstOrDefault();
                    }
                    if (관경 == "150") {
                        item = qty.Items.Where(n => n.Code == "SCGJ3224231").FirstOrDefault();
                    }
                    if (관경 == "200") {
                        item = qty.Items.Where(n => n.Code == "SCGJ3225231").FirstOrDefault();
                    }
                    if (관경 == "250") {
                        item = qty.Items.Where(n => n.Code == "SCGJ3226231").FirstOrDefault();
                    }
                    if (관경 == "300") {
                        item = qty.Items.Where(n => n.Code == "SCGJ3227231").FirstOrDefault();
                    }
                    if (관경 == "350") {
                        item = qty.Items.Where(n => n.Code == "SCGJ3228231").FirstOrDefault();
                    }
                    if (관경 == "400") {
                        item = qty.Items.Where(n => n.Code == "SCGJ3229231").FirstOrDefault();
                    }
                    if (관경 == "450") {
                        item = qty.Items.Where(n => n.Code == "SCGJ3231231").FirstOrDefault();
                    }
                    if (관경 == "500") {
                        item = qty.Items.Where(n => n.Code == "SCGJ3232231").FirstOrDefault();
                    }
                    if (관경 == "600") {
                        item = qty.Items.Where(n => n.Code == "SCGJ3233231").FirstOrDefault();
                    }
                    if (관경 == "700") {
                        item = qty.Items.Where(n => n.Code == "SCGJ3234231").FirstOrDefault();
                    }
                    if (관경 == "800") {
                        item = qty.Items.Where(n => n.Code == "SCGJ3235181").FirstOrDefault();
                    }
                    if (관경 == "900") {
                        item = qty.Items.Where(n => n.Code == "SCGJ3236231").FirstOrDefault();
                    }
                    if (관경 == "1000") {
                        item = qty.Items.Where(n => n.Code == "SCGJ3237231").FirstOrDefault();
                    }
                    if (관경 == "1100") {
                        item = qty.Items.Where(n => n.Code == "SCGJ3238231").FirstOrDefault();
                    }
                    if (관경 == "1200") {
                        item = qty.Items.Where(n => n.Code == "SCGJ3239231").FirstOrDefault();
                    }
                    if (관경 == "1350") {
                        item = qty.Items.Where(n => n.Code == "SCGJ3241231").FirstOrDefault();
                    }
                    if (관경 == "1500") {
                        item = qty.Items.Where(n => n.Code == "SCGJ3242231").FirstOrDefault();
                    }
                    if (관경 == "1650") {
                        item = qty.Items.Where(n => n.Code == "SCGJ3243231").FirstOrDefault();
                    }
                    if (관경 == "1800") {
                        item = qty.Items.Where(n => n.Code == "SCGJ3244231").FirstOrDefault();
                    }
                    if (관경 == "2000") {
                        item = qty.Items.Where(n => n.Code == "SCGJ3245231").FirstOrDefault();
                    }
                    if (관경 == "2200") {
                        item = qty.Items.Where(n => n.Code == "SCGJ3247231").FirstOrDefault();
                    }
                    if (관경 == "2400") {
                        item = qty.Items.Where(n => n.Code == "SCGJ3249231").FirstOrDefault();
                    }

                    // A row with Qty 1, the surcharge and rate.제비율 is added only when a code was
                    // found for the diameter.
                    if (item != null) {
                        list.Add(new OrderItem { Item = item, Qty = 1, 제비율 = rate.제비율, 노무비할증 = 할증 });
                    }
                }
            }
            else {
                // In the non-poured branch, several diameters share one code. 80 to 350 use the
                // first code, 400 to 700 the second, 800 to 1500 the third, and 1650 to 2400 the
                // fourth. Only the diameter band changes the item.
                if (밸브실 == "제수밸브실") {
                    // item stays null for a diameter outside the 24 listed ones. For example,
                    // "1000" falls in the 800 to 1500 band and takes the third code, and "600"
                    // takes the second.
                    ItemPrice item = null;
                    // 수량이 1.0
                    if (관경 == "80") {
                        item = qty.Items.Where(n => n.Code == "XZZ0009010N").FirstOrDefault();
                    }
                    if (관경 == "100") {
                        item = qty.Items.Where(n => n.Code == "XZZ0009010N").FirstOrDefault();
                    }
                    if (관경 == "150") {
                        item = qty.Items.Where(n => n.Code == "XZZ0009010N").FirstOrDefault();
                    }
                    if (관경 == "200") {
                        item = qty.Items.Where(n => n.Code == "XZZ0009010N").FirstOrDefault();
                    }
                    if (관경 == "250") {
                        item = qty.Items.Where(n => n.Code == "XZZ0009010N").FirstOrDefault();
                    }
                    if (관경 == "300") {
                        item = qty.Items.Where(n => n.Code == "XZZ0009010N").FirstOrDefault();
                    }
                    if (관경 == "350") {
                        item = qty.Items.Where(n => n.Code == "XZZ0009010N").FirstOrDefault();
                    }
                    if (관경 == "400") {
                        item = qty.Items.Where(n => n.Code == "XZZ0009020N").FirstOrDefault();
                    }
                    if (관경 == "450") {
                        item = qty.Items.Where(n => n.Code == "XZZ0009020N").FirstOrDefault();
                    }
                    if (관경 == "500") {
                        item = qty.Items.Where(n => n.Code == "XZZ0009020N").FirstOrDefault();
                    }
                    if (관경 == "600") {
                        item = qty.Items.Where(n => n.Code == "XZZ0009020N").FirstOrDefault();
                    }
                    if (관경 == "700") {
                        item = qty.Items.Where(n => n.Code == "XZZ0009020N").FirstOrDefault();
                    }
                    if (관경 == "800") {
                        item = qty.Items.Where(n => n.Code == "XZZ0009030N").FirstOrDefault();
                    }
                    if (관경 == "900") {
                        item = qty.Items.Where(n => n.Code == "XZZ0009030N").FirstOrDefault();
                    }
                    if (관경 == "1000") {
                        item = qty.Items.Where(n => n.Code == "XZZ0009030N").FirstOrDefault();
                    }
                    if (관경 == "1100") {
                        item = qty.Items.Where(n => n.Code == "XZZ0009030N").FirstOrDefault();
                    }
                    if (관경 == "1200") {
                        item = qty.Items.Where(n => n.Code == "XZZ0009030N").FirstOrDefault();
                    }
                    if (관경 == "1350") {
                        item = qty.Items.Where(n => n.Code == "XZZ0009030N").FirstOrDefault();
                    }
                    if (관경 == "1500") {
                        item = qty.Items.Where(n => n.Code == "XZZ0009030N").FirstOrDefault();
                    }
                    if (관경 == "1650") {
                        item = qty.Items.Where(n => n.Code == "XZZ0009040N").FirstOrDefault();
                    }
                    if (관경 == "1800") {
                        item = qty.Items.Where(n => n.Code == "XZZ0009040N").FirstOrDefault();
                    }
                    if (관경 == "2000") {
                        item = qty.Items.Where(n => n.Code == "XZZ0009040N").FirstOrDefault();
                    }
                    if (관경 == "2200") {
                        item = qty.Items.Where(n => n.Code == "XZZ0009040N").FirstOrDefault();
                    }
                    if (관경 == "2400") {
                        item = qty.Items.Where(n => n.Code == "XZZ0009040N").FirstOrDefault();
                    }

                    // A row is added only when the banded code is present in qty.Items. A diameter
                    // such as "65" leaves item null and adds nothing.
                    if (item != null) {
                        list.Add(new OrderItem { Item = item, Qty = 1, 제비율 = rate.제비율, 노무비할증 = 할증 });
                    }
                }
                // 80 to 300 share one code and 350 to 500 share another. Above 500 there is no
                // row.
                if (밸브실 == "이토밸브실") {
                    // Only ten diameters are listed, 80 to 500, split into two bands. For example,
                    // "300" takes the first code and "350" takes the second.
                    ItemPrice item = null;
                    if (관경 == "80") {
                        item = qty.Items.Where(n => n.Code == "XZZ0009050N").FirstOrDefault();
                    }
                    if (관경 == "100") {
                        item = qty.Items.Where(n => n.Code == "XZZ0009050N").FirstOrDefault();
                    }
                    if (관경 == "150") {
                        item = qty.Items.Where(n => n.Code == "XZZ0009050N").FirstOrDefault();
                    }
                    if (관경 == "200") {
                        item = qty.Items.Where(n => n.Code == "XZZ0009050N").FirstOrDefault();
                    }
                    if (관경 == "250") {
                        item = qty.Items.Where(n => n.Code == "XZZ0009050N").FirstOrDefault();
                    }
                    if (관경 == "300") {
                        item = qty.Items.Where(n => n.Code == "XZZ0009050N").FirstOrDefault();
                    }
                    if (관경 == "350") {
                        item = qty.Items.Where(n => n.Code == "XZZ0009060N").FirstOrDefault();
                    }
                    if (관경 == "400") {
                        item = qty.Items.Where(n => n.Code == "XZZ0009060N").FirstOrDefault();
                    }
                    if (관경 == "450") {
                        item = qty.Items.Where(n => n.Code == "XZZ0009060N").FirstOrDefault();
                    }
                    if (관경 == "500") {
                        item = qty.Items.Where(n => n.Code == "XZZ0009060N").FirstOrDefault();
                    }
                    // This follows the same rule as the other blocks: one row with Qty 1 and the
                    // surcharge and rate set, only when a code was found.
                    if (item != null) {
                        list.Add(new OrderItem { Item = item, Qty = 1, 제비율 = rate.제비율, 노무비할증 = 할증 });
                    }
                }

                // 80 to 700 share one code and 800 to 2400 another. The bands are wider than for
                // the gate-valve chamber.
                if (밸브실 == "공기밸브실") {
                    // All 24 diameters from 80 to 2400 map to one of two codes. For example, "700"
                    // takes the first code and "800" takes the second.
                    ItemPrice item = null;
                    if (관경 == "80") {
                        item = qty.Items.Where(n => n.Code == "XZZ0009070N").FirstOrDefault();
                    }
                    if (관경 == "100") {
                        item = qty.Items.Where(n => n.Code == "XZZ0009070N").FirstOrDefault();
                    }
                    if (관경 == "150") {
                        item = qty.Items.Where(n => n.Code == "XZZ0009070N").FirstOrDefault();
                    }
                    if (관경 == "200") {
                        item = qty.Items.Where(n => n.Code == "XZZ0009070N").FirstOrDefault();
                    }
                    if (관경 == "250") {
                        item = qty.Items.Where(n => n.Code == "XZZ0009070N").FirstOrDefault();
                    }
                    if (관경 == "300") {
                        item = qty.Items.Where(n => n.Code == "XZZ0009070N").FirstOrDefault();
                    }
                    if (관경 == "350") {
                        item = qty.Items.Where(n => n.Code == "XZZ0009070N").FirstOrDefault();
                    }
                    if (관경 == "400") {
                        item = qty.Items.Where(n => n.Code == "XZZ0009070N").FirstOrDefault();
                    }
                    if (관경 == "450") {
                        item = qty.Items.Where(n => n.Code == "XZZ0009070N").FirstOrDefault();
                    }
                    if (관경 == "500") {
                        item = qty.Items.Where(n => n.Code == "XZZ0009070N").FirstOrDefault();
                    }
                    if (관경 == "600") {
                        item = qty.Items.Where(n => n.Code == "XZZ0009070N").FirstOrDefault();
                    }
                    if (관경 == "700") {
                        item = qty.Items.Where(n => n.Code == "XZZ0009070N").FirstOrDefault();
                    }
                    if (관경 == "800") {
                        item = qty.Items.Where(n => n.Code == "XZZ0009080N").FirstOrDefault();
                    }
                    if (관경 == "900") {
                        item = qty.Items.Where(n => n.Code == "XZZ0009080N").FirstOrDefault();
                    }
                    if (관경 == "1000") {
                        item = qty.Items.Where(n => n.Code == "XZZ0009080N").FirstOrDefault();
                    }
                    if (관경 == "1100") {
                        item = qty.Items.Where(n => n.Code == "XZZ0009080N").FirstOrDefault();
                    }
                    if (관경 == "1200") {
                        item = qty.Items.Where(n => n.Code == "XZZ0009080N").FirstOrDefault();
                    }
                    if (관경 == "1350") {
                        item = qty.Items.Where(n => n.Code == "XZZ0009080N").FirstOrDefault();
                    }
                    if (관경 == "1500") {
                        item = qty.Items.Where(n => n.Code == "XZZ0009080N").FirstOrDefault();
                    }
                    if (관경 == "1650") {
                        item = qty.Items.Where(n => n.Code == "XZZ0009080N").FirstOrDefault();
                    }
                    if (관경 == "1800") {
                        item = qty.Items.Where(n => n.Code == "XZZ0009080N").FirstOrDefault();
                    }
                    if (관경 == "2000") {
                        item = qty.Items.Where(n => n.Code == "XZZ0009080N").FirstOrDefault();
                    }
                    if (관경 == "2200") {
                        item = qty.Items.Where(n => n.Code == "XZZ0009080N").FirstOrDefault();
                    }
                    if (관경 == "2400") {
                        item = qty.Items.Where(n => n.Code == "XZZ0009080N").FirstOrDefault();
                    }

                    // A row is added only when the looked-up code exists in qty.Items.
                    if (item != null) {
                        list.Add(new OrderItem { Item = item, Qty = 1, 제비율 = rate.제비율, 노무비할증 = 할증 });
                    }
                }
            }

            // 가시설
            if (가시설 == "있음") {
                // This row is decided apart from 구분 and 밸브실, so it can appear even when no chamber
                // row was added. When both are present, it comes second. Only the exact string
                // "있음" triggers it. Unlike the chamber rows, it is added even when its code is
                // missing, in which case its Item is null.
                list.Add(new OrderItem { Item = qty.Items.Where(n => n.Code == "X100A060302-257N").FirstOrDefault(), Qty = 1, 노무비할증 = 할증, 제비율 = rate.제비율 });
            }
            // Rows come back in a fixed order: the chamber row, if any, then the temporary-works
            // row, if any.
            return list;
        }

        /// <summary>
        /// The service fee is passed as the quantity of a single item. The line total therefore
        /// scales directly with 용역대가, and no surcharge or rate set is applied.
        /// </summary>
        public List<OrderItem> GIS용역대가(double 용역대가) {
            // A missing code still yields one row, with a null Item. For example, a fee of 5000000
            // becomes a quantity of 5000000 on that single row.
            return new List<OrderItem>
            {
                new OrderItem { Item = qty.Items.Where(n=>n.Code == "GZZZZZ2000N").FirstOrDefault(), Qty=용역대가,}
            };
        }
        #region 기계
        // 보정양정
        private double CalcMach1(double 양정, double min, double max, double price1, double price2) {
            // Linear interpolation of a price over the pump-head range. For example, min 10, max
            // 20, price1 1000, price2 1500 and 양정 14 gives a slope of 50 and a result of 1200.
            // Values outside the range are not clamped. They extrapolate.
            var tan = (price2 - price1) / (max - min);
            // At 양정 equal to min this returns price1, and at 양정 equal to max it returns price2.
            // min equal to max divides by zero.
            return tan * (양정 - min) + price1;
        }
        // 보정시설용량
        private double CalcMach2(double 시설용량, double min, double max, double price1, double price2) {
            // Same straight-line rule as CalcMach1, applied to facility capacity. For example, min
            // 100, max 300, price1 2000, price2 3000 and 시설용량 250 gives 2750. min equal to max
            // divides by zero.
            var tan = (price2 - price1) / (max - min);
            // At 시설용량 equal to max this returns price2. Between min and max the result moves in a
            // straight line.
            return tan * (시설용량 - min) + price1;
        }
        #endregion

        /// <summary>
        /// One line per row of the 기존구조물철거 table for this 공종 (and 구조물, where the row names
        /// one): the catalogue item of column C, with its quantity read at 용량 between the
        /// reference capacities of row 2, or at the nearest one outside them.
        /// </summary>
        public List<OrderItem> 기존구조물철거(string 공종, string 구조물, double 용량, double rate)
        {
            // The list receives one row for each sheet row that passes the 공종 and 구조물 filter, in
            // sheet order.
            var list = new List<OrderItem>();
            // The worksheet is fetched by name on every call, so each call sees whatever workbook
            // db currently exposes.
            var sheet = db.토목.기타.x기존구조물철거.Worksheets["기존구조물철거"];
            // These five columns hold the reference capacities in row 2 and, in every data row,
            // one quantity per capacity.
            var columns = new[] { "D", "E", "F", "G", "H" };
            // The capacities must ascend from D to H for the search below to find the bracketing
            // pair.
            var capacities = columns.Select(c => sheet.Cells[c + "2"].Value.NumericValue).ToArray();
            // k is the first column whose capacity is at least 용량. For example, with capacities
            // 100, 200, 300, 400, 500 and 용량 250, k is 2. Because k is the first such index,
            // capacities[k-1] < 용량 ≤ capacities[k] whenever k > 0, so MidCalc never receives equal
            // min and max here.
            var k = Array.FindIndex(capacities, n => 용량 <= n);
            // Data rows are scanned from row 3 up to the used range's row count. Rows 1 and 2 are
            // headers and capacities.
            var rowCount = sheet.GetUsedRange().RowCount;
            for (var i = 3; i <= rowCount; i++)
            {
                // An empty B cell marks a row that applies to every 구조물.
                var row구조물 = sheet.Cells[$"B{i}"].HasData ? sheet.Cells[$"B{i}"].DisplayText.Trim() : string.Empty;
                // The sheet text is trimmed but the arguments are not, so a 공종 or 구조물 with
                // surrounding spaces matches nothing. A row with a non-empty B is kept only for
                // that exact 구조물.
                if (sheet.Cells[$"A{i}"].DisplayText.Trim() != 공종 || (row구조물 != string.Empty && row구조물 != 구조물))
                    continue;
                // The capacity index k was computed once above and is reused for every row,
                // because all rows share the row-2 capacities.
                var quantities = columns.Select(c => sheet.Cells[c + i].Value.NumericValue).ToArray();
                // With quantities 2, 4, 6, 8, 10 and the capacities above, 용량 250 interpolates
                // between 4 and 6 to give 5. 용량 50 gives k 0 and returns 2, and 용량 600 gives k -1
                // and returns 10. Values outside the table are clamped to the end columns, not
                // extrapolated.
                var quantity = k == 0 ? quantities[0]
                    : k < 0 ? quantities[quantities.Length - 1]
                    : MidCalc(capacities[k - 1], 용량, capacities[k], quantities[k - 1], quantities[k]);
                // Column C holds the catalogue code for the row, and it is trimmed before the
                // lookup.
                var code = sheet.Cells[$"C{i}"].DisplayText.Trim();
                // The rate parameter becomes the labour surcharge, while this.rate.제비율 comes from
                // the injected rate service. A code not found in qty.Items yields a row with a
                // null Item.
                list.Add(new OrderItem { Item = qty.Items.Where(n => n.Code == code).FirstOrDefault(), Qty = quantity, 노무비할증 = rate, 제비율 = this.rate.제비율 });
            }
            // If 공종 matches no sheet row, the list comes back empty.
            return list;
        }

        /// <summary>
        /// The purchase and the installation with removal of 대수 pumps, priced per pump from the
        /// 기존펌프교체 table: by head between the two reference heads of row 2, then by flow between
        /// the reference flows of column A, or at the nearest one outside them.
        /// </summary>
        public List<OrderItem> 기존펌프교체(double 유량, double 양정, double 대수)
        {
            // The sheet holds reference flows in column A from row 3. Row 2 holds the reference
            // heads for each price column pair, and the rows below hold per-pump prices.
            var sheet = db.기계.x기존펌프교체.Worksheets["기존펌프교체"];
            // Flows are collected from A3 downward until the first cell without data, so rows
            // after a blank cell are ignored. The flows must ascend for the bracket search to
            // work.
            var flows = new List<double>();
            for (var i = 3; sheet.Cells[$"A{i}"].HasData; i++)
            {
                flows.Add(sheet.Cells[$"A{i}"].Value.NumericValue);
            }
            // The price of one pump in the column pair low, high at row 3 + index.
            Func<int, string, string, double> price = (index, low, high) => CalcMach1(양정,
                sheet.Cells[low + "2"].Value.NumericValue, sheet.Cells[high + "2"].Value.NumericValue,
                sheet.Cells[low + (index + 3)].Value.NumericValue, sheet.Cells[high + (index + 3)].Value.NumericValue);
            // k is the first reference flow at or above 유량. Flow is clamped to the first or last
            // table row, but head is not clamped, because CalcMach1 extrapolates outside the two
            // reference heads.
            var k = flows.FindIndex(n => 유량 <= n);
            // Each column pair is first resolved by head on the two bracketing flow rows, then
            // blended by flow. Each pair reads its own row-2 heads, so the purchase and
            // installation tables may use different reference heads.
            Func<string, string, double> byFlow = (low, high) => k == 0 ? price(0, low, high)
                : k < 0 ? price(flows.Count - 1, low, high)
                : CalcMach2(유량, flows[k - 1], flows[k], price(k - 1, low, high), price(k, low, high));

            // N2 prints the flow with two decimals and culture-dependent group separators, while
            // 양정 uses default formatting.
            var standard = $"Q={유량:N2}㎥/분, H={양정}m";
            // Example: flows 1.0, 2.0, 3.0 and 유량 1.5 give k 1. With B2 10, C2 20 and 양정 15, rows
            // 3 and 4 with prices 1000, 1400 and 2000, 2400 give 1200 and 2200. The flow blend
            // then gives 1700 per pump.
            var 구입비 = byFlow("B", "C");
            // Installation with removal uses columns D and E in the same two-step interpolation.
            var 설치비 = byFlow("D", "E");
            // These rows have no catalogue Item. Price and Amount are set directly, with Amount
            // equal to the per-pump price times 대수, so 1700 with 2 pumps gives 3400. No surcharge
            // or rate set is attached.
            return new List<OrderItem>
            {
                new OrderItem { Name = "펌프 구입", Standard = standard, Unit = "대", Qty = 대수, Price = 구입비, Amount = 구입비 * 대수 },
                new OrderItem { Name = "펌프 설치 및 기존펌프 철거", Standard = standard, Unit = "대", Qty = 대수, Price = 설치비, Amount = 설치비 * 대수 }
            };
        }
    }
}
