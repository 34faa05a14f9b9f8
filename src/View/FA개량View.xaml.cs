using ObbeLia.ViewModel;
using System.Windows;
using System.Windows.Controls;

namespace ObbeLia.View
{
    /// <summary>
    /// FA개량View.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class FA개량View : UserControl
    {
        /// <summary>
        /// Only loads the XAML layout; this constructor has no other logic.
        /// </summary>
        public FA개량View()
        {
            InitializeComponent();
        }
    }
}
