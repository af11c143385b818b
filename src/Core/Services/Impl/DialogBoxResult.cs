/*
 * Tells which dialog button closed a dialog, or None when neither did.
 */
namespace CheckSplitter.Core.Services.Impl
{
    public enum DialogBoxResult
    {
        LeftButton,
        RightButton,
        None
    }
}
