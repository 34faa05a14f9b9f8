using CommonServiceLocator;
using ObbeLia.Helper;
using ObbeLia.Model;
using ObbeLia.Service;
using PropertyChanged;
using System;
using System.Collections.Generic;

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
		/// <summary>
		/// Backing field so the setter can act only on real changes.
		/// </summary>
		private double? _수평착정공사;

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
				// Any change copies the value to 수평착정자재 and picks the spec by length band: under
				// 500 → 30m, 500 up to 700 → 50m, 700 and above → 70m. When the new value is null,
				// no band matches and the spec is left as it was.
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

			// Defaults are loaded in this order on purpose. 수평착정공사 is assigned last, so its setter
			// overwrites the 수평착정자재 value and the 수평착정공사규격 string loaded just before. The spec is
			// always the band-derived text, unless the default length is null.
			수평착정공사명 = defaultService.강변여과방사형_기본값.수평착정공사명;
			수평착정공사규격 = defaultService.강변여과방사형_기본값.수평착정공사규격;
			수평착정자재명 = defaultService.강변여과방사형_기본값.수평착정자재명;
			수평착정자재규격 = defaultService.강변여과방사형_기본값.수평착정자재규격;
			수직정규격 = defaultService.강변여과방사형_기본값.수직정규격;
			수직정 = defaultService.강변여과방사형_기본값.수직정;
			수평착정자재 = defaultService.강변여과방사형_기본값.수평착정자재;
			수평착정공사 = defaultService.강변여과방사형_기본값.수평착정공사;
		}

		public void Delete()
		{
			OnDeleted?.Invoke(this, EventArgs.Empty);
		}

		public void Calc()
		{
			throw new NotImplementedException();
		}

		public string SummaryText(int number = 0)
		{
			throw new NotImplementedException();
		}
	}
}
