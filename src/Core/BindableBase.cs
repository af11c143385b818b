/*
 * Implements property-change notification for bindable objects: derived setters call SetProperty,
 * which stores a changed value and raises PropertyChanged through OnPropertyChanged with the
 * caller's property name. The event's handler list lives in one field that the custom add and
 * remove accessors update without locks.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace CheckSplitter.Core
{
    public abstract class BindableBase : INotifyPropertyChanged
    {
        private PropertyChangedEventHandler propertyChangedHandler;

        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                // Compare-and-swap loop: if another thread replaced the handler between this read
                // and the exchange, CompareExchange returns that newer value and the combine is
                // retried on it.
                var original = this.propertyChangedHandler;
                PropertyChangedEventHandler updated;
                do
                {
                    updated = original;
                    var updatedValue = (PropertyChangedEventHandler)System.Delegate.Combine(updated, value);
                    original = System.Threading.Interlocked.CompareExchange(ref this.propertyChangedHandler, updatedValue, updated);
                }
                while (original != updated);
            }

            remove
            {
                var original = this.propertyChangedHandler;
                PropertyChangedEventHandler updated;
                do
                {
                    updated = original;
                    var updatedValue = (PropertyChangedEventHandler)System.Delegate.Remove(updated, value);
                    original = System.Threading.Interlocked.CompareExchange(ref this.propertyChangedHandler, updatedValue, updated);
                }
                while (original != updated);
            }
        }

        protected bool SetProperty<T>(ref T storage, T value, [CallerMemberName] string propertyName = null)
        {
            // Equal values raise no event and return false, so callers can tell whether anything
            // changed.
            if (object.Equals(storage, value))
            {
                return false;
            }

            storage = value;
            this.OnPropertyChanged(propertyName);
            return true;
        }

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // Copied to a local so a concurrent removal cannot null the field between the check
            // and the call.
            var eventHandler = this.propertyChangedHandler;
            if (eventHandler != null)
            {
                eventHandler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
