using System.Windows;
using System.Windows.Interactivity;

namespace ObbeLia.Controls
{
    /// <summary>
    /// Calls the named parameterless method of the element's DataContext, e.g. an order's Calc or
    /// Delete, from a XAML trigger.
    /// </summary>
    public class CallMethodAction : TriggerAction<FrameworkElement>
    {
        public string MethodName { get; set; }

        protected override void Invoke(object parameter)
        {
            var target = AssociatedObject.DataContext;
            target?.GetType().GetMethod(MethodName, System.Type.EmptyTypes)?.Invoke(target, null);
        }
    }
}
