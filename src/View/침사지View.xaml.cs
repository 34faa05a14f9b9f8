using System.Windows;
using System.Windows.Controls;

namespace ObbeLia.View
{
    /// <summary>
    /// 침사지View.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class 침사지View : UserControl
    {
        #region Init, Load, Unload
        /// <summary>
        /// Builds the view from its XAML; the control adds no state of its own.
        /// </summary>
        public 침사지View()
        {
            InitializeComponent();
        }
        #endregion Init, Load, Unload
    }
}
