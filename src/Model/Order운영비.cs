/*
 * Holds the inputs for one operating-cost (운영비) estimate, raises change notifications for binding,
 * and turns a cost calculation into printable rows. The constructor resolves its services from
 * ServiceLocator.Current, so the locator must be set up before an instance is created. Each setter
 * ignores equal values. 시설용량 and 시설이용률 also notify the derived 연간정수생산량, and setting 시설구분 can
 * change 자동화운전수준단계. Calc rebuilds Items and PrintItems from logicService.운영비.비용 and then raises
 * OnReCalculated. SummaryText builds a one-line description from the same inputs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GalaSoft.MvvmLight;
using ObbeLia.Service;
using CommonServiceLocator;
using System.ComponentModel;

namespace ObbeLia.Model
{
    internal class Order운영비 : IOrder, INotifyPropertyChanged
    {
        IDbService dbService;
        readonly IQtyDbService qtyService;
        readonly IRateDbService rateService;
        readonly ILogicService logicService;
        readonly IDefaultDbService defaultService;

        private string _시설구분;
        private double? _시설용량;
        private double _시설이용률;
        private double _자동화운전수준단계;
        private double? _양정;
        private bool _인건비포함;
        private string _송수펌프유무;
        private string _원정수구입비유무;
        private string _하루용량;
        private List<PrintItem> printItems;
        private List<OrderItem> items;
        private string _viewName = "운영비";

        public event PropertyChangedEventHandler PropertyChanged;

        public Order운영비()
        {
            this.dbService = ServiceLocator.Current.GetInstance<IDbService>();
            this.qtyService = ServiceLocator.Current.GetInstance<IQtyDbService>();
            this.rateService = ServiceLocator.Current.GetInstance<IRateDbService>();
            this.logicService = ServiceLocator.Current.GetInstance<ILogicService>();
            this.defaultService = ServiceLocator.Current.GetInstance<IDefaultDbService>();

            this.items = new List<OrderItem>();
            this.printItems = new List<PrintItem>();

            // 자동화운전수준단계 stays 0 until a 시설구분 containing one of the recognised keywords is set.
            this.시설이용률 = 80;
            this.송수펌프유무 = "없음";
            this.원정수구입비유무 = "없음";
            this.인건비포함 = true;
        }
        public event EventHandler OnReCalculated;
        public event EventHandler OnDeleted;
        public List<PrintItem> PrintItems => printItems;
        public List<OrderItem> Items => items;

        public string ViewName
        {
            get => _viewName;
            set
            {
                if (string.Equals(_viewName, value)) { return; }
                _viewName = value;
                OnPropertyChanged(nameof(ViewName));
            }
        }

        public string 시설구분
        {
            get => _시설구분;
            set {
                if (string.Equals(_시설구분, value)) { return; }
                _시설구분 = value;
                OnPropertyChanged(nameof(시설구분));
                // A cleared 시설구분 keeps the current 자동화운전수준단계.
                if (value == null) { return; }

                // 시설구분에 따른 자동화운전수준단계
                if (value.Contains("급속") || value.Contains("고도"))
                {
                    // The checks run in order, so a name containing both 고도 and 막여과 gets 3. A name
                    // matching no keyword keeps the previous level.
                    자동화운전수준단계 = 3;
                }
                else if (value.Contains("완속"))
                {
                    자동화운전수준단계 = 1;
                }
                else if (value.Contains("막여과"))
                {
                    자동화운전수준단계 = 4;
                }
            }
        }
        // 시설용량 (m3/day)
        public double? 시설용량 {
            get => _시설용량;
            set {
                if (Nullable.Equals(_시설용량, value)) { return; }
                _시설용량 = value;
                // 연간정수생산량 has no setter, so its dependents are notified here.
                OnPropertyChanged(nameof(연간정수생산량));
                OnPropertyChanged(nameof(시설용량));
            } 
        }
        // 공급고저차별 시설이용률
        public double 시설이용률
        {
            get => _시설이용률;
            set
            {
                if (_시설이용률 == value) { return; }
                _시설이용률 = value;
                OnPropertyChanged(nameof(연간정수생산량));
                OnPropertyChanged(nameof(시설이용률));
            }
        }

        // 자동화운전수준단계 (1,2,3,4)
        public double 자동화운전수준단계
        {
            get => _자동화운전수준단계;
            set
            {
                if (_자동화운전수준단계 == value) { return; }
                _자동화운전수준단계 = value;
                OnPropertyChanged(nameof(자동화운전수준단계));
            }
        }

        // 연간정수생산량 (㎥/년)
        public double? 연간정수생산량 { 
            get {
                // For example, 10000 ㎥/day at 80% gives 8000 ㎥/day, times 365 = 2,920,000 ㎥/year.
                // A null 시설용량 makes the whole result null through lifted arithmetic.
                var 단위량 = 시설용량 * 시설이용률;
                var m3 = 단위량 / 100.0;
                var 연간 = m3 * 365.0;
                return 연간;
            }
        }

        public string 송수펌프유무
        {
            get => _송수펌프유무;
            set
            {
                if (string.Equals(_송수펌프유무, value)) { return; }
                _송수펌프유무 = value;
                OnPropertyChanged(nameof(송수펌프유무));
            }
        }

        public string 원정수구입비유무
        {
            get => _원정수구입비유무;
            set
            {
                if (string.Equals(_원정수구입비유무, value)) { return; }
                _원정수구입비유무 = value;
                OnPropertyChanged(nameof(원정수구입비유무));
            }
        }

        // 취수펌프의 양정
        public double? 양정
        {
            get => _양정;
            set
            {
                if (Nullable.Equals(_양정, value)) { return; }
                _양정 = value;
                OnPropertyChanged(nameof(양정));
            }
        }

        public bool 인건비포함
        {
            get => _인건비포함;
            set
            {
                if (_인건비포함 == value) { return; }
                _인건비포함 = value;
                OnPropertyChanged(nameof(인건비포함));
            }
        }
        public string 하루용량
        {
            get => _하루용량;
            set
            {
                if (string.Equals(_하루용량, value)) { return; }
                _하루용량 = value;
                OnPropertyChanged(nameof(하루용량));
            }
        }



        public void Calc()
        {
            // Both lists are cleared first so repeated runs do not accumulate rows. The early
            // exits still raise OnReCalculated, so listeners see the emptied lists.
            items.Clear();
            printItems.Clear();

            if (string.IsNullOrEmpty(시설구분)) { OnReCalculated?.Invoke(this, EventArgs.Empty); return; }
            if (!this.시설용량.HasValue) { OnReCalculated?.Invoke(this, EventArgs.Empty); return; }

            // 연간정수생산량 cannot be null here, since 시설용량 has a value. A missing 양정 is passed as 0.
            var tempList = logicService.운영비.비용(
                시설구분,
                시설용량.Value,
                시설이용률,
                자동화운전수준단계,
                연간정수생산량 ?? 0,
                양정 ?? 0,
                송수펌프유무,
                원정수구입비유무);

            int order = 1;

            // Row 0 is the total. Its amount from the calculation is replaced by the sum computed
            // at the end.
            printItems.Add(new PrintItem(PrintColors.Total, null, tempList[0].Name, "", null, "", null, tempList[0].Amount, null));

            // For 취수, 가압 and 배수 facilities, labor rows appear only when 인건비포함 is set, and number 1
            // is used only then. Index 3 is printed only in the other branch, because the loop
            // below starts at index 4. That branch needs at least four results.
            if (시설구분.StartsWith("취수") || 시설구분.StartsWith("가압") || 시설구분.StartsWith("배수"))
            {
                if (인건비포함)
                {
                    printItems.Add(new PrintItem(PrintColors.Green, String.Format("{0}.", order), tempList[1].Name, "", null, "", null, tempList[1].Amount, null));
                    // The post-increment labels this row 1.1 and moves the numbering on to 2.
                    printItems.Add(new PrintItem(PrintColors.Orange, String.Format("{0}.1", order++), tempList[2].Name, "", tempList[2].Qty, tempList[2].Unit, null, null, "기본인력"));
                }
            }
            else
            {
                printItems.Add(new PrintItem(PrintColors.Green, String.Format("{0}.", order), tempList[1].Name, "", null, "", null, tempList[1].Amount, null));
                printItems.Add(new PrintItem(PrintColors.Orange, String.Format("{0}.1", order), tempList[2].Name, "", tempList[2].Qty, tempList[2].Unit, null, null, "기본인력"));
                printItems.Add(new PrintItem(PrintColors.Orange, String.Format("{0}.2", order++), tempList[3].Name, "", tempList[3].Qty, tempList[3].Unit, tempList[3].Price, tempList[3].Amount, "보정인력"));
            }

            // Results from index 4 onward become numbered top-level rows, continuing from the
            // current order.
            foreach(var item in tempList.Skip(4))
            {
                printItems.Add(new PrintItem(PrintColors.Green, String.Format("{0}.", order++), item.Name, "", null, "", null, item.Amount, null));
            }

            // Only rows numbered 1. through 8. count, so sub-rows such as 1.1 and any rows from 9.
            // onward are left out. Each amount is rounded to a whole number before summing, and a
            // null amount counts as 0.
            printItems[0].Amount = Convert.ToInt64(printItems.Where(n => n.Num == "1." || n.Num == "2." || n.Num == "3." || n.Num == "4." || n.Num == "5." || n.Num == "6." || n.Num == "7." || n.Num == "8.").Sum(n => Convert.ToInt64(n.Amount)));

            OnReCalculated?.Invoke(this, EventArgs.Empty);
        }

        public void Delete()
        {
            // No state changes here; the only effect is raising OnDeleted.
            OnDeleted?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Returns an empty string until both 시설구분 and 시설용량 are set.
        /// </summary>
        public string SummaryText(int number = 0)
        {
            var prefix = String.Empty;

            if (String.IsNullOrEmpty(시설구분)) { return prefix; }

            if (!this.시설용량.HasValue) { return prefix; }

            // A positive number is appended directly to the name. For example, 취수장 with 2 reads
            // 취수장2, while 0 or a negative number adds nothing.
            var num = number > 0 ? number.ToString() : String.Empty;

            string tempText;
            if (시설구분.StartsWith("취수") || 시설구분.StartsWith("가압") || 시설구분.StartsWith("배수"))
            {
                // Pumping-type facilities report whether labor is included. The other branch
                // reports the automation level instead.
                tempText = String.Format("※ {0}{1}: Q={2:N0}㎥/일, 운영인력인건비({3}), {4:N0}%, 송수펌프({5}), 원·정수구입비({6})",
                    시설구분,
                    num,
                    시설용량.Value,
                    인건비포함 ? "포함" : "미포함",
                    시설이용률,
                    송수펌프유무,
                    원정수구입비유무);
            }
            else
            {
                tempText = String.Format("※ {0}{1}: Q={2:N0}㎥/일, {3:N0}%, 자동화운전수준단계({4:N0}단계), 송수펌프({5}), 원·정수구입비({6})",
                    시설구분,
                    num,
                    시설용량.Value,
                    시설이용률,
                    자동화운전수준단계,
                    송수펌프유무,
                    원정수구입비유무);
            }

            return tempText;
        }

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
