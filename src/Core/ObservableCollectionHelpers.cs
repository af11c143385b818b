using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Windows;

namespace CheckSplitter.Core
{
    public static class ObservableCollectionHelpers
    {
        /// <summary>
        /// Подписаться на изменение определенного свойства каждого элемента в коллекции 
        /// </summary>
        public static void OnItemPropertyChanged<T>(this ObservableCollection<T> collection,
                            System.ComponentModel.PropertyChangedEventHandler handler,
                            Action<T> onItemRemove = null)
            where T : System.ComponentModel.INotifyPropertyChanged
        {
            // Only Add and Remove are handled. Items already in the collection before this call,
            // and items changed by Replace or Reset, get no handler change. Each call adds another
            // subscription, so calling it twice attaches the handler twice.
            collection.CollectionChanged += (sender, args) =>
            {
                switch (args.Action)
                {
                    case NotifyCollectionChangedAction.Add:
                        foreach (T item in args.NewItems)
                            item.PropertyChanged += handler;
                        break;
                    case NotifyCollectionChangedAction.Remove:
                        foreach (T removedItem in args.OldItems)
                        {
                            // The removal callback runs before the handler is detached, so
                            // property changes it raises on the item still reach the handler.
                            if (onItemRemove != null)
                                onItemRemove(removedItem);
                            removedItem.PropertyChanged -= handler;
                        }
                        break;
                }
            };
        }

        /// <summary>
        /// Подписаться на событие изменения DependencyProperty
        /// Используется для прекрепленных свойств, когда невозможно переиспользовать фреймворковский механизм подписки
        /// Который может быть в виде PropertyChangedCallback, так и DependentCallback
        /// http://social.msdn.microsoft.com/Forums/silverlight/en-US/278ff575-e045-42e9-be27-7d125668bffd/monitoring-framework-level-property-changes
        /// http://www.codeproject.com/Articles/97249/Silverlight-Tips-11-01-Receiving-Notifications-fo
        /// Проблема с приаттаченными свойствами, которые присоединяются к ListBoxItem 
        /// в виде стиля (то есть сеттер PartCheckBox.IsAdded = "true")
        /// для таких элементов DependentCallback не срабатывает. 
        /// Так было введено доп. обязательное свойство в DataTemplate :{Binding IsAdded}, 
        /// но как только устаналивается DataContext для элемента, это свойство прекрепляется аналогично стилю. 
        /// И движок не срабатывает, пыряется
        /// </summary>
        public static void RegisterForNotifications(this FrameworkElement element, string propertyName, PropertyChangedCallback callback)
        {
            //Define a Binding object and set the source to the
            //element that you want to monitor for changes.
            var binding = new System.Windows.Data.Binding(propertyName) { Source = element };

            //Next, create a new DependencyProperty object and register
            //it as an attached property.
            var dp = DependencyProperty.RegisterAttached("ListenAttached" + propertyName,
                typeof(object), typeof(System.Windows.Controls.UserControl),
                new PropertyMetadata(callback));

            //Finally, bind the newly created DependencyProperty
            //on the element to the monitored property.
            element.SetBinding(dp, binding);
        }

        /// <summary>
        /// Преобразует строка в число с запятой, правильно определяя нацональные символы разделители.
        /// </summary>
        public static decimal? SafeParse(this string line)
        {
            // Null means the text could not be parsed. The line itself must not be null, because
            // Replace is called on it directly.
            decimal result;
            // Commas become dots and parsing uses the invariant culture, so "12,5" and "12.5" both
            // give 12.5. A string with both separators, such as "1,234.5", turns into "1.234.5"
            // and fails, giving null.
            if (!decimal.TryParse(line.Replace(",", "."),
                System.Globalization.NumberStyles.Float,
                System.Globalization.CultureInfo.InvariantCulture,
                out result)
            ) return null;
            return result;
        }
    }
}
