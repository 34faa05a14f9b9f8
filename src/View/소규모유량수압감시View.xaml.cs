using System.Windows;
using System.Windows.Controls;

namespace ObbeLia.View
{
    /// <summary>
    /// 소규모유량수압감시View.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class 소규모유량수압감시View : UserControl
    {
        /// <summary>
        /// Loads only the XAML; any behaviour comes from bindings set in markup.
        /// </summary>
        public 소규모유량수압감시View()
        {
            InitializeComponent();
        }
    }
}
