/*
 * Bindable holder for a help page's title and its list of text lines. Each setter goes through
 * SetProperty with the property name, so bound views are notified.
 */
namespace CheckSplitter.ViewModels {
    using System.Collections.ObjectModel;
    using CheckSplitter.Core;

    public class HelpPageViewModel : BindableBase {
        private string pageTitle;
        private ObservableCollection<string> helpStrings;

        public HelpPageViewModel() {
            // The collection is created once here and its setter is private, so callers fill it in
            // place.
            HelpStrings = new ObservableCollection<string>();
        }

        public string PageTitle {
            get {
                return pageTitle;
            }
            set {
                SetProperty(ref pageTitle, value, "PageTitle");
            }
        }

        public ObservableCollection<string> HelpStrings {
            get {
                return helpStrings;
            }
            private set {
                SetProperty(ref helpStrings, value, "HelpStrings");
            }
        }
    }
}
