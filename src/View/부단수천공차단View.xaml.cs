using System.Windows;
using System.Windows.Controls;

namespace ObbeLia.View
{
    /// <summary>
    /// 부단수천공차단View.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class 부단수천공차단View : UserControl
    {
        public 부단수천공차단View()
        {
            // InitializeComponent builds the XAML layout, so named controls are null before it.
            InitializeComponent();
        }
    }
}
