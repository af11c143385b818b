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

    /// <summary>
    /// A generic base class for view models that provides strongly-typed parameters.
    /// </summary>
    /// <typeparam name="TR">Type of the root</typeparam>
    /// <typeparam name="TP">Type of the parent</typeparam>
    public class BaseViewModel<TR, TP> : BaseViewModel where TR : BaseViewModel
                                                       where TP : BaseViewModel
    {
        #region Constructors

        /// <summary>
        /// Typed root and parent are passed straight to the base, which stores them and then calls
        /// Init.
        /// </summary>
        protected BaseViewModel(TR root, TP parent)
                : base(root, parent)
        {
        }

        #endregion

        #region Properties

        /// <summary>
        /// Hides the base Root with a cast to TR; the constraint and constructor guarantee the
        /// stored value is a TR or null.
        /// </summary>
        public new TR Root { get { return (TR)base.Root; } }

        /// <summary>
        /// Empty by default so derived models override only when they need setup after Root and
        /// Parent are set.
        /// </summary>
        public override void Init()
        {
        }

        public new TP Parent { get { return (TP)base.Parent; } }

        #endregion
    }
}
