using System.Windows;
using System.Windows.Controls;

namespace ObbeLia.View
{
    /// <summary>
    /// 하천횡단구간View.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class 하천횡단구간View : UserControl
    {
        public 하천횡단구간View()
        {
            // InitializeComponent builds the XAML layout, so named controls are null before it.
            InitializeComponent();
        }
    }
}
