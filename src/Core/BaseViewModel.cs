using System.Collections.Generic;
using CheckSplitter.Core.Services.Impl;
using CheckSplitter.Core.Services.Interfaces;

namespace CheckSplitter.Core
{
    /// <summary>
    /// Base class for controllers.
    /// </summary>
    public abstract class BaseViewModel : BindableBase
    {
        #region Private fields

        private INavigationService navigationService;

        #endregion

        #region Constructors

        /// <summary>
        /// Parent and Root are assigned before Init runs, so overrides of Init can use them; Init
        /// runs before the derived constructor body.
        /// </summary>
        protected BaseViewModel(BaseViewModel root, BaseViewModel parent)
        {
            Parent = parent;
            Root = root;
            Init();
        }

        #endregion

        #region Public methods

        public abstract void Init();

        #endregion

        #region Properties

        public virtual BaseViewModel Parent { get; private set; }

        public virtual BaseViewModel Root { get; private set; }

        /// <summary>
        /// Gets how the application bar buttons are built per 
        /// view. This property should be set on every view controller.
        /// </summary>
        public virtual IList<IAppBarCommandItem> ApplicationBar { get; protected set; }

        /// <summary>
        /// Gets the navigation service associated with the current
        /// handler, creating a new one on first use unless one was assigned.
        /// </summary>
        public virtual INavigationService NavigationService
        {
            // A NavigationService is created on first read unless one was assigned; assigning null
            // makes the next read create a new one.
            get { return this.navigationService ?? (this.navigationService = new NavigationService()); }
            set { this.navigationService = value; }
        }

        public virtual bool CollapseApplicatoinBar { get; protected set; }

        #endregion
    }
}
