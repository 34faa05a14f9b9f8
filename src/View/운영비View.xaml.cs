using ObbeLia.ViewModel;
using System.Windows;
using System.Windows.Controls;

namespace ObbeLia.View
{
    /// <summary>
    /// 운영비View.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class 운영비View : UserControl
    {
        /// <summary>
        /// Only loads the XAML layout; this constructor has no other logic.
        /// </summary>
        public 운영비View()
        {
            InitializeComponent();
        }
    }
}
