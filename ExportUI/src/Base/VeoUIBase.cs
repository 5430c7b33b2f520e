/*
 * Base for the bindable classes here. OnPropertyChanged raises PropertyChanged with the given name
 * when there is a subscriber, and does nothing otherwise.
 */
using System.ComponentModel;

namespace ExportUI.Base
{
    public class VeoUIBase : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(string propertyname)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyname));
            }
        }
    }
}
