/*
 * End-to-end tests of the Main window: each test starts the program inside App.Ui, drives its
 * controls by their names (the preset combo, the Convert, browse and open buttons, the progress
 * window's list and cancel button), and checks what appears in App.Out, the registry and the
 * progress lines. The Convert helper is the common path: it adds files, picks a preset by index,
 * clicks Convert and waits until the progress window reports Completed. Output names are matched
 * by the fixed 2120 prefix that comes before each input's name, and every test closes its Main at
 * the end.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DVDVideoSoft.Controls;
using DVDVideoSoft.DialogForms;
using DVDVideoSoft.Utils;
using Microsoft.Win32;
using Xunit;

namespace FreeVideoToApp.Tests
{
    public class ConvertTests
    {
        /// <summary>
        /// Finds the progress window's ListBox named lines anywhere among its child controls and
        /// turns each item into a string, so a whole run can be compared as one array; if no
        /// control has that name, indexing [0] throws.
        /// </summary>
        static string[] Lines(Main main)
        {
            FormProgress progress = App.Get<FormProgress>(main, "progressForm");
            return ((ListBox)progress.Controls.Find("lines", true)[0]).Items.Cast<object>().Select(l => l.ToString()).ToArray();
        }

        /// <summary>Adds the files, chooses the preset, presses Convert and waits for the run's end.</summary>
        static void Convert(Main main, int preset, params string[] files)
        {
            App.Add(main, files);
            App.Get<DoubleCombo>(main, "ConversionPresetCombo").SelectedIndex = preset;
            App.Get<Button>(main, "ConvertButton").PerformClick();
            // The wait ends only when DisplayMode is Completed, so callers can read the lines and
            // output files straight away.
            App.Pump(() => App.Get<FormProgress>(main, "progressForm").DisplayMode == ProgressDisplayMode.Completed);
        }

        [Fact]
        public void ConvertWritesEachFilesPicturesAtThePresetsSize()
        {
            App.Ui(() =>
            {
                Main main = App.Start();
                Convert(main, 0, App.Video("a.mp4"), App.Video("b.mp4"));
                // The expected lines are one per input, in the order the files were added,
                // followed by the success message.
                Assert.Equal(new[] { App.Video("a.mp4"), App.Video("b.mp4"), "Conversion completed successfully." }, Lines(main));
                foreach (string name in new[] { "a", "b" })
                {
                    // Preset 0 gives exactly two pictures for each input. Only the first file that
                    // GetFiles returns is opened, and it must be 320 by 240.
                    string[] pictures = Directory.GetFiles(App.Out, "2120" + name + "_*.jpg");
                    Assert.Equal(2, pictures.Length);
                    using (Image picture = Image.FromFile(pictures[0]))
                        Assert.Equal(new Size(320, 240), picture.Size);
                }
                main.Close();
            });
        }

        [Fact]
        public void OutputNamesGetAnIndexWhenTheFileExistsOrTheNameRepeatsInTheBatch()
        {
            App.Ui(() =>
            {
                Main main = App.Start();
                Directory.CreateDirectory(Path.Combine(App.Dir, "other"));
                Directory.CreateDirectory(Path.Combine(App.Dir, "third"));
                // Three inputs share the name a.mp4 but sit in different folders, so their output
                // names clash within the batch.
                string first = App.Video("a.mp4"), second = Path.Combine(App.Dir, "other", "a.mp4"), third = Path.Combine(App.Dir, "third", "a.mp4");
                File.Copy(first, second, true);
                File.Copy(first, third, true);
                App.Add(main, first, second, third);
                // This empty file ends in .jpg while preset 2 names end in .png, yet the test
                // expects even the first item to get _1.
                File.WriteAllText(Path.Combine(App.Out, "2120a.jpg"), "");
                App.Get<DoubleCombo>(main, "ConversionPresetCombo").SelectedIndex = 2;
                // Convert is never pressed: OutFileName is already set once the files are added
                // and the preset is chosen.
                var items = (System.Collections.Generic.IList<ConversionItem>)App.Call(main, "GetMyListView", false);
                // Each repeat of the name adds another _1 to the one before: a_1, then a_1_1, then
                // a_1_1_1. The paths are joined with a backslash.
                Assert.Equal(new[] { App.Out + "\\2120a_1.png", App.Out + "\\2120a_1_1.png", App.Out + "\\2120a_1_1_1.png" }, items.Select(i => i.OutFileName));
                main.Close();
            });
        }

        [Fact]
        public void AFileThatFailsIsNamedWhileTheOthersConvert()
        {
            App.Ui(() =>
            {
                Main main = App.Start();
                string broken = Path.Combine(App.Dir, "broken.mp4");
                // The copy is in the list before it is overwritten with text, so it fails only
                // when the conversion reaches it.
                File.Copy(App.Video("a.mp4"), broken, true);
                App.Add(main, broken);
                File.WriteAllText(broken, "damaged");
                Convert(main, 0, App.Video("b.mp4"));
                // The broken file still gets its line in order, and the last line becomes the
                // partial-failure message instead of the success one.
                Assert.Equal(new[] { broken, App.Video("b.mp4"), "Some files were not processed." }, Lines(main));
                Assert.Empty(Directory.GetFiles(App.Out, "2120broken*"));
                Assert.Equal(2, Directory.GetFiles(App.Out, "2120b_*.jpg").Length);
                main.Close();
            });
        }

        [Fact]
        public void CancelStopsFfmpegAndClearsTheProgressWindow()
        {
            App.Ui(() =>
            {
                Main main = App.Start();
                App.Add(main, App.Video("long.mp4", 120));
                App.Get<DoubleCombo>(main, "ConversionPresetCombo").SelectedIndex = 3;
                App.Get<Button>(main, "ConvertButton").PerformClick();
                // Waiting for the first .bmp proves the conversion is under way before cancel is
                // pressed.
                App.Pump(() => Directory.GetFiles(App.Out, "*.bmp").Length > 0);
                FormProgress progress = App.Get<FormProgress>(main, "progressForm");
                ((Button)progress.Controls.Find("cancelButton", true)[0]).PerformClick();
                App.Pump(() => !progress.Visible, 5000);
                int written = Directory.GetFiles(App.Out, "*.bmp").Length;
                // A condition that is never true just lets more time pass, so the count can only
                // stay equal if nothing is still writing files.
                App.Pump(() => false, 1000);
                Assert.False(progress.Visible);
                Assert.Empty(Lines(main));
                // written must lie between 1 and 1199, and it must not grow after the extra wait.
                Assert.InRange(written, 1, 1199);
                Assert.Equal(written, Directory.GetFiles(App.Out, "*.bmp").Length);
                main.Close();
            });
        }

        [Fact]
        public void OutputFolderIsBrowsedCheckedStoredAndOpened()
        {
            App.Ui(() =>
            {
                Main main = App.Start();
                TextBox box = App.Get<TextBox>(main, "OutputFolderTextBox");
                string chosen = Path.Combine(App.Dir, "chosen");
                Directory.CreateDirectory(chosen);
                // The dialog's answer is set up before the browse button is clicked.
                App.Choose(App.Get<FolderBrowserDialog>(main, "OutputFolderBrowserDialog"), chosen);
                App.Get<Button>(main, "BrowseOutputFolderButton").PerformClick();
                Assert.Equal(chosen, box.Text);
                // Browsing also stores the folder under OutputFolder in the program's key.
                Assert.Equal(chosen, Registry.CurrentUser.OpenSubKey(App.Key).GetValue("OutputFolder"));
                box.Text = Path.Combine(App.Dir, "missing");
                // A folder that doesn't exist is refused, and the box keeps the last good folder.
                Assert.Equal(chosen, box.Text);
                box.Text = "/proc";
                // /proc exists but can't hold new files. Here the box doesn't keep the previous
                // folder; it falls back to the Personal folder.
                Assert.Equal(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), box.Text);
                App.Get<Button>(main, "OpenOutputFolderButton").PerformClick();
                // Opening joins 2120 directly onto the box's text with no separator, and the test
                // expects that folder to exist afterwards.
                Assert.Equal(box.Text + "2120", FileUtils.LastOpenedDirectory);
                Assert.True(Directory.Exists(FileUtils.LastOpenedDirectory));
                main.Close();
            });
        }

        [Fact]
        public void ShutDownWhenDoneIsRequestedFromTheStandIn()
        {
            App.Ui(() =>
            {
                // The flag is static and so survives earlier tests; it is cleared first so that
                // only this run can set it.
                Functions.ShutdownRequested = false;
                // The callback sets ShutDown to 1 on the key it is given before the window starts.
                Main main = App.Start(key => key.SetValue("ShutDown", 1));
                Convert(main, 0, App.Video("a.mp4"));
                App.Pump(() => Functions.ShutdownRequested);
                Assert.True(Functions.ShutdownRequested);
                // A successful run must also report the Success finish sound.
                Assert.Equal(Functions.FinishSound.Success, Functions.LastFinishSound);
                main.Close();
            });
        }
    }
}
