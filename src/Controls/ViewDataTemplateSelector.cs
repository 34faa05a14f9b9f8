/*
 * Chooses a DataTemplate for an item by matching the ViewName of an IOrder against twelve fixed
 * names. Each name maps to its own settable template property. Items that are not IOrder, and
 * names that match no case, fall back to the base selector.
 */
using System.Windows;
using System.Windows.Controls;
using ObbeLia.Model;

namespace ObbeLia.Controls
{   
    /// <summary>
    /// An empty UserControl subclass that adds no members.
    /// </summary>
    public class RootControl: UserControl
    {

    }

    public class ViewDataTemplateSelector : DataTemplateSelector
    {
        #region DataTemplate

        /// <summary>
        /// Each template property is assigned from outside, typically in XAML. One left unset stays
        /// null, so SelectTemplate returns null for its name.
        /// </summary>
        public DataTemplate 집수매거Template { get; set; }
        public DataTemplate 침사지Template { get; set; }
        public DataTemplate 취수펌프장Template { get; set; }
        public DataTemplate 강변여과Template { get; set; }
        public DataTemplate 표준정수공정Template { get; set; }
        public DataTemplate 완속여과공정Template { get; set; }
        public DataTemplate FA개량Template { get; set; }
        public DataTemplate 배수지Template { get; set; }
        public DataTemplate 가압장Template { get; set; }
        public DataTemplate 관로Template { get; set; }
        public DataTemplate 기타Template { get; set; }
        public DataTemplate 운영비Template { get; set; }

        #endregion

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // Items that do not implement IOrder skip the switch entirely.
            if (item is IOrder)
            {
                // String switch cases compare exactly and case-sensitively; a null ViewName or any
                // other spelling matches no case and falls through.
                switch (((IOrder)item).ViewName)
                {
                    case "집수매거":
                        return 집수매거Template;
                    case "침사지":
                        return 침사지Template;
                    case "취수펌프장":
                        return 취수펌프장Template;
                    case "강변여과":
                        return 강변여과Template;
                    case "표준정수공정":
                        return 표준정수공정Template;
                    case "완속여과공정":
                        return 완속여과공정Template;
                    case "FA개량":
                        return FA개량Template;
                    case "배수지":
                        return 배수지Template;
                    case "가압장":
                        return 가압장Template;
                    case "관로":
                        return 관로Template;
                    case "기타":
                        return 기타Template;
                    case "운영비":
                        return 운영비Template;

                }
            }

            // The base DataTemplateSelector returns null, which leaves WPF to use its default
            // presentation for the item.
            return base.SelectTemplate(item, container);
        }
    }
}
