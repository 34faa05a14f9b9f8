using System.Windows;
using System.Windows.Controls;

namespace ObbeLia.View
{
    /// <summary>
    /// 가압장View.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class 가압장View : UserControl
    {
        public 가압장View()
        {
            // InitializeComponent builds the XAML layout; named controls are null before it.
            InitializeComponent();
        }
    }
}
