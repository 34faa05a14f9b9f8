using System.Windows;
using System.Windows.Controls;

namespace ObbeLia.View
{
    /// <summary>
    /// 추진공사View.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class 추진공사View : UserControl
    {
        public 추진공사View()
        {
            // InitializeComponent builds the XAML layout; named controls are null before it.
            InitializeComponent();
        }
    }
}
