using System.Windows;
using System.Windows.Controls;

namespace ObbeLia.View
{
    /// <summary>
    /// 해저관로View.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class 해저관로View : UserControl
    {
        public 해저관로View()
        {
            // InitializeComponent builds the XAML layout; named controls are null before it.
            InitializeComponent();
        }
    }
}
