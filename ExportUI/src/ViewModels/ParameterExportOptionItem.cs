/*
 * A bindable key and text pair whose Value setter always raises PropertyChanged and whose ToString
 * returns Value for display in lists.
 */
using ExportUI.Base;

namespace ExportUI.ViewModels
{
    public class ParameterExportOptionItem : VeoUIBase
    {
        public int Key;
        private string _value;

        public string Value
        {
            get => _value;
            set
            {
                _value = value;
                OnPropertyChanged(nameof(Value));
            }
        }

        public override string ToString()
        {
            return Value;
        }
    }
}
