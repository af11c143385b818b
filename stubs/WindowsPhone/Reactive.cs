// Stands in for Rx for the phone (Microsoft.Phone.Reactive): the Observable members that the behaviours
// call, handed on to the System.Reactive package. The dispatcher runs work at once, so observing or
// subscribing on it uses the immediate scheduler.
using System;
using System.Reactive.Concurrency;
using System.Windows.Threading;
using Rx = System.Reactive.Linq.Observable;

namespace Microsoft.Phone.Reactive
{
    public static class Observable
    {
        public static IObservable<TEventArgs> FromEvent<TDelegate, TEventArgs>(Func<EventHandler<TEventArgs>, TDelegate> conversion,
            Action<TDelegate> addHandler, Action<TDelegate> removeHandler)
            where TEventArgs : EventArgs
        {
            // Only the event arguments are passed on, with the sender dropped, whereas the phone's
            // Rx wraps each event with both its sender and its arguments.
            return Rx.FromEvent<TDelegate, TEventArgs>(onNext => conversion((sender, e) => onNext(e)), addHandler, removeHandler);
        }

        public static IObservable<T> Sample<T>(this IObservable<T> source, TimeSpan interval)
        {
            return Rx.Sample(source, interval);
        }

        public static IObservable<T> ObserveOnDispatcher<T>(this IObservable<T> source)
        {
            return Rx.ObserveOn(source, Scheduler.Immediate);
        }

        public static IObservable<T> ObserveOn<T>(this IObservable<T> source, Dispatcher dispatcher)
        {
            return Rx.ObserveOn(source, Scheduler.Immediate);
        }

        public static IObservable<T> SubscribeOn<T>(this IObservable<T> source, Dispatcher dispatcher)
        {
            return Rx.SubscribeOn(source, Scheduler.Immediate);
        }

        public static IObservable<TResult> Select<T, TResult>(this IObservable<T> source, Func<T, TResult> selector)
        {
            return Rx.Select(source, selector);
        }

        public static IObservable<T> Where<T>(this IObservable<T> source, Func<T, bool> predicate)
        {
            return Rx.Where(source, predicate);
        }

        public static IObservable<T> Do<T>(this IObservable<T> source, Action<T> onNext)
        {
            return Rx.Do(source, onNext);
        }
    }
}
