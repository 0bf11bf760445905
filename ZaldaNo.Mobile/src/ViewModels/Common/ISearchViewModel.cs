/*
 * Search contract: editable SearchText, a read-only ShowResults flag, an untyped result list and a
 * settable selected result.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace ZaldaNo.Mobile.ViewModels.Common
{
    public interface ISearchViewModel : INotifyPropertyChanged
    {
        string SearchText { get; set; }

        bool ShowResults { get; }

        IList<object> SearchResults { get; }

        object SelectedSearchResult { get; set; }
    }
}
