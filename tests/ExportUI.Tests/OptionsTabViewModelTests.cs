using ExportUI.Base;
using ExportUI.Properties;
using ExportUI.ViewModels;
using Xunit;

namespace ExportUITests
{
    [Collection("Viewer")]
    public class OptionsTabViewModelTests
    {
        [Fact]
        public void SavedSettings_AreReadAgainFromTheUsersSettingsFile()
        {
            var options = new OptionsTabViewModel()
            {
                UserName = "someone",
                Account = "firm",
                VeoConfigFilePath = "/configs/site.veo",
                UseRevitLocation = UseRevitLocationFlags.Revit,
                VisibilityOption = (int)ExportSelectOption.All
            };
            options.SaveCurrentSettings();

            // drops what is held in memory and reads the saved file
            Settings.Default.UserName = "changed";
            Settings.Default.Reload();
            var reread = new OptionsTabViewModel();

            Assert.Equal("someone", reread.UserName);
            Assert.Equal("firm", reread.Account);
            Assert.Equal("/configs/site.veo", reread.VeoConfigFilePath);
            Assert.Equal(UseRevitLocationFlags.Revit, reread.UseRevitLocation);
            Assert.Equal((int)ExportSelectOption.All, reread.VisibilityOption);
        }
    }
}
