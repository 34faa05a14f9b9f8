/*
 * WPF user-control code-behind: InitializeComponent loads the markup, and the one event handler
 * keeps a DevExpress combo box's dropdown from staying open.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace ObbeLia.View
{
    /// <summary>
    /// 강변여과View.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class 강변여과View : UserControl
    {
        #region Init, Load, Unload
        public 강변여과View()
        {
            InitializeComponent();
        }
        #endregion Init, Load, Unload

        #region Event
        /// <summary>
        /// Queues CancelPopup on the dispatcher so it runs after the popup has finished opening,
        /// which closes it again right away.
        /// </summary>
        private void ComboBoxEdit_PopupOpening(object sender, DevExpress.Xpf.Editors.OpenPopupEventArgs e)
        {
            this.Dispatcher.BeginInvoke(new Action(() =>
            {
                ((DevExpress.Xpf.Editors.ComboBoxEdit)sender).CancelPopup();
            }));
        }

        #endregion Event
    }
}
