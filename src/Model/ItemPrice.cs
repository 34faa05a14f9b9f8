/*
 * Holds one priced line item (code, name, standard, unit and a quantity that starts at 1) with
 * unit prices and amounts for material, labor and outgo cost plus their totals, and computes a
 * surcharge-adjusted unit price.
 */
namespace ObbeLia.Model
{
    public class ItemPrice
    {
        public int Qty { get; set; } = 1;

        public string Code            { get; set; }
        public string Name            { get; set; }
        public string Standard        { get; set; }
        public string Unit            { get; set; }

        public double MaterialUnitPrice { get; set; }// 재료비 단가
        public double MaterialAmount    { get; set; }// 재료비 금액
        public double LaborUnitPrice    { get; set; }// 노무비 단가
        public double LaborAmount       { get; set; }// 노무비 금액
        public double OutgoUnitPrice    { get; set; }// 경비(외주비) 단가
        public double OutgoAmount       { get; set; }// 경비(외주비) 금액
        public double TotalUnitPrice    { get; set; }// 합계 단가
        public double TotalAmount       { get; set; }// 합계 금액

        /// <summary>
        /// Only the labor unit price is scaled by 노무비할증, e.g. labor 1000, factor 1.2, material 500,
        /// outgo 300 gives 1200 + 500 + 300 = 2000; TotalUnitPrice is not used here.
        /// </summary>
        public double GetRealPrice(double 노무비할증)
        {
            return LaborUnitPrice * 노무비할증 + MaterialUnitPrice + OutgoUnitPrice;
        }

        public override string ToString()
        {
            return $"{Code} {Name} {Standard} {MaterialUnitPrice:n0}, {LaborUnitPrice:n0}, {TotalUnitPrice:n0}";
        }
    }

}
