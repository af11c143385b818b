// Stands in for Blend's interactivity assemblies (System.Windows.Interactivity and
// Microsoft.Expression.Interactions) and for the AdDuplex ad control, which shows no ad here.
using System;
using System.Windows;
using System.Windows.Input;

namespace System.Windows.Interactivity
{
    public abstract class Behavior<T> : DependencyObject
        where T : DependencyObject
    {
        /// <summary>
        /// Nothing here attaches the behaviour, so this stays null and OnAttached never runs,
        /// unlike Blend's Behavior&lt;T&gt;, which sets it on attach.
        /// </summary>
        protected T AssociatedObject { get; private set; }

        protected virtual void OnAttached()
        {
        }

        protected virtual void OnDetaching()
        {
        }
    }
}

namespace Microsoft.Expression.Interactivity.Core
{
    public class ActionCommand : ICommand
    {
        private readonly Action<object> action;

        public ActionCommand(Action action)
        {
            this.action = parameter => action();
        }

        public ActionCommand(Action<object> objectAction)
        {
            action = objectAction;
        }

        public event EventHandler CanExecuteChanged { add { } remove { } }

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            action(parameter);
        }
    }
}

namespace AdDuplex
{
    public class AdControl : FrameworkElement
    {
        public string AppId { get; set; }
    }
}
