/*
 * Base for the view models behind the tree views: TItem is the tree item type and TPayload the
 * kind of object its items wrap. It only raises PropertyChanged for the properties of the
 * derived view models.
 */
using System.ComponentModel;

namespace ExportUI.ViewModels
{
    public abstract class GenericTreeViewModel<TItem, TPayload> : INotifyPropertyChanged
        where TItem : GenericTreeViewItem<TPayload>
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyName)
        {
            var handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
