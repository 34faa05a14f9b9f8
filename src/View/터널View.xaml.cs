using System.Windows;
using System.Windows.Controls;

namespace ObbeLia.View
{
    /// <summary>
    /// 터널View.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class 터널View : UserControl
    {
        public 터널View()
        {
            // InitializeComponent builds the XAML layout; named controls are null before it.
            InitializeComponent();
        }
    }
}
