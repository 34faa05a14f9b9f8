/*
 * WPF user control code-behind with no logic of its own; its layout and bindings come from the
 * matching XAML markup.
 */
using System.Windows;
using System.Windows.Controls;

using GalaSoft.MvvmLight;
using CommonServiceLocator;
using ObbeLia.Model;
using ObbeLia.ViewModel;

using Newtonsoft.Json.Linq;
using Ionic.Zip;

using DevExpress.Xpf.Grid;
using DevExpress.XtraReports.UI;


#pragma warning disable 649

namespace ObbeLia.View
{
    /// <summary>
    /// 관세척공사View.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class 관세척공사View : UserControl
    {
        public 관세척공사View()
        {
            // Loads the XAML; named elements exist only after this call returns.
            InitializeComponent();
        }
    }
}
