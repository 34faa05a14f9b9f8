using System.Windows;
using System.Windows.Controls;

namespace ObbeLia.View
{
    /// <summary>
    /// 전기방식View.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class 전기방식View : UserControl
    {
        public 전기방식View()
        {
            // InitializeComponent builds the XAML layout; named controls are null before it.
            InitializeComponent();
        }
    }
}
