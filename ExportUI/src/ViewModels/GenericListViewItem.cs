/*
 * Base item that raises PropertyChanged for a named property so bindings update; when no handler
 * is attached, nothing happens.
 */
namespace ExportUI.ViewModels
{
    using System.ComponentModel;
    using System.Windows;

    public class GenericListViewItem : INotifyPropertyChanged
    {
        // Create the OnPropertyChanged method to raise the event
        public event PropertyChangedEventHandler PropertyChanged;
        protected virtual void OnPropertyChanged(string propertyname)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyname));
            }
        }
    }
}
