/*
 * Covers the tags editor and the audio preview on the main window. AddOne adds a single file and
 * returns the ConversionItem kept in the first row's Tag, whose Info holds the media data the
 * tests read and change. Tags are read when a file is added, edited in TagsForm, and written into
 * the output file with TagLib once the item is reported processed. The preview test toggles the
 * Play menu item and watches the AudioFilePlayer and the item's image, and one test rewrites the
 * properties file beside the executable to turn tag editing off.
 */
using System;
using System.IO;
using System.Windows.Forms;
using DVDVideoSoft.AppFx;
using DVDVideoSoft.Controls;
using DVDVideoSoft.DialogForms;
using DVDVideoSoft.Utils;
using DVDVideoSoft.VideoUtils;
using Xunit;

namespace FreeVideoToApp.Tests
{
    public class TagsAndAudioTests
    {
        static ConversionItem AddOne(Main main, string file)
        {
            App.Add(main, file);
            // Always returns row 0, so it only gives the new file's item while the list was empty
            // before the call.
            return (ConversionItem)App.Get<SkinListView>(main, "FileListView").Items[0].Tag;
        }

        [Fact]
        public void TagsAreReadOnAddEditedInTheDialogAndWrittenAfterAnItemIsProcessed()
        {
            App.Ui(() =>
            {
                Main main = App.Start();
                Button tags = App.Get<Button>(main, "TagsButton");
                Assert.True(tags.Visible);
                ConversionItem item = AddOne(main, App.Video("a.mp4"));
                // The clip from App.Video already carries the title Clip, read when the file is
                // added.
                Assert.Equal("Clip", item.Info.Title);
                Assert.True(tags.Enabled);
                App.OnDialog(f => f is TagsForm, f =>
                {
                    Assert.Equal("Clip", f.Controls.Find("titleTextBox", true)[0].Text);
                    f.Controls.Find("artistTextBox", true)[0].Text = "Me";
                    f.Controls.Find("yearTextBox", true)[0].Text = "2024";
                    ((Button)f.Controls.Find("okButton", true)[0]).PerformClick();
                });
                tags.PerformClick();
                // The item is read from the row again after OK.
                item = (ConversionItem)App.Get<SkinListView>(main, "FileListView").Items[0].Tag;
                Assert.Equal("Me", item.Info.Artist);
                Assert.Equal(2024u, item.Info.Year);

                // A copy of b.mp4 in App.Out becomes the item's output file.
                string output = Path.Combine(App.Out, "tagged.mp4");
                File.Copy(App.Video("b.mp4"), output, true);
                item.OutFileName = output;
                App.Set(main, "ConversionItemsList", new[] { item });
                // The item is placed in ConversionItemsList and OnItemProcessed is raised for
                // index 0, which writes the edited tags into OutFileName.
                App.Call(main, "OnItemProcessed", item, new ItemProcessedEventArgs { Index = 0 });
                using (TagLib.File written = TagLib.File.Create(output))
                {
                    Assert.Equal("Clip", written.Tag.Title);
                    // The artist typed in the dialog is written as the file's single performer.
                    Assert.Equal(new[] { "Me" }, written.Tag.Performers);
                    Assert.Equal(2024u, written.Tag.Year);
                }
                main.Close();
            });
        }

        [Fact]
        public void TheTagsButtonIsHiddenWhenTagsEditingIsOff()
        {
            string properties = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FreeVideoToApp.properties");
            string kept = File.ReadAllText(properties);
            try
            {
                // The properties file is rewritten with tag editing off and restored in finally,
                // so later tests see the original text.
                File.WriteAllText(properties, kept.Replace("TagsEditingEnabled=true", "TagsEditingEnabled=false"));
                App.Ui(() =>
                {
                    Main main = App.Start();
                    Assert.False(App.Get<Button>(main, "TagsButton").Visible);
                    main.Close();
                });
            }
            finally
            {
                File.WriteAllText(properties, kept);
            }
        }

        [Fact]
        public void PlayTogglesThePreviewWhichStopsAtTheEndOrWhenItsRowIsRemoved()
        {
            App.Ui(() =>
            {
                Main main = App.Start();
                AddOne(main, App.Video("a.mp4"));
                ToolStripMenuItem play = App.Get<ToolStripMenuItem>(main, "PlayToolStripMenuItem");
                AudioFilePlayer player = App.Get<AudioFilePlayer>(main, "audioPlayer");
                Type images = typeof(Main).Assembly.GetType("FreeVideoToApp.Resources+Images+x16");
                // The play image is read from a non-public static field of the nested resource
                // class, so play and stop states can be told apart by reference.
                object playImage = images.GetField("play", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).GetValue(null);
                play.PerformClick();
                Assert.True(player.IsPlaying);
                Assert.Equal(App.Video("a.mp4"), player.FileName);
                // While playing, the menu item shows a different image; a second click closes the
                // player and restores the play image.
                Assert.NotSame(playImage, play.Image);
                play.PerformClick();
                Assert.False(player.IsOpen);
                Assert.Same(playImage, play.Image);

                play.PerformClick();
                // A third click plays again and the clip is left to end on its own within 5000;
                // reaching the end closes the player and resets the image.
                App.Pump(() => !player.IsOpen, 5000);
                Assert.False(player.IsOpen);
                Assert.Same(playImage, play.Image);

                play.PerformClick();
                Assert.True(player.IsPlaying);
                // Removing the row being played closes the player.
                App.Get<Button>(main, "RemoveButton").PerformClick();
                Assert.False(player.IsOpen);
                main.Close();
            });
        }

        [Fact]
        public void TheFirstAudioTrackItemMarksTrackZeroAndChecksItself()
        {
            App.Ui(() =>
            {
                Main main = App.Start();
                ConversionItem item = AddOne(main, App.Video("a.mp4"));
                // Track id set to 3 and the item unchecked first, so the click visibly resets
                // both.
                item.Info.SelectedAudioTrackIds[0] = 3;
                ToolStripMenuItem first = App.Get<ToolStripMenuItem>(main, "FirstAudioTrackToolStripMenuItem");
                first.Checked = false;
                first.PerformClick();
                Assert.Equal(0, item.Info.SelectedAudioTrackIds[0]);
                Assert.True(first.Checked);
                main.Close();
            });
        }
    }
}
