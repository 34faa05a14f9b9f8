using System.Windows;
using System.Windows.Controls;

namespace ObbeLia.View
{
    /// <summary>
    /// 교량관매달기View.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class 교량관매달기View : UserControl
    {
        public 교량관매달기View()
        {
            // InitializeComponent builds the XAML layout, so named controls are null before it.
            InitializeComponent();
        }
    }
}
