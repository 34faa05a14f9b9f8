/*
 * One row of a printed cost sheet: a color category, number, name, specification, quantity, unit,
 * price, amount and note. The constructors fill these fields either from an OrderItem or from
 * separate values. After construction, only Amount and IsFloatQty can change. Level and Color
 * derive an indent depth and a fill color from the color category, and QtyText formats the
 * quantity for display.
 */
using System;

namespace ObbeLia.Model
{
    // 인쇄물 항목 표시하는 뷰 모델
    public class PrintItem
    {
        private PrintColors _color;
        private string _num;
        private string _name;
        private string _standard;
        private double? _qty;
        private string _unit;
        private double? _price;
        private double? _amount;
        private string _note;

        /// <summary>
        /// Unlike the next overload, item is dereferenced without a check here, so it must not be
        /// null.
        /// </summary>
        public PrintItem(PrintColors color, string 공종, OrderItem item, string 비고 = "")
        {
            this._color = color;
            this._num = 공종;
            this._note = 비고;
            this._name = item.Name;
            this._standard = item.Standard;
            this._qty = item.Qty;
            this._unit = item.Unit;
            this._price = item.Price;
            this._amount = item.Amount;
        }

        /// <summary>
        /// Num is always empty. A null item leaves the name and every value field null.
        /// </summary>
        public PrintItem(PrintColors color, OrderItem item, string 비고 = "") 
        {
            this._color = color;
            this._num = "";
            this._note = 비고;

            if (item != null)
            {
                this._name = item.Name;
                this._standard = item.Standard;
                this._qty = item.Qty;
                this._unit = item.Unit;
                this._price = item.Price;
                this._amount = item.Amount;
            }
        }

        /// <summary>
        /// Standard, Unit and Note stay null here, whereas the full overload defaults them to empty
        /// strings.
        /// </summary>
        public PrintItem(PrintColors color, string 공종, string name)
        {
            this._color = color;
            this._num = 공종;
            this._name = name;
        }

        /// <summary>
        /// Every value except color, number and name is optional, so header rows pass only the name
        /// and amount.
        /// </summary>
        public PrintItem(PrintColors color, string 공종, string name, string standard="", double? qty = null, string unit = "", double? price = null, double? amount = null, string 비고 = "")
        {
            this._color = color;
            this._num = 공종;
            this._note = 비고;
            this._name = name;
            this._standard = standard;
            this._qty = qty;
            this._unit = unit;
            this._price = price;
            this._amount = amount;
        }

        /// <summary>
        /// Total and TotalGreen share depth 0, and depth grows from Blue (1) to White (5). A value
        /// not listed also yields 0.
        /// </summary>
        public int Level {
            get {
                var lv = 0;
                switch (_color)
                {
                    case PrintColors.Total:
                    case PrintColors.TotalGreen:
                        lv = 0;
                        break;
                    case PrintColors.Blue:
                        lv = 1;
                        break;
                    case PrintColors.Green:
                        lv = 2;
                        break;
                    case PrintColors.Orange:
                        lv = 3;
                        break;
                    case PrintColors.Gray:
                        lv = 4;
                        break;
                    case PrintColors.White:
                        lv = 5;
                        break;
                }
                return lv;
            }
        }

        /// <summary>
        /// Total and White both map to White, as does any value not listed.
        /// </summary>
        public string Color {
            get {
                var color = "White";
                switch (_color)
                {
                    case PrintColors.Total:
                        color = "White";
                        break;
                    case PrintColors.TotalGreen:
                        color = "#00B050";
                        break;
                    case PrintColors.Blue:
                        color = "#00B0F0";
                        break;
                    case PrintColors.Green:
                        color = "#92D050";
                        break;
                    case PrintColors.Orange:
                        color = "#FFC000";
                        break;
                    case PrintColors.Gray:
                        color = "#D9D9D9";
                        break;
                    case PrintColors.White:
                        color = "White";
                        break;
                }
                return color;
            }
        }

        public string Num => _num;

        public string Name => _name;

        public double? Qty => _qty;

        public string Unit => _unit;

        public string Standard => _standard;

        public double? Price => _price;

        /// <summary>
        /// Settable, so a total row can be filled in after its child rows are summed.
        /// </summary>
        public double? Amount { get => _amount; set => _amount = value; }

        public string Note => _note;

        public bool IsFloatQty { get; set; }
        /// <summary>
        /// A null quantity gives an empty string. Otherwise 12.34 shows as 12.3 when IsFloatQty is
        /// set and as 12 when it is not, with group separators taken from the current culture.
        /// </summary>
        public string QtyText {
            get {
                if (Qty.HasValue)
                {
                    if (IsFloatQty)
                    {
                        return Qty.Value.ToString("N1");
                    }
                    else
                    {
                        return Qty.Value.ToString("N0");
                    }

                }
                return String.Empty;
            }
        }
    }
}
