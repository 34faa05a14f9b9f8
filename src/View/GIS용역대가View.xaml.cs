using System.Windows;
using System.Windows.Controls;

namespace ObbeLia.View
{
    /// <summary>
    /// GIS용역대가View.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class GIS용역대가View : UserControl
    {
        /// <summary>
        /// Loads only the XAML; any behaviour comes from bindings set in markup.
        /// </summary>
        public GIS용역대가View()
        {
            InitializeComponent();
        }
    }
}
