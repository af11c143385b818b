using System;
using System.Windows.Input;

namespace CheckSplitter.Core
{
    /// <summary>
    /// Represent a command item in the application bar. 
    /// </summary>
    public class AppBarCommandItem : BindableBase, IAppBarCommandItem
    {
        private bool isEnabled;

        /// <summary>
        /// Raises change notification so bound application-bar buttons can enable or disable
        /// themselves; Text, IconUri and Command do not notify.
        /// </summary>
        public bool IsEnabled
        {
            get { return this.isEnabled; }
            set { this.SetProperty(ref this.isEnabled, value); }
        }

        /// <summary>
        /// Gets or sets the text of the command item. 
        /// </summary>
        public string Text { get; set; }

        /// <summary>
        /// Gets or sets the icon's URI of the command item. 
        /// </summary>
        public Uri IconUri { get; set; }

        /// <summary>
        /// Gets or sets the command bound to the command item. 
        /// </summary>
        public ICommand Command { get; set; }
    }
}
