/*
 * Prices a riverbank-filtration intake. The horizontal drilling and vertical-well inputs are
 * seeded from defaultService in the constructor. Calc sends the inputs to logicService, chosen by
 * 방식. It then turns each returned line into a numbered print row under one total row and raises
 * OnReCalculated.
 */
using CommonServiceLocator;
using ObbeLia.Helper;
using ObbeLia.Model;
using ObbeLia.Service;
using PropertyChanged;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ObbeLia.Model
{
	[AddINotifyPropertyChangedInterface]
	public class Order강변여과 : IOrder
	{
		public event EventHandler OnReCalculated;
		public event EventHandler OnDeleted;

		public List<PrintItem> PrintItems => printItems;
		public List<OrderItem> Items => items;

		public string ViewName
		{
			get => viewName;
			set => viewName = value;
		}

		private IDbService dbService;
		private readonly IQtyDbService qtyService;
		private readonly IRateDbService rateService;
		private readonly ILogicService logicService;
		private readonly IDefaultDbService defaultService;

		private List<PrintItem> printItems;
		private List<OrderItem> items;
		private double? _수평착정공사;

		/// <summary>
		/// Get-only and assigned only in the constructor, so it keeps 0 for the object's lifetime.
		/// </summary>
		public double 방식 { get; }
		public string 수평착정공사명 { get; set; }
		public string 수평착정공사규격 { get; set; }
		public string 수평착정자재명 { get; set; }
		public string 수평착정자재규격 { get; set; }
		public string 수직정규격 { get; set; }
		public double? 수직정 { get; set; }
		public double? 수평착정공사
		{
			get => _수평착정공사;
			set
			{
				// Acts only on a real change. It mirrors the length into 수평착정자재 and picks the work
				// spec by band: under 500 gives 30m, 500 to under 700 gives 50m, and 700 or more
				// gives 70m. For example, 600 selects "50m,10공 공사시". A null value matches no band
				// and leaves the spec unchanged.
				if(_수평착정공사 != value)
				{
					_수평착정공사 = value;
					수평착정자재 = value;
					if(_수평착정공사 < 500)
					{
						수평착정공사규격 = "30m,10공 공사시";
					}
					else if(_수평착정공사 >= 500 && _수평착정공사 < 700)
					{
						수평착정공사규격 = "50m,10공 공사시";
					}
					else if(_수평착정공사 >= 700)
					{
						수평착정공사규격 = "70m,10공 공사시";
					}
				}
			}
		}
		public double? 수평착정자재 { get; set; }
		public double? 수직형집수정 { get; set; }
		public string Title { get; set; }

		private string viewName = "강변여과";

		public Order강변여과()
		{
			dbService = ServiceLocator.Current.GetInstance<IDbService>();
			qtyService = ServiceLocator.Current.GetInstance<IQtyDbService>();
			rateService = ServiceLocator.Current.GetInstance<IRateDbService>();
			logicService = ServiceLocator.Current.GetInstance<ILogicService>();
			defaultService = ServiceLocator.Current.GetInstance<IDefaultDbService>();
			items = new List<OrderItem>();
			printItems = new List<PrintItem>();

			방식 = 0;

			수평착정공사명 = defaultService.강변여과방사형_기본값.수평착정공사명;
			수평착정공사규격 = defaultService.강변여과방사형_기본값.수평착정공사규격;
			수평착정자재명 = defaultService.강변여과방사형_기본값.수평착정자재명;
			수평착정자재규격 = defaultService.강변여과방사형_기본값.수평착정자재규격;
			수직정규격 = defaultService.강변여과방사형_기본값.수직정규격;
			수직정 = defaultService.강변여과방사형_기본값.수직정;
			수평착정자재 = defaultService.강변여과방사형_기본값.수평착정자재;
			// Assigned last on purpose: when the default differs from null, the setter overwrites
			// 수평착정자재 and 수평착정공사규격 set just above.
			수평착정공사 = defaultService.강변여과방사형_기본값.수평착정공사;
		}

		public void Delete()
		{
			OnDeleted?.Invoke(this, EventArgs.Empty);
		}

		/// <summary>
		/// Prices the 방식 as DataProvider.강변여과방식 numbers it: 0 the radial well with its inputs,
		/// 1 the vertical well.
		/// </summary>
		public void Calc()
		{
			items.Clear();
			printItems.Clear();

			// Null quantities are passed as 0.
			var list = 방식 == 0
				? logicService.취수시설.강변여과_방사형집수정(수직정규격, 수평착정공사명, 수평착정공사규격, 수평착정자재명, 수평착정자재규격, 수직정 ?? 0, 수평착정공사 ?? 0, 수평착정자재 ?? 0)
				: logicService.취수시설.강변여과_수직형집수정(수직형집수정 ?? 0);
			printItems.Add(new PrintItem(PrintColors.None, null, $"{ViewName} 계", 방식 == 0 ? "방사형집수정" : "수직형집수정", null, null, null, list.Sum(n => n.Amount), null));
			var i = 1;
			foreach (var item in list)
				printItems.Add(new PrintItem(PrintColors.Green, $"{i++}.", item, ""));
			OnReCalculated?.Invoke(this, EventArgs.Empty);
		}

		public string SummaryText(int number = 0)
		{
			// A number of zero or less adds no suffix.
			var num = number > 0 ? number.ToString() : string.Empty;
			// Null quantities format as empty text under N0.
			return 방식 == 0
				? $"※ 강변여과{num}: 방사형집수정, 수직정({수직정규격}) {수직정:N0}개소, {수평착정공사명}({수평착정공사규격}) {수평착정공사:N0}m, {수평착정자재명}({수평착정자재규격}) {수평착정자재:N0}m"
				: $"※ 강변여과{num}: 수직형집수정 {수직형집수정:N0}개소";
		}
	}
}
