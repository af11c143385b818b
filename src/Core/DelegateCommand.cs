/*
 * Wraps delegates as an ICommand for bindings. Execute and CanExecute cast the untyped parameter
 * to T and pass it to the stored delegates. CanExecuteChanged fires only when
 * RaiseCanExecuteChanged is called. The non-generic subclass fixes T to object.
 */
namespace CheckSplitter.Core {
    using System;
    using System.Windows.Input;

    public class DelegateCommand<T> : ICommand {
        private readonly Func<T, bool> canExecute;
        private readonly Action<T> executeAction;
        public event EventHandler CanExecuteChanged;

        public DelegateCommand(Action<T> executeAction)
            : this(executeAction, null) {

        }

        /// <summary>
        /// The predicate may be null, which makes the command always executable, but a null action
        /// throws.
        /// </summary>
        public DelegateCommand(Action<T> executeAction, Func<T, bool> canExecute) {
            if (executeAction == null) {
                throw new System.ArgumentNullException("executeAction");
            }
            this.executeAction = executeAction;
            this.canExecute = canExecute;
        }

        public bool CanExecute(object parameter) {
            var result = true;
            var canExecuteHandler = canExecute;
            if (canExecuteHandler != null) {
                // A null parameter with a value-type T throws here, and so does a parameter of an
                // incompatible type.
                result = canExecuteHandler((T)parameter);
            }
            return result;
        }

        public void RaiseCanExecuteChanged() {
            // Copying the event to a local stops a concurrent unsubscribe from nulling it between
            // the check and the call.
            var handler = CanExecuteChanged;
            if (handler != null) {
                handler(this, new EventArgs());
            }
        }

        public void Execute(object parameter) {
            executeAction((T)parameter);
        }
    }

    public class DelegateCommand : DelegateCommand<object> {
        public DelegateCommand(Action<object> executeAction)
            : base(executeAction) {

        }

        public DelegateCommand(Action<object> executeAction, Func<object, bool> canExecute)
            : base(executeAction, canExecute) {

        }
    }
}
