using System.Windows;
using System.Windows.Controls;

namespace ObbeLia.View
{
    /// <summary>
    /// 관세척View.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class 관세척View : UserControl
    {
        public 관세척View()
        {
            // InitializeComponent builds the XAML layout; named controls are null before it.
            InitializeComponent();
        }
    }
}
