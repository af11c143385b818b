/*
 * Sets up application bars from the main view model and shows the bar for a view name.
 */
using CheckSplitter.ViewModels;

namespace CheckSplitter.Core.Services.Interfaces
{
    public interface IApplicationBarManager
    {
        void Init(MainViewModel viewModel);
        void Show(string viewName);
    }
}
