using System.Windows;
using System.Windows.Controls;

namespace ObbeLia.View
{
    /// <summary>
    /// 직관보호공View.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class 직관보호공View : UserControl
    {
        public 직관보호공View()
        {
            // InitializeComponent builds the XAML layout; named controls are null before it.
            InitializeComponent();
        }
    }
}
