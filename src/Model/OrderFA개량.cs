/*
 * Builds an F/A upgrade cost estimate from capacity, waterproofing type, surcharge and
 * backwash-pump inputs. Calc asks logicService for civil and mechanical line items and groups them
 * into numbered PrintItem rows with subtotals. It raises OnReCalculated once the rows are ready.
 * Items is cleared on each Calc but never filled here. Services are resolved from ServiceLocator
 * in the constructor, so the locator must be configured before an instance is created.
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
	public class OrderFA개량 : IOrder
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

		private List<PrintItem> printItems;
		private List<OrderItem> items;

		public double? 시설용량 { get; set; }
		public string 방수종류 { get; set; }
		public string 할증 { get; set; }
		public bool 역세펌프 { get; set; }
		public string Title { get; set; }

		private string viewName = "FA개량";

		public OrderFA개량()
		{
			dbService = ServiceLocator.Current.GetInstance<IDbService>();
			qtyService = ServiceLocator.Current.GetInstance<IQtyDbService>();
			rateService = ServiceLocator.Current.GetInstance<IRateDbService>();
			logicService = ServiceLocator.Current.GetInstance<ILogicService>();
			items = new List<OrderItem>();
			printItems = new List<PrintItem>();

			할증 = "없음";
			방수종류 = "도막방수";
			역세펌프 = false;
		}

		/// <summary>
		/// Rebuilds the print rows from scratch on every call. A null or non-positive 시설용량 leaves
		/// both lists empty, because the lifted comparison is false for null, but the event still
		/// fires.
		/// </summary>
		public void Calc()
		{
			items.Clear();
			printItems.Clear();

			var ratio = RateConvert.LaborRate(할증);

			if(시설용량 > 0)
			{
				// Its return value is discarded, so it is called only for its effect on
				// logicService, and it runs before 개량_토공 is requested.
				logicService.정수시설.개량_토공비율(방수종류);
				var 토공 = logicService.정수시설.개량_토공(시설용량.Value, ratio);
				printItems.Add(new PrintItem(PrintColors.None, null, "F/A개량 계", $"Q={시설용량.Value:N0}㎥/일", null, null, null, 토공.Sum(n => n.Amount), null));
				printItems.Add(new PrintItem(PrintColors.Plain, "1.", "토목공사", null, null, null, null, 토공.Sum(n => n.Amount), null));

				// Every 토공 row except 구체배관공, which is priced separately under 1.2.
				var 구조물공 = 토공.Where(n => n.Name != "구체배관공").ToList();
				printItems.Add(new PrintItem(PrintColors.Light, "1.1", "구조물공", "", 구조물공.Sum(n => n.RealQty), "", null, 구조물공.Sum(n => n.Amount), null));

				// 방수방식
				int 방수방식_Index = 0;
				// The sub-sections slice 구조물공 by position: the first row is waterproofing and the
				// next three are filter media. They depend on the order in which 개량_토공 returns its
				// rows.
				var 방수방식 = 구조물공.Take(1);
				방수방식_Index += 1;
				printItems.Add(new PrintItem(PrintColors.Emphasize, "1.1.1", "방수방식", "", 방수방식.Sum(n => n.RealQty), "㎡", 방수방식.Sum(n => n.Amount) / 방수방식.Sum(n => n.RealQty), 방수방식.Sum(n => n.Amount), ""));
				foreach(var item in 방수방식)
					printItems.Add(new PrintItem(PrintColors.White, item, ""));

				var 여재 = 구조물공.Skip(방수방식_Index).Take(3);
				방수방식_Index += 3;
				printItems.Add(new PrintItem(PrintColors.Emphasize, "1.1.2", "여재", "모래", 여재.Sum(n => n.RealQty), "㎥", 여재.Sum(n => n.Amount) / 여재.Sum(n => n.RealQty), 여재.Sum(n => n.Amount), ""));
				foreach(var item in 여재)
					printItems.Add(new PrintItem(PrintColors.White, item, ""));

				var 하부집수장치 = 구조물공.Where(n => n.Item.Code == "GZZZZZ0221N").Take(1);
				printItems.Add(new PrintItem(PrintColors.Emphasize, "1.1.3", "하부집수장치", "유공블럭", 하부집수장치.Sum(n => n.RealQty), "㎡", 하부집수장치.Sum(n => n.Amount) / 하부집수장치.Sum(n => n.RealQty), 하부집수장치.Sum(n => n.Amount), ""));
				foreach(var item in 하부집수장치)
					printItems.Add(new PrintItem(PrintColors.White, item, ""));

				var 기존구조물_깨기 = 구조물공.Where(n => n.Item.Code == "SCEJ1122266").Take(1);
				printItems.Add(new PrintItem(PrintColors.Emphasize, "1.1.4", "기존구조물 깨기", "유공블럭", 기존구조물_깨기.Sum(n => n.RealQty), "㎡", 기존구조물_깨기.Sum(n => n.Amount) / 기존구조물_깨기.Sum(n => n.RealQty), 기존구조물_깨기.Sum(n => n.Amount), ""));
				foreach(var item in 기존구조물_깨기)
					printItems.Add(new PrintItem(PrintColors.White, item, ""));

				var 기타공 = 구조물공.Where(n => n.Name == "기타공").Take(1);
				printItems.Add(new PrintItem(PrintColors.Gray, "1.1.5", 기타공.First(), ""));


				var 구체배관공 = logicService.정수시설.표준토공_구조물공(시설용량.Value, false, ratio, "I").Where(n => n.Name == "구체배관공").Take(1);
				// Printed as a lump sum with quantity 1, so the unit price equals the amount.
				printItems.Add(new PrintItem(PrintColors.Light, "1.2", "구체배관공", "", 1, "식", 구체배관공.Sum(n=> n.Amount), 구체배관공.Sum(n => n.Amount), ""));

				var 기계 = logicService.정수시설.FA_기계(시설용량.Value, 역세펌프);
				printItems.Add(new PrintItem(PrintColors.Plain, "2.", "기계공사", "", null, "", null, 기계.Sum(n => n.Amount), ""));
				foreach(var item in 기계)
					printItems.Add(new PrintItem(PrintColors.Green, item, ""));

				// Electrical and instrumentation are each 5% of the mechanical total. For example,
				// a 기계 sum of 1,000,000 gives 50,000 for each.
				printItems.Add(new PrintItem(PrintColors.Plain, "3.", "전기공사", "", 5, "%", null, 기계.Sum(n => n.Amount) * 0.05, ""));
				printItems.Add(new PrintItem(PrintColors.Plain, "4.", "계측공사", "", 5, "%", null, 기계.Sum(n => n.Amount) * 0.05, ""));

				// Overwrites the header total, first set from 토공 alone, with 1.1 + 1.2 + 2. + 3. +
				// 4. This brings in the separately fetched 구체배관공 and the mechanical-based rows.
				printItems.First().Amount = printItems.Where(n => n.Num == "1.1" || n.Num == "1.2").Sum(n => n.Amount) + printItems.Where(n => n.Num == "2." || n.Num == "3." || n.Num == "4.").Sum(n => n.Amount);
				// The second row, 토목공사, is likewise reset to 1.1 + 1.2.
				printItems.Skip(1).Take(1).First().Amount = printItems.Where(n => n.Num == "1.1" || n.Num == "1.2").Sum(n => n.Amount);

				// Below 3000 ㎥/day the estimate keeps only rows whose Level is 1 or lower,
				// dropping the detail rows added above. The totals were already fixed before this
				// point.
				if(시설용량 < 3000)
				{
					printItems.RemoveAll(n => n.Level > 1);
				}
			}

			OnReCalculated?.Invoke(this, EventArgs.Empty);
		}

		public void Delete()
		{
			OnDeleted?.Invoke(this, EventArgs.Empty);
		}

		/// <summary>
		/// A cleared capacity prints as empty. A number of 0 or less omits the suffix.
		/// </summary>
		public string SummaryText(int number = 0)
		{
			string n = number > 0 ? number.ToString() : string.Empty;
			return $"※ F/A개량{n}: " +
$@"
    «토목» Q={시설용량:N0}㎥/일, {방수종류}
    «기계»  {(역세펌프 ? "역세펌프(있음)" : "역세펌프(없음)")}
    «할증» {할증}";
		}
	}
}
