/*
 * Handles the main form's commands: opening the output folder, starting conversion, adding,
 * removing and clearing source list items, stopping audio playback, choosing the first audio track
 * and exporting the item names to a text file. Conversion first offers the main action to the
 * extender and runs the form's own path only when the extender does not report it handled. That
 * path builds the conversion items, hands them to the extender, runs Convert and shows the
 * progress form. After the list changes, several handlers resize the list column through
 * layoutAdjuster and refresh playingIndex. AddFiles and RemoveSelected_Click then send
 * ItemsChanged to the extender.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Text;

using DVDVideoSoft.AppFx;
using DVDVideoSoft.AppFxApi;
using DVDVideoSoft.Controls;
using DVDVideoSoft.DialogForms;
using DVDVideoSoft.AVConverter;
using DVDVideoSoft.Utils;
using DVDVideoSoft.VideoUtils;
using DVDVideoSoft.Resources;

namespace FreeVideoToApp
{
    /// <summary>
    /// Main form of the application
    /// </summary>
    public sealed partial class Main : DvsMain
    {
        /// <summary>
        /// Event handler. Opens the output folder, creating it when needed.
        /// </summary>
        private void OpenOutputFolder_Click(object sender, EventArgs e)
        {
            string outputFolder = GetOutputFolder();
            // Directory.CreateDirectory returns without error when the folder already exists, so
            // the folder can be opened on every click.
            Directory.CreateDirectory(outputFolder);
            FileUtils.OpenDirectory(outputFolder);
        }

        /// <summary>
        /// Event handler. Starts conversion of the items in the source list.
        /// </summary>
        private void Convert_Click(object sender, EventArgs e)
        {
            if (Log.IsTraceEnabled)
            {
                Log.Trace("");
            }

            if (Log.IsTraceEnabled)
            {
                Log.Trace("");
            }

            // A null result counts as not handled, and true means the extender has done the work,
            // so the form's own conversion is skipped.
            object actionResult = extender.DoAction(Defs.ACT.OnMainAction, this, GetMainActionParameter(), null);
            bool handled = actionResult != null && (bool)actionResult;
            if (handled)
            {
                if (Log.IsInfoEnabled)
                {
                    Log.Info("");
                }
                return;
            }

            // The output folder is created before any item is converted, so conversion has
            // somewhere to write.
            Directory.CreateDirectory(GetOutputFolder());

            // Chooses the progress style from the list's current selection. It is set again below
            // once the real item count is known, so this value only lasts until then.
            if (FileListView.SelectedItems.Count > 1)
            {
                CreateProgress().DisplayMode = ProgressDisplayMode.ProgressDetailed;
            }
            else
            {
                CreateProgress().DisplayMode = ProgressDisplayMode.ProgressSimple;
            }

            // This list is the one the logging loop, the extender and Convert all work on.
            ConversionItemsList = GetMyListView(false);

            StringBuilder trackInfo = new StringBuilder();
            if (Log.IsDebugEnabled)
            {
                Log.Debug("");
            }

            foreach (ConversionItem item in ConversionItemsList)
            {
                // The builder is reused for every item, so it is emptied first and each debug line
                // describes one item only.
                trackInfo.Remove(0, trackInfo.Length);
                trackInfo.AppendFormat("", item.OutFileName);

                TrackSet trackSet = item.TrackSet;
                if (trackSet != null)
                {
                    // Only a track count other than one is logged. For example, a set with 0 or 3
                    // tracks gets its count appended, while a set with 1 track does not.
                    if (trackSet.Tracks.Count > 1 || trackSet.Tracks.Count == 0)
                    {
                        trackInfo.AppendFormat("", trackSet.Tracks.Count);
                    }
                }

                if (Log.IsDebugEnabled)
                {
                    Log.Debug(trackInfo.ToString());
                }
            }

            if (Log.IsTraceEnabled)
            {
                Log.Trace("");
            }

            // The extender receives the list before the final progress mode is chosen, so the
            // count read next is taken after the extender has had the list.
            extender.DoAction(Defs.ACT.OnCreateConversionItems, this, ConversionItemsList, null);
            // For example, 2 items give the detailed view and 1 item gives the simple view.
            CreateProgress().DisplayMode = ConversionItemsList.Count > 1 ? ProgressDisplayMode.ProgressDetailed : ProgressDisplayMode.ProgressSimple;
            Convert(ConversionItemsList);
            CreateProgress().ShowProgressForm(GetOutputFolder());
        }

        /// <summary>
        /// Event handler. Shows the open file dialog and adds the chosen files.
        /// </summary>
        private void AddFiles_Click(object sender, EventArgs e)
        {
            AddFiles(null);
        }

        /// <summary>
        /// Adds files to the source list. Shows the open file dialog when no file names are given.
        /// </summary>
        /// <param name="fileNames">Names of files to add or null</param>
        private void AddFiles(IList<string> fileNames)
        {
            StringBuilder errors = new StringBuilder();
            string fileName;
            DialogResult result;
            // A null argument means the names come from the dialog, together with its result.
            if (fileNames == null)
            {
                result = AddFilesDialog.ShowDialog();
                fileNames = AddFilesDialog.FileNames;
            }
            else
            {
                // A given but empty list is treated as a cancel, so nothing is added, but the
                // selection, cursor and ItemsChanged steps below still run.
                result = fileNames.Count > 0 ? DialogResult.OK : DialogResult.Cancel;
            }

            if (result == DialogResult.OK)
            {
                this.UseWaitCursor = true;
                this.Refresh();
                Cursor.Current = Cursors.WaitCursor;
                // The list is hidden while many items are added, and it is shown again after the
                // loop. For example, 4 new files added to 8 existing items make 12, so the list is
                // hidden.
                if (fileNames.Count > 10 || fileNames.Count + FileListView.Items.Count > 10)
                {
                    FileListView.Visible = false;
                }

                for (int i = 0; i < fileNames.Count; i++)
                {
                    fileName = fileNames[i];
                    try
                    {
                        // Each file is added on its own, so one failure is recorded and the loop
                        // carries on with the next name.
                        AddItemToList(fileName);
                    }
                    catch (FileAdditionException ex)
                    {
                        // Each failed file adds one line holding only its file name. Duplicates
                        // are marked in the message, and other addition errors go only to the log.
                        errors.AppendFormat("\n{0}", Path.GetFileName(fileName));
                        if (ex.ErrorType == FileAdditionException.ErrorTypeEnum.AlreadyExist)
                        {
                            errors.Append(" (already in the list)");
                        }
                        else if (Log.IsErrorEnabled)
                        {
                            Log.Error("" + ex.Message);
                        }
                    }
                    catch (Exception ex)
                    {
                        errors.AppendFormat("\n{0}", Path.GetFileName(fileName));
                        if (Log.IsErrorEnabled)
                        {
                            Log.Error("" + fileName + "" + ex.Message);
                        }
                    }
                }
            }

            // The list is made visible on every path, including cancel, so an earlier hide cannot
            // leave it hidden.
            FileListView.Visible = true;
            if (FileListView.Items.Count > 0)
            {
                // The last item, the newest when files were added, becomes the only selected and
                // focused item and is scrolled into view.
                FileListView.SelectedItems.Clear();
                FileListView.Items[FileListView.Items.Count - 1].Selected = true;
                FileListView.Select();
                FileListView.Items[FileListView.Items.Count - 1].Focused = true;
                FileListView.EnsureVisible(FileListView.Items.Count - 1);
                layoutAdjuster.SourceListColWidth();
            }

            Cursor.Current = Cursors.Default;
            this.UseWaitCursor = false;
            if (errors.Length > 0)
            {
                // All failures are shown together in a single message after the loop, not one box
                // per file.
                System.Windows.Forms.MessageBox.Show(this, CommonData.FilesNotOpened + "" + errors.ToString(), "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

            if (Log.IsTraceEnabled)
            {
                Log.Trace("");
            }

            extender.DoAction(Defs.ACT.ItemsChanged, this, null, null);
        }

        /// <summary>
        /// Remembers the index of the single selected item and updates the player controls
        /// </summary>
        private void UpdatePlayingIndex()
        {
            // -1 means no item or more than one item is selected.
            playingIndex = -1;
            if (FileListView.Items.Count != 0 && FileListView.SelectedItems.Count == 1)
            {
                playingIndex = FileListView.SelectedItems[0].Index;
            }

            UpdatePlayerControls();
        }

        /// <summary>
        /// Event handler. Removes selected items from the source list.
        /// </summary>
        private void RemoveSelected_Click(object sender, EventArgs e)
        {
            // Every exit after BeginUpdate must reach EndUpdate, which is why the early return
            // below also calls it.
            FileListView.BeginUpdate();
            int selectedCount = FileListView.SelectedItems.Count;
            if (selectedCount < 1)
            {
                FileListView.EndUpdate();
                return;
            }

            // The first selected index is kept so that a nearby item can be selected after the
            // removal.
            int index = FileListView.SelectedItems[0].Index;
            // The count is read before the loop, and element 0 is taken each time because removing
            // an item shifts the selected collection.
            for (int i = 0; i < selectedCount; i++)
            {
                // When the file loaded in the player is about to be removed, the play handler runs
                // first.
                if (string.Equals(audioPlayer.FileName, FileListView.SelectedItems[0].Name))
                {
                    PlayAudio_Click(PlayToolStripMenuItem, new EventArgs());
                }

                FileListView.SelectedItems[0].Remove();
            }

            if (FileListView.Focused && FileListView.FocusedItem != null)
            {
                FileListView.FocusedItem.Selected = true;
                FileListView.FocusedItem.EnsureVisible();
            }
            else if (FileListView.Items.Count != 0)
            {
                // The index is clamped to the new end. For example, with 5 items and items 3 and 4
                // removed, index 3 becomes 2.
                if (index >= FileListView.Items.Count)
                {
                    index = FileListView.Items.Count - 1;
                }

                FileListView.Items[index].Focused = true;
                FileListView.Items[index].Selected = true;
            }

            FileListView.Select();
            FileListView.EndUpdate();
            layoutAdjuster.SourceListColWidth();
            // Indices shift after removal, so the remembered playing index is recomputed.
            UpdatePlayingIndex();

            if (Log.IsTraceEnabled)
            {
                Log.Trace("");
            }

            extender.DoAction(Defs.ACT.ItemsChanged, this, null, null);
        }

        /// <summary>
        /// Event handler. Called by stop audio context menu item click
        /// </summary>
        private void StopAudio_Click(object sender, EventArgs e)
        {
            // The timer is stopped and disposed before the list is redrawn.
            PlayerTimer.Stop();
            PlayerTimer.Dispose();
            FileListView.Refresh(false);
            if (audioPlayer.IsOpen)
            {
                audioPlayer.Close();
                // The menu icon goes back to play only when a file was actually open.
                PlayToolStripMenuItem.Image = global::FreeVideoToApp.Resources.Images.x16.play;
            }
        }

        /// <summary>
        /// Event handler. Selects the first audio track of the selected item.
        /// </summary>
        private void FirstAudioTrack_Click(object sender, EventArgs e)
        {
            ConversionItem item = GetSelectedItem();
            if (item == null)
            {
                return;
            }

            ConversionInfo info = item.Info;
            // Only slot 0 of the selected audio track ids changes. Writing 0 there selects track
            // id 0.
            info.SelectedAudioTrackIds[0] = 0;
            (sender as ToolStripMenuItem).Checked = true;
        }

        /// <summary>
        /// Event handler. Removes all items from the source list.
        /// </summary>
        private void ClearList_Click(object sender, EventArgs e)
        {
            FileListView.Items.Clear();
            layoutAdjuster.SourceListColWidth();
            // With the list empty, playingIndex becomes -1 and the player controls update to
            // match.
            UpdatePlayingIndex();
        }

        /// <summary>
        /// Event handler. Export to file the list of the source items
        /// </summary>
        private void ExportMenuItem_Click(object sender, EventArgs e)
        {
            if (SaveDlg.ShowDialog(this) == DialogResult.OK)
            {
                // The file is opened as soon as the dialog returns OK, before the buffer is built.
                StreamWriter sw = new StreamWriter(SaveDlg.FileName);
                StringBuilder buf = new StringBuilder();
                for (int i = 0; i < FileListView.Items.Count; i++)
                {
                    // The file gets one item Name per line, in list order.
                    buf.AppendLine(FileListView.Items[i].Name);
                }
                try
                {
                    sw.Write(buf.ToString());
                }
                finally
                {
                    // The writer is closed in finally, so the file handle is released even if
                    // Write throws.
                    sw.Close();
                }
            }
        }
    }
}
