/*
 * A modal window whose OK button closes it with a true dialog result, which ShowDialog then
 * returns.
 */
using System.Windows;
using System.Windows.Controls;

namespace ExportUI
{
    public partial class WindowTagName : Window
    {
        public WindowTagName()
        {
            InitializeComponent();
        }
        private void buttonOk_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
            this.Close();
        }
    }
}
