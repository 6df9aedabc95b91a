/*
 * Drives the main window's file list through its own controls and checks which rows it shows
 * afterwards. Each test runs its body through App.Ui, starts a fresh Main with App.Start, makes
 * input clips with App.Video and closes the window at the end. Rows reads each row's first-column
 * text, which the tests expect to be the file's full path, so order and duplicates show up in a
 * single array comparison. The tests cover adding typed, dropped and command-line paths, removing,
 * reordering, saving and loading a list, and the list's context menu. One test instead launches
 * the built executable as a separate process and counts the frame files it writes to App.Out.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DVDVideoSoft.Controls;
using DVDVideoSoft.Utils;
using Xunit;

namespace FreeVideoToApp.Tests
{
    public class FileListTests
    {
        /// <summary>
        /// Returns the Text of every ListViewItem in display order, read from the control named
        /// FileListView.
        /// </summary>
        static string[] Rows(Main main)
        {
            return App.Get<SkinListView>(main, "FileListView").Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
        }

        [Fact]
        public void AddFilesRefusesDuplicatesAndUnreadableFilesInOneMessage()
        {
            App.Ui(() =>
            {
                Main main = App.Start();
                // bad.txt is given plain text content, so it exists but cannot be read as a video.
                string a = App.Video("a.mp4"), b = App.Video("b.mp4"), bad = Path.Combine(App.Dir, "bad.txt");
                File.WriteAllText(bad, "not a video");
                // A.MP4 is a byte copy of a.mp4 whose name differs only in case; the assertions
                // below expect it to be refused as already in the list, so the duplicate check
                // ignores case.
                File.Copy(a, Path.Combine(App.Dir, "A.MP4"), true);
                App.Add(main, a);
                string message = null;
                // The hook is installed after the first Add, so only the message raised by the
                // mixed batch is captured.
                App.OnMessage(text => message = text);
                // One batch mixes a duplicate, an unreadable file and a good file: b is still
                // added, and both refusals are reported together in one message.
                App.Add(main, Path.Combine(App.Dir, "A.MP4"), bad, b);
                SkinListView list = App.Get<SkinListView>(main, "FileListView");
                Assert.Equal(new[] { a, b }, Rows(main));
                // SubItems[1] holds the duration as hours:minutes:seconds; the clip made by
                // App.Video("a.mp4") is expected to show 00:00:02.
                Assert.Equal("00:00:02", list.Items[0].SubItems[1].Text);
                // The row added last, b, ends up selected.
                Assert.True(list.Items[1].Selected);
                Assert.Contains("A.MP4 (already in the list)", message);
                Assert.Contains("bad.txt", message);
                // b.mp4 was accepted, so it must not be named among the refusals.
                Assert.DoesNotContain("b.mp4", message);
                main.Close();
            });
        }

        [Fact]
        public void CommandLineFilesThatExistAreAddedAndConvertedAtOnce()
        {
            // The second argument is 3, which matches the three frame files the test expects
            // below.
            string clip = App.Video("cmd.mp4", 3);
            App.Ui(() => App.Start().Close());
            // Activation needs a window manager; the child shares this display and settings.
            Process wm = Process.Start(new ProcessStartInfo("jwm") { UseShellExecute = false, RedirectStandardError = true });
            // Named as README's example does, relative to the folder the program starts in.
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FreeVideoToApp.exe") + "\" cmd.mp4 missing.mp4") { UseShellExecute = false, WorkingDirectory = App.Dir };
            // The command line names cmd.mp4, which exists in App.Dir, and missing.mp4, which does
            // not; the existing file is expected to be added and converted with no further input,
            // and the missing one skipped.
            Process program = Process.Start(start);
            try
            {
                // The condition passed to App.Pump becomes true once a file ending in cmd_0003.jpg
                // exists in App.Out, with 30000 as its limit.
                App.Pump(() => Directory.GetFiles(App.Out, "*cmd_0003.jpg").Length > 0, 30000);
                // Exactly three frames: cmd.mp4 was converted once and missing.mp4 produced
                // nothing.
                Assert.Equal(3, Directory.GetFiles(App.Out, "*cmd_*.jpg").Length);
            }
            finally
            {
                // Killed in finally, so neither child process outlives a failing assertion.
                program.Kill();
                wm.Kill();
            }
        }

        [Fact]
        public void DroppedFilesAreAddedWhenTheirExtensionIsInTheDialogsFilter()
        {
            App.Ui(() =>
            {
                Main main = App.Start();
                string a = App.Video("a.mp4"), b = App.Video("b.mp4"), notes = Path.Combine(App.Dir, "notes.txt");
                // notes.txt exists, but the test expects its .txt extension to fall outside the
                // open dialog's filter.
                File.WriteAllText(notes, "");
                SkinListView list = App.Get<SkinListView>(main, "FileListView");
                // Two drops go straight to the list's OnDragDrop handler: first a with notes.txt,
                // then a again with b. The result a, b shows the text file was skipped and a was
                // not added a second time.
                foreach (string[] dropped in new[] { new[] { a, notes }, new[] { a, b } })
                    App.Call(list, "OnDragDrop", new DragEventArgs(new DataObject(DataFormats.FileDrop, dropped), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
                Assert.Equal(new[] { a, b }, Rows(main));
                main.Close();
            });
        }

        [Fact]
        public void RemoveSelectsANeighbourAndRemoveAllEmptiesTheList()
        {
            App.Ui(() =>
            {
                Main main = App.Start();
                string a = App.Video("a.mp4"), b = App.Video("b.mp4"), c = App.Video("c.mp4");
                App.Add(main, a, b, c);
                // The selection is on c, the row added last; removing it leaves a, b and moves the
                // selection to the new last row, b.
                App.Get<Button>(main, "RemoveButton").PerformClick();
                Assert.Equal(new[] { a, b }, Rows(main));
                Assert.True(App.Get<SkinListView>(main, "FileListView").Items[1].Selected);
                // The menu item removes the selected b, leaving a.
                App.Get<ToolStripMenuItem>(main, "RemoveToolStripMenuItem").PerformClick();
                Assert.Equal(new[] { a }, Rows(main));
                // Remove all works both from the menu and from the button; a is added back in
                // between so the button has a row to remove.
                App.Get<ToolStripMenuItem>(main, "RemoveAllToolStripMenuItem").PerformClick();
                Assert.Empty(Rows(main));
                App.Add(main, a);
                App.Get<Button>(main, "RemoveAllButton").PerformClick();
                Assert.Empty(Rows(main));
                main.Close();
            });
        }

        [Fact]
        public void MovingFollowsTheButtonRulesAndCarriesTheItem()
        {
            App.Ui(() =>
            {
                Main main = App.Start();
                string a = App.Video("a.mp4"), b = App.Video("b.mp4"), c = App.Video("c.mp4");
                SkinListView list = App.Get<SkinListView>(main, "FileListView");
                Button up = App.Get<Button>(main, "MoveUpButton"), down = App.Get<Button>(main, "MoveDownButton"), remove = App.Get<Button>(main, "RemoveButton");
                App.Add(main, a);
                // With a single row, neither move is possible.
                Assert.False(up.Enabled || down.Enabled);
                App.Add(main, b, c);
                list.SelectedItems.Clear();
                // With nothing selected, Remove, Up and Down are all disabled.
                Assert.False(remove.Enabled || up.Enabled || down.Enabled);
                list.Items[0].Selected = true;
                // The first row can move down but not up.
                Assert.True(remove.Enabled && down.Enabled && !up.Enabled);
                down.PerformClick();
                Assert.Equal(new[] { b, a, c }, Rows(main));
                // The ConversionItem in Tag moves with its row, so row 1 now carries a's item.
                Assert.Equal(a, ((ConversionItem)list.Items[1].Tag).FileName);
                // The selection follows the moved item to index 1, where both directions are open.
                Assert.True(list.Items[1].Selected && up.Enabled && down.Enabled);
                list.SelectedItems.Clear();
                list.Items[2].Selected = true;
                // The last row can move up but not down.
                Assert.True(up.Enabled && !down.Enabled);
                up.PerformClick();
                // Moving a up from index 2 swaps it with c, giving b, c, a, with c's item now in
                // row 1.
                Assert.Equal(new[] { b, c, a }, Rows(main));
                Assert.Equal(c, ((ConversionItem)list.Items[1].Tag).FileName);
                main.Close();
            });
        }

        [Fact]
        public void SaveListWritesThePathsAndLoadListStopsAtABlankLineNamingWhatFailed()
        {
            App.Ui(() =>
            {
                Main main = App.Start();
                string a = App.Video("a.mp4"), b = App.Video("b.mp4"), saved = Path.Combine(App.Dir, "saved.txt"), load = Path.Combine(App.Dir, "load.txt");
                App.Add(main, a, b);
                // App.Choose sets up the dialog so the menu click takes saved as the chosen file.
                App.Choose(App.Get<SaveFileDialog>(main, "SaveDlg"), saved);
                App.Get<ToolStripMenuItem>(main, "SaveListToolStripMenuItem").PerformClick();
                // One full path per line, in list order.
                Assert.Equal(new[] { a, b }, File.ReadAllLines(saved));

                // load.txt holds b, a path that does not exist, a blank line, then a. Reading
                // stops at the blank line, so a is never added, and only the missing path is named
                // in the warning.
                File.WriteAllLines(load, new[] { b, App.Dir + "/missing.mp4", "", a });
                string warning = null;
                App.Choose(App.Get<OpenFileDialog>(main, "LoadDlg"), load);
                App.Pump(() => false, 100);
                // The hook is set just before the click, so only the warning from loading is
                // captured.
                App.OnMessage(text => warning = text);
                App.Get<ToolStripMenuItem>(main, "LoadListToolStripMenuItem").PerformClick();
                Assert.Equal(new[] { b }, Rows(main));
                Assert.Contains("missing.mp4", warning);
                main.Close();
            });
        }

        [Fact]
        public void ListMenuSelectsInvertsOpensTheFolderAndFollowsTheRightClick()
        {
            App.Ui(() =>
            {
                Main main = App.Start();
                string a = App.Video("a.mp4"), b = App.Video("b.mp4");
                SkinListView list = App.Get<SkinListView>(main, "FileListView");
                ContextMenuStrip menu = App.Get<ContextMenuStrip>(main, "ItemsContextMenu");
                // OnOpening is called directly to run the menu's enabling logic; with an empty
                // list Add files stays enabled while Save list is disabled.
                App.Call(menu, "OnOpening", new System.ComponentModel.CancelEventArgs());
                Assert.True(App.Get<ToolStripMenuItem>(main, "AddFilesToolStripMenuItem").Enabled);
                Assert.False(App.Get<ToolStripMenuItem>(main, "SaveListToolStripMenuItem").Enabled);
                App.Add(main, a, b);
                App.Call(menu, "OnOpening", new System.ComponentModel.CancelEventArgs());
                App.Get<ToolStripMenuItem>(main, "SelectAllToolStripMenuItem").PerformClick();
                Assert.Equal(2, list.SelectedItems.Count);
                list.Items[0].Selected = false;
                // Select all picked both rows; after row 0 is deselected, inverting leaves only
                // row 0 selected.
                App.Get<ToolStripMenuItem>(main, "InvertSelectionToolStripMenuItem").PerformClick();
                Assert.True(list.Items[0].Selected && !list.Items[1].Selected);
                System.Drawing.Rectangle row = list.Items[1].Bounds;
                // A right-button press inside row 1's bounds selects that row alone and drops the
                // earlier selection.
                App.Call(list, "OnMouseDown", new MouseEventArgs(MouseButtons.Right, 1, row.X + 5, row.Y + 2, 0));
                Assert.True(list.Items[1].Selected && !list.Items[0].Selected);
                App.Call(menu, "OnOpening", new System.ComponentModel.CancelEventArgs());
                // With a selected row and a non-empty list, Play and Save list are both enabled.
                Assert.True(App.Get<ToolStripMenuItem>(main, "PlayToolStripMenuItem").Enabled && App.Get<ToolStripMenuItem>(main, "SaveListToolStripMenuItem").Enabled);
                App.Get<ToolStripMenuItem>(main, "OpenFileFolderToolStripMenuItem").PerformClick();
                // Open file folder records the selected file's folder, here App.Dir, in
                // FileUtils.LastOpenedDirectory.
                Assert.Equal(App.Dir, FileUtils.LastOpenedDirectory);
                main.Close();
            });
        }
    }
}
