/*
 * A modal window with a check box for each default tag of a model stream, checked as the stream's
 * current choice; OK closes it with a true dialog result and the caller reads the check boxes.
 */
using System.Collections.Generic;
using System.Windows;
using ExportUI.Base;

namespace ExportUI
{
    public partial class WindowTagConfig : Window
    {
        public WindowTagConfig(Dictionary<EnumDefaultTag, bool> defaultTags)
        {
            InitializeComponent();
            checkBoxMaterial.IsChecked = isOn(defaultTags, EnumDefaultTag.Material);
            checkBoxPhysicalType.IsChecked = isOn(defaultTags, EnumDefaultTag.Physical);
            checkBoxRevitFamily.IsChecked = isOn(defaultTags, EnumDefaultTag.RevitFamily);
            checkBoxRevitFunction.IsChecked = isOn(defaultTags, EnumDefaultTag.RevitFunction);
        }

        // a tag the stream has no choice for is on, as ModelStreamLinkTreeViewItem starts them
        private static bool isOn(Dictionary<EnumDefaultTag, bool> defaultTags, EnumDefaultTag tag)
        {
            bool on;
            return defaultTags == null || !defaultTags.TryGetValue(tag, out on) || on;
        }

        private void buttonOK_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
            this.Close();
        }
    }
}
