/*
 * Checks a first start against the shipped presets file: one category, Video frames, is selected,
 * its four presets are listed with JPEG, one a second chosen, and App.Out is shown as the output
 * folder.
 */
using System.Linq;
using System.Windows.Forms;
using DVDVideoSoft.Controls;
using Xunit;

namespace FreeVideoToApp.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartFillsTheCategoryAndPresetListsFromThePresetsFile()
        {
            App.Ui(() =>
            {
                Main main = App.Start();
                ComboBox categories = App.Get<ComboBox>(main, "ConversionCategoryBox");
                DoubleCombo presets = App.Get<DoubleCombo>(main, "ConversionPresetCombo");
                Assert.Equal(new object[] { "Video frames" }, categories.Items.Cast<object>());
                Assert.Equal(0, categories.SelectedIndex);
                Assert.Equal(4, presets.Items.Count);
                Assert.Equal("JPEG, one a second", presets.SelectedItem.ToString());
                // The folder text carries a trailing backslash.
                Assert.Equal(App.Out + "\\", App.Get<TextBox>(main, "OutputFolderTextBox").Text);
                main.Close();
            });
        }
    }
}
