using ObbeLia.Helper;

using System.Windows;
using System.Windows.Controls;

namespace ObbeLia.View
{
    /// <summary>
    /// 스마트미터링View.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class 스마트미터링View : UserControl
    {
        /// <summary>
        /// Loads only the XAML; any behaviour comes from bindings set in markup.
        /// </summary>
        public 스마트미터링View()
        {
            InitializeComponent();
        }
    }
}
