/*
 * Models one priced 집수매거 order. The constructor gets its services from the global service locator
 * and seeds 용량, 관경, 가물막이 and 할증 from the defaults service, leaving 연장 blank. Calc rebuilds
 * PrintItems from the logic service's line items and then raises OnReCalculated. SummaryText
 * formats the current inputs as one line, and Delete only raises OnDeleted.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CommonServiceLocator;
using ObbeLia.Helper;
using ObbeLia.Service;

namespace ObbeLia.Model
{
	public class Order집수매거 : IOrder, INotifyPropertyChanged
	{
		IDbService dbService;
		readonly IQtyDbService qtyService;
		readonly IRateDbService rateService;
		readonly ILogicService logicService;
		readonly IDefaultDbService defaultService;

		double? _용량;
		public double? 용량
		{
			get => _용량;
			set
			{
				if (Equals(_용량, value))
					return;
				_용량 = value;
			}
		}

		double? _관경;
		public double? 관경
		{
			get => _관경;
			set
			{
				if (Equals(_관경, value))
					return;
				_관경 = value;
			}
		}

		double? _연장;
		public double? 연장
		{
			get => _연장;
			set
			{
				if (Equals(_연장, value))
					return;
				_연장 = value;
			}
		}
		
		double? _가물막이;
		public double? 가물막이
		{
			get => _가물막이;
			set
			{
				if (Equals(_가물막이, value))
					return;
				_가물막이 = value;
			}
		}

		string _할증;
		public string 할증
		{
			get => _할증;
			set
			{
				if (string.Equals(_할증, value, StringComparison.Ordinal))
					return;
				_할증 = value;
			}
		}

		string _title;
		public string Title
		{
			get => _title;
			set
			{
				if (string.Equals(_title, value, StringComparison.Ordinal))
					return;
				_title = value;
			}
		}

		/// <summary>
		/// bss backs ViewName, which also labels the total row that Calc writes.
		/// </summary>
		string bss = "집수매거";
		public Order집수매거()
		{
			dbService = ServiceLocator.Current.GetInstance<IDbService>();
			qtyService = ServiceLocator.Current.GetInstance<IQtyDbService>();
			rateService = ServiceLocator.Current.GetInstance<IRateDbService>();
			logicService = ServiceLocator.Current.GetInstance<ILogicService>();
			defaultService = ServiceLocator.Current.GetInstance<IDefaultDbService>();
			// Both lists are created once here. Calc clears and refills them in place, so a caller
			// holding Items or PrintItems sees the new contents.
			items = new List<OrderItem>();
			printItems = new List<PrintItem>();
			용량 = defaultService.집수매거_기본값.시설용량;
			관경 = defaultService.집수매거_기본값.관경;
			가물막이 = defaultService.집수매거_기본값.가물막이;
			할증 = defaultService.집수매거_기본값.할증;
		}

		public event EventHandler OnReCalculated;
		public event EventHandler OnDeleted;

		List<PrintItem> printItems;
		public List<PrintItem> PrintItems => printItems;

		List<OrderItem> items;
		public List<OrderItem> Items => items;

		public string ViewName
		{
			get => bss;
			set
			{
				if (string.Equals(bss, value, StringComparison.Ordinal))
					return;
				bss = value;
			}
		}

		public void Calc()
		{
			items.Clear();
			printItems.Clear();

			// Nothing is priced while the capacity or the length is blank; OnReCalculated still
			// fires.
			if (용량.HasValue && 연장.HasValue)
			{
				// A blank 관경 or 가물막이 is priced as 0. The 할증 text is turned into a labor rate by
				// RateConvert.LaborRate.
				var list = logicService.취수시설.집수매거(관경 ?? 0, 연장.Value, 가물막이 ?? 0, RateConvert.LaborRate(할증));
				// The total row and the "1." section row both carry the sum of every line amount.
				// 용량 is only shown as a label, so 1200 gives "Q=1,200㎥/일" in a culture whose group
				// separator is a comma.
				printItems.Add(new PrintItem(PrintColors.None, null, $"{ViewName} 계", $"Q={용량.Value:N0}㎥/일", null, null, null, list.Sum(n => n.Amount), null));
				printItems.Add(new PrintItem(PrintColors.Orange, "1.", "토목공사", null, null, null, null, list.Sum(n => n.Amount), null));
				// Detail rows are numbered 1.1, 1.2 and so on under section "1.".
				var i = 1;
				foreach (var item in list)
					printItems.Add(new PrintItem(PrintColors.Green, $"1.{i++}", item, ""));
			}
			OnReCalculated?.Invoke(this, EventArgs.Empty);
		}

		public void Delete()
		{
			OnDeleted?.Invoke(this, EventArgs.Empty);
		}

		public string SummaryText(int number = 0)
		{
			// A number of 0 or less adds no suffix, while 2 gives "집수매거2". A null value prints as
			// empty text.
			var numberStr = number > 0 ? number.ToString() : string.Empty;
			return $"※ 집수매거{numberStr}: Q={용량:N0}㎥/일, D{관경:N0}, {연장:N0}m, 할증:{할증}";
		}

		public event PropertyChangedEventHandler PropertyChanged;
	}
}
