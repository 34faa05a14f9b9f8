/*
 * An estimate line whose name, unit, standard, price and amount come from the attached ItemPrice
 * when there is one, and otherwise from its own stored fields.
 */
namespace ObbeLia.Model
{
	public class OrderItem
	{
		private string _name;
		private string _unit = string.Empty;
		private string _standard = string.Empty;
		private double _price;
		private double _amount;

		public string Category { get; set; }
		public string Name
		{
			get
			{
				// An own name that is not empty overrides the item's name. Unit follows the same
				// rule.
				if(Item != null)
					return string.IsNullOrEmpty(_name) ? Item.Name : _name;
				else
					return _name;
			}
			set => _name = value;
		}
		public string Unit
		{
			get
			{
				if(Item != null)
					return string.IsNullOrEmpty(_unit) ? Item.Unit : _unit;
				else
					return _unit;
			}
			set => _unit = value;
		}
		public ItemPrice Item { get; set; }

		private double _qty;
		public double Qty
		{
			get => _qty;
			set => _qty = value;
		}
		public double RealQty
		{
			get
			{
				// A material line counts as zero toward quantity sums, though Amount still uses
				// Qty.
				if(자재)
					return 0;
				else
					return Qty;
			}
		}

		public string Standard
		{
			get
			{
				if(Item != null)
					return Item.Standard;
				else
					return _standard;
			}
			set => _standard = value;
		}

		public double Price
		{
		    get
			{
				// Real price plus 제비율 percent of it. For example, a real price of 1000 with 제비율 10
				// gives 1000 + 100 = 1100.
				if(Item != null)
					return Item.GetRealPrice(노무비할증) + Item.GetRealPrice(노무비할증) * (제비율 / 100);
				else
					return _price;
			}
			set
			{
				// Ignored while an Item is attached, since Price is then derived. Amount's setter
				// behaves the same way.
				if(Item == null)
					_price = value;
			}
		}

		public double Amount
		{
			get
			{
				if(Item != null)
					return Price * Qty;
				else
					return _amount;
			}
			set
			{
				if(Item == null)
					_amount = value;
			}
		}

		private double _노무비할증 = 1;
		public double 노무비할증
		{
			get => _노무비할증;
			set => _노무비할증 = value;
		}

		private bool _자재;
		public bool 자재
		{
			get => _자재;
			set => _자재 = value;
		}

		private double _제비율;
		public double 제비율
		{
			get => _제비율;
			set => _제비율 = value;
		}
	}
}
