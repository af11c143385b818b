using System;

namespace CheckSplitter.Core.Services.Impl
{
    /// <summary>
    /// Центральный Service Provider
    /// Используется в местах, где невозможна внедрение зависимости других способом
    /// Те нативное использование не-механизмов WP в библиотеках Silverlight, напр. InteractionRequestTrigger
    /// </summary>
    public class DependencyManager
    {
        private static readonly Lazy<Services.Interfaces.IDialogProvider> dialogProviderFactory = new Lazy<Services.Interfaces.IDialogProvider>(() => new CustomMessageBoxDialogProvider());
        private static Services.Interfaces.IDialogProvider _dialogProvider;
        public static Services.Interfaces.IDialogProvider DialogProvider
        {
            get
            {
                // A provider assigned through the setter takes precedence. The Lazy default is
                // created only when nothing is set, and assigning null falls back to it.
                if (_dialogProvider == null)
                {
                    _dialogProvider = dialogProviderFactory.Value;
                }
                return _dialogProvider;
            }
            set { _dialogProvider = value; }
        }
    }
}
