/*
 * Contract for a generic tree-view node carrying a typed Payload, with children, a dummy child
 * slot, and expand, select and root flags.
 */
using ExportUI.Extensions;

namespace ExportUI.ViewModels
{
    public interface ITreeViewItem<T>
    {
        T Payload { get; set; }
        GenericTreeViewItem<T> Node { get; }
        GenericTreeViewItem<T> DummyChild { get; set; }
        ObservableList<GenericTreeViewItem<T>> Children { get; set; }
        string Name { get; set; }

        bool HasDummyChild { get; }
        bool IsExpanded { get; set; }
        bool IsSelected { get; set; }
        bool IsRoot { get; set; }
    }
}
