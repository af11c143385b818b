using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;

namespace CheckSplitter.Core
{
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
