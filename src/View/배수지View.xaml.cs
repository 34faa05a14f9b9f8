using ObbeLia.ViewModel;
using System.Windows;
using System.Windows.Controls;

namespace ObbeLia.View
{
    /// <summary>
    /// 배수지View.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class 배수지View : UserControl
    {
        /// <summary>
        /// Only loads the XAML layout; this constructor has no other logic.
        /// </summary>
        public 배수지View()
        {
            InitializeComponent();
        }
    }
}
