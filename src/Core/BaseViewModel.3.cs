using System.Collections.Generic;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using CheckSplitter.Core.Logger;
using CheckSplitter.Core.Services.Impl;
using CheckSplitter.Core.Services.Interfaces;

namespace CheckSplitter.Core
{
    /// <summary>
    /// Root is the top view model and Parent the immediate owner; both are set once in the
    /// constructor and never change afterwards.
    /// </summary>
    public abstract class BaseViewModel<TRootViewModel, TParentViewModel> : BindableBase
    {
        public TRootViewModel Root { get; private set; }
        public TParentViewModel Parent { get; private set; }

        /// <summary>
        /// The items this view model wants on the application bar; derived classes fill it in their
        /// constructors.
        /// </summary>
        public List<IAppBarCommandItem> ApplicationBar { get; protected set; }

        public INavigationService NavigationService { get; set; }
        
        protected BaseViewModel(TRootViewModel root, TParentViewModel parent)
        {
            Root = root;
            Parent = parent;
        }

        /// <summary>
        /// Hook for setup that must run after construction; the base does nothing.
        /// </summary>
        public virtual void Init()
        {
        }
    }

    /// <summary>
    /// Non-generic form, used by the top view model, whose root and parent are of the same base
    /// type.
    /// </summary>
    public abstract class BaseViewModel : BaseViewModel<BaseViewModel, BaseViewModel>
    {
        protected BaseViewModel(BaseViewModel root, BaseViewModel parent) : base(root, parent)
        {
        }
    }
}
