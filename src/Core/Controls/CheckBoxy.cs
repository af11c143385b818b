using System.Windows.Controls;

namespace CheckSplitter.Core.Controls
{
    /// <summary>
    /// Checkbox hack to prevent from checkbox checked/unchecked visual state flickers.
    /// It's because Silverlight framework doesn't always support binding precise states of control.
    /// </summary>
    public class CheckBoxy : CheckBox
    {
        /// <summary>
        /// Returns an empty string so that no type name appears as text.
        /// </summary>
        public override string ToString()
        {
            return string.Empty;
        }

        /// <summary>
        /// Left empty so that taps never toggle the box. Its checked state changes only through
        /// binding.
        /// </summary>
        protected override void OnToggle()
        {
        }
    }
}
