/*
 * Checks how the main window fills and keeps its category and preset lists from a presets XML file
 * in the user's application data folder. StartWithTwoCategories writes a small file with one
 * preset in Video Frames and three in Stills before the window starts, unless keep is true, in
 * which case the file and settings from the last run are reused; extra registry values can be
 * seeded through settings. Presets flattens the preset combo into Line1/Line2 strings, which
 * correspond to each preset's Name and Description. Edit registers a handler for the preset editor
 * dialog and then presses the edit button.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DVDVideoSoft.Controls;
using DVDVideoSoft.Utils;
using Xunit;

namespace FreeVideoToApp.Tests
{
    public class PresetTests
    {
        /// <summary>
        /// The per-user folder under ApplicationData where the program keeps its own copy of the
        /// presets file.
        /// </summary>
        static readonly string UserFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "FreeVideoToApp");
        static readonly string UserFile = Path.Combine(UserFolder, "Presets.xml");

        /// <summary>Starts with a user presets file of two categories, the second the default.</summary>
        static Main StartWithTwoCategories(Action<Microsoft.Win32.RegistryKey> settings = null, bool keep = false)
        {
            // The callback runs before the window loads, so a file written here is the one read on
            // this start.
            return App.Start(key =>
            {
                Directory.CreateDirectory(UserFolder);
                if (!keep)
                    File.WriteAllText(UserFile, "<Presets DefaultCategory=\"Stills\">"
                        + "<Preset Name=\"V1\" Description=\"first\" Category=\"Video Frames\" Extension=\".jpg\"/>"
                        + "<Preset Name=\"S1\" Description=\"one\" Category=\"Stills\" Extension=\".png\"/>"
                        + "<Preset Name=\"S2\" Description=\"two\" Category=\"Stills\" Extension=\".png\"/>"
                        + "<Preset Name=\"S3\" Description=\"three\" Category=\"Stills\" Extension=\".bmp\"/></Presets>");
                if (settings != null)
                    settings(key);
            }, keep);
        }

        static string[] Presets(Main main)
        {
            return App.Get<DoubleCombo>(main, "ConversionPresetCombo").Items.Cast<CustomListItem<CustomListItemRow>>().Select(i => i.Row.Line1 + "/" + i.Row.Line2).ToArray();
        }

        [Fact]
        public void TheChosenCategoryAndPresetAreKeptAndAnIndexOutOfRangeFallsBack()
        {
            App.Ui(() =>
            {
                Main main = StartWithTwoCategories();
                ComboBox categories = App.Get<ComboBox>(main, "ConversionCategoryBox");
                DoubleCombo presets = App.Get<DoubleCombo>(main, "ConversionPresetCombo");
                // The file's Video Frames category is listed with the text Video frames.
                Assert.Equal(new object[] { "Video frames", "Stills" }, categories.Items.Cast<object>());
                // DefaultCategory makes Stills the initial selection.
                Assert.Equal("Stills", categories.SelectedItem);
                Assert.Equal(new[] { "S1/one", "S2/two", "S3/three" }, Presets(main));
                categories.SelectedIndex = 0;
                Assert.Equal(new[] { "V1/first" }, Presets(main));
                // Stills and its third preset are chosen before closing, so these are the indexes
                // the next start should restore.
                categories.SelectedIndex = 1;
                presets.SelectedIndex = 2;
                main.Close();

                main = StartWithTwoCategories(null, true);
                Assert.Equal(1, App.Get<ComboBox>(main, "ConversionCategoryBox").SelectedIndex);
                Assert.Equal(2, App.Get<DoubleCombo>(main, "ConversionPresetCombo").SelectedIndex);
                main.Close();

                // LastCategoryIndex 7 and LastPresetIndex 9 exceed two categories and three
                // presets; the window falls back to the default category Stills and its first
                // preset.
                main = StartWithTwoCategories(key => { key.SetValue("LastCategoryIndex", 7); key.SetValue("LastPresetIndex", 9); });
                Assert.Equal("Stills", App.Get<ComboBox>(main, "ConversionCategoryBox").SelectedItem);
                Assert.Equal(0, App.Get<DoubleCombo>(main, "ConversionPresetCombo").SelectedIndex);
                main.Close();
            });
        }

        [Fact]
        public void TheShippedFileIsCopiedAndABrokenUserFileIsSetAsideWithAnIndex()
        {
            App.Ui(() =>
            {
                // A first start with no user file copies the shipped Presets.xml from beside the
                // executable into the user folder.
                App.Start().Close();
                string shipped = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Presets.xml");
                Assert.Equal(File.ReadAllText(shipped), File.ReadAllText(UserFile));

                // Set-aside copies are named from this prefix plus _N.xml; _1 already exists, so
                // the broken file must go to _2 and leave _1 untouched.
                string aside = UserFolder + "2004Presets2010";
                File.WriteAllText(aside + "_1.xml", "earlier copy");
                File.WriteAllText(UserFile, "broken");
                // Restarting with the broken user file moves it aside and puts the shipped file in
                // its place, whose four presets then load.
                Main main = App.Start(null, true);
                Assert.Equal(4, App.Get<DoubleCombo>(main, "ConversionPresetCombo").Items.Count);
                Assert.Equal(File.ReadAllText(shipped), File.ReadAllText(UserFile));
                Assert.Equal("earlier copy", File.ReadAllText(aside + "_1.xml"));
                Assert.Equal("broken", File.ReadAllText(aside + "_2.xml"));
                main.Close();
                // Removed so a later run starts with neither copy present.
                File.Delete(aside + "_1.xml");
                File.Delete(aside + "_2.xml");
            });
        }

        /// <summary>
        /// Registers the answer for the next PresetEditorForm before pressing EditPresetButton.
        /// </summary>
        static void Edit(Main main, Action<Form> answer)
        {
            App.OnDialog(f => f is DVDVideoSoft.PresetEditor.PresetEditorForm, answer);
            App.Get<Button>(main, "EditPresetButton").PerformClick();
        }

        [Fact]
        public void EditingSavesRefillsTheListsAndSelectsTheEditedPresetWhileCancelChangesNothing()
        {
            App.Ui(() =>
            {
                Main main = StartWithTwoCategories();
                ComboBox categories = App.Get<ComboBox>(main, "ConversionCategoryBox");
                DoubleCombo presets = App.Get<DoubleCombo>(main, "ConversionPresetCombo");
                categories.SelectedIndex = 1;
                // S2 in Stills is the preset opened for editing.
                presets.SelectedIndex = 1;
                Edit(main, f =>
                {
                    // With newPresetCheckBox ticked, OK saves S4 as a new preset rather than
                    // changing S2, so the list grows to four.
                    f.Controls.Find("nameTextBox", true)[0].Text = "S4";
                    f.Controls.Find("descriptionTextBox", true)[0].Text = "four";
                    ((CheckBox)f.Controls.Find("newPresetCheckBox", true)[0]).Checked = true;
                    ((Button)f.Controls.Find("okButton", true)[0]).PerformClick();
                });
                Assert.Equal(new[] { "S1/one", "S2/two", "S3/three", "S4/four" }, Presets(main));
                Assert.Equal(1, categories.SelectedIndex);
                // The selection moves to the new preset at index 3, and the user file on disk
                // already contains it.
                Assert.Equal(3, presets.SelectedIndex);
                Assert.Contains("Name=\"S4\"", File.ReadAllText(UserFile));

                Edit(main, f =>
                {
                    // Cancel after editing the name leaves the lists, the selection and the file
                    // unchanged.
                    f.Controls.Find("nameTextBox", true)[0].Text = "changed";
                    ((Button)f.Controls.Find("cancelButton", true)[0]).PerformClick();
                });
                Assert.Equal(new[] { "S1/one", "S2/two", "S3/three", "S4/four" }, Presets(main));
                Assert.Equal(3, presets.SelectedIndex);
                Assert.DoesNotContain("changed", File.ReadAllText(UserFile));
                main.Close();
            });
        }
    }
}
