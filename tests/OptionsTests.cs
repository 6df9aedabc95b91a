/*
 * Checks the options dialog: the values it shows, what pressing OK stores under the registry key
 * App.Key in the current user hive, and what language, theme and output-folder choices do at once
 * and on the next start. Options registers a handler for the next OptionsForm with App.OnDialog
 * before pressing OptionsButton; the handler runs the test's own checks and then presses bOK.
 * Control finds a named control anywhere inside a form, and Stored reads a value back from the
 * registry. Tests restart with App.Start(null, true) to see what survived the previous run.
 */
using System;
using System.IO;
using System.Windows.Forms;
using DVDVideoSoft.Controls;
using Microsoft.Win32;
using Xunit;

namespace FreeVideoToApp.Tests
{
    public class OptionsTests
    {
        /// <summary>Presses Options and hands the open dialog to use, then presses its OK.</summary>
        static void Options(Main main, Action<OptionsForm> use)
        {
            // Registered before the click, so it is in place when the dialog opens.
            App.OnDialog(f => f is OptionsForm, f =>
            {
                use((OptionsForm)f);
                ((Button)f.Controls.Find("bOK", true)[0]).PerformClick();
            });
            App.Get<Button>(main, "OptionsButton").PerformClick();
        }

        static T Control<T>(Form form, string name) where T : Control
        {
            // Searches child controls recursively and takes the first match; a name that is not
            // found makes the indexing throw.
            return (T)form.Controls.Find(name, true)[0];
        }

        static object Stored(string name)
        {
            // If the key does not exist, OpenSubKey returns null and the GetValue call throws.
            return Registry.CurrentUser.OpenSubKey(App.Key).GetValue(name);
        }

        [Fact]
        public void OptionsShowTheStoredValuesAndOkStoresThem()
        {
            App.Ui(() =>
            {
                // The start callback seeds ShutDown as 1 and CurrentTheme as Flat before the
                // window reads them.
                Main main = App.Start(key => { key.SetValue("ShutDown", 1); key.SetValue("CurrentTheme", "Flat"); });
                OptionsForm shown = null;
                Options(main, f =>
                {
                    shown = f;
                    Assert.True(Control<CheckBox>(f, "cbShutdown").Checked);
                    // The playlist checkbox is expected to be disabled.
                    Assert.False(Control<CheckBox>(f, "cbCreateITunesPlaylist").Enabled);
                    Assert.Equal("Flat", Control<ComboBox>(f, "cmbThemes").Text);
                    Assert.Equal("English", Control<ComboBox>(f, "cbLanguages").Text);
                    // Unticking shutdown inside the dialog; pressing OK then stores 0.
                    Control<CheckBox>(f, "cbShutdown").Checked = false;
                });
                Assert.Equal(0, Stored("ShutDown"));
                // OK also stores the culture code for the language shown, en for English.
                Assert.Equal("en", Stored("CurrentCulture"));
                // The dialog takes its icon from the main window.
                Assert.Same(main.Icon, shown.Icon);
                // A second Options press must show the same form instance, so the dialog is kept
                // and reused.
                Options(main, f => Assert.Same(shown, f));
                main.Close();
            });
        }

        [Fact]
        public void ALanguageAppliesAtOnceToTheOpenFormsAndIsKept()
        {
            App.Ui(() =>
            {
                Main main = App.Start();
                // The title is cleared so the later check proves the language change rewrote it.
                main.Text = "";
                Options(main, f =>
                {
                    // Changing the index applies the language while the dialog is still open: the
                    // main window and the dialog's own buttons already show the new text.
                    Control<ComboBox>(f, "cbLanguages").SelectedIndex = 1;
                    Assert.Equal("Hinzufügen...", App.Get<Button>(main, "AddFilesButton").Text);
                    Assert.Equal("Nach Updates suchen", Control<Button>(f, "bCheckUpdates").Text);
                });
                Assert.Equal("Free Video To App 1.0.0", main.Text);
                main.Close();
                // A restart keeps the language chosen before OK.
                main = App.Start(null, true);
                Assert.Equal("Umwandeln", App.Get<Button>(main, "ConvertButton").Text);
                Assert.Equal("Videobilder", App.Get<ComboBox>(main, "ConversionCategoryBox").Text);
                Options(main, f => Control<ComboBox>(f, "cbLanguages").SelectedIndex = 0);
                Assert.Equal("Convert", App.Get<Button>(main, "ConvertButton").Text);
                // Closed without OK: the language chosen is applied and still kept.
                App.OnDialog(f => f is OptionsForm, f => { Control<ComboBox>(f, "cbLanguages").SelectedIndex = 1; f.DialogResult = DialogResult.Cancel; });
                App.Get<Button>(main, "OptionsButton").PerformClick();
                main.Close();
                // After the cancelled dialog, the restart still shows the second language.
                main = App.Start(null, true);
                Assert.Equal("Umwandeln", App.Get<Button>(main, "ConvertButton").Text);
                main.Close();
            });
        }

        [Fact]
        public void AThemeIsLoadedAtOnceAndKept()
        {
            App.Ui(() =>
            {
                Main main = App.Start();
                SkinListView list = App.Get<SkinListView>(main, "FileListView");
                // The default look uses 3D borders; theme index 0 switches to borderless controls
                // on a white background.
                Assert.Equal(BorderStyle.Fixed3D, list.BorderStyle);
                Options(main, f => Control<ComboBox>(f, "cmbThemes").SelectedIndex = 0);
                Assert.Equal(BorderStyle.None, list.BorderStyle);
                Assert.Equal(BorderStyle.None, App.Get<TextBox>(main, "OutputFolderTextBox").BorderStyle);
                Assert.Equal(System.Drawing.Color.White.ToArgb(), main.BackColor.ToArgb());
                main.Close();
                main = App.Start(null, true);
                // The theme chosen is kept across a restart.
                Assert.Equal(BorderStyle.None, App.Get<SkinListView>(main, "FileListView").BorderStyle);
                main.Close();
            });
        }

        [Fact]
        public void CheckForUpdatesComparesWithTheVersionInTheConfiguredFile()
        {
            App.Ui(() =>
            {
                string info = Path.Combine(App.Dir, "newest.txt");
                // UpdateInfoFile points the update check at a local file holding only the newest
                // version number.
                Main main = App.Start(key => key.SetValue("UpdateInfoFile", info));
                // 99.0 is above the running version shown in the title and 0.9 is below it, so the
                // two rounds expect the two different messages.
                foreach (string newest in new[] { "99.0", "0.9" })
                {
                    File.WriteAllText(info, newest);
                    string message = null;
                    Options(main, f =>
                    {
                        // The message hook is installed inside the dialog handler, just before the
                        // button press, so each round captures its own message.
                        App.OnMessage(text => message = text);
                        Control<Button>(f, "bCheckUpdates").PerformClick();
                    });
                    Assert.Equal(newest == "99.0" ? "A newer version 99.0 is available." : "You have the latest version.", message);
                }
                main.Close();
            });
        }

        [Fact]
        public void TheOutputFolderIsKeptForTheNextStart()
        {
            App.Ui(() =>
            {
                Main main = App.Start();
                string kept = Path.Combine(App.Dir, "kept");
                Directory.CreateDirectory(kept);
                App.Get<TextBox>(main, "OutputFolderTextBox").Text = kept;
                main.Close();
                main = App.Start(null, true);
                // The folder comes back with a trailing backslash added.
                Assert.Equal(kept + "\\", App.Get<TextBox>(main, "OutputFolderTextBox").Text);
                main.Close();
            });
        }
    }
}
