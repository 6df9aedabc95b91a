using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Resources;
using System.Windows.Forms;
using DVDVideoSoft.AppFx;
using DVDVideoSoft.DialogForms;
using DVDVideoSoft.Utils;
using DVDVideoSoft.VideoUtils;

namespace FreeVideoToApp
{
    /// <summary>
    /// The form's constructor, the state its handlers keep, and the handlers of the file list,
    /// its menu, the timers and the audio preview.
    /// </summary>
    public sealed partial class Main : DvsMain
    {
        private int playingIndex = -1;   // index of the single selected (playable) row, -1 if none
        private bool? iTunesInstalled;   // cached iTunes check
        private bool noVisualStyles;     // no visual styles
        private bool presetsRecovered;   // the presets file was recovered once this run
        private object qENhHVy8kU;       // key handed to the engine and tags writer (none)

        public Main()
        {
            InitializeComponent();
            textResources = new ResourceManager("FreeVideoToApp.Texts", typeof(Main).Assembly);
            audioPlayer = new AudioFilePlayer();
            // The first activation takes the files given on the command line.
            firstActivation = true;
        }

        private void FileListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateButtonsState();
            UpdatePlayingIndex();
        }

        /// <summary>
        /// Enables the items that act on rows only when there are rows to act on (Play follows
        /// UpdatePlayerControls); adding files and loading a list stay available on an empty list.
        /// </summary>
        private void ItemsContextMenu_Opening(object sender, CancelEventArgs e)
        {
            bool one = FileListView.SelectedItems.Count == 1;
            RemoveToolStripMenuItem.Enabled = TagsToolStripMenuItem.Enabled = FileListView.SelectedItems.Count > 0;
            OpenFileFolderToolStripMenuItem.Enabled = one;
            RemoveAllToolStripMenuItem.Enabled = SaveListToolStripMenuItem.Enabled = SelectAllToolStripMenuItem.Enabled = InvertSelectionToolStripMenuItem.Enabled = FileListView.Items.Count > 0;
            // The audio track item needs a file with audio.
            FirstAudioTrackToolStripMenuItem.Enabled = one && GetSelectedItem().TrackSet.Tracks.Count > 0;
            FirstAudioTrackToolStripMenuItem.Checked = FirstAudioTrackToolStripMenuItem.Enabled && GetSelectedItem().Info.SelectedAudioTrackIds.Count > 0;
        }

        /// <summary>A right click selects the row under the cursor, so the menu acts on it.</summary>
        private void FileList_MouseDown(object sender, MouseEventArgs e)
        {
            ListViewItem item = FileListView.GetItemAt(e.X, e.Y);
            if (e.Button == MouseButtons.Right && item != null && !item.Selected)
            {
                FileListView.SelectedItems.Clear();
                item.Selected = true;
            }
        }

        private void Tags_Click(object sender, EventArgs e)
        {
            IList<ConversionItem> items = GetMyListView(true);
            if (items.Count == 0)
                return;
            TagsForm form = CreateTagsForm();
            form.Items = items;
            if (form.ShowDialog(this) == DialogResult.OK)
                UpdateMyListView(items);
        }

        private void Options_Click(object sender, EventArgs e)
        {
            CreateOptionsForm().ShowDialog(this);
        }

        private void SelectAll_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in FileListView.Items)
                item.Selected = true;
        }

        private void InvertSelection_Click(object sender, EventArgs e)
        {
            foreach (ListViewItem item in FileListView.Items)
                item.Selected = !item.Selected;
        }

        /// <summary>Opens the folder that holds the selected file.</summary>
        private void OpenFileFolder_Click(object sender, EventArgs e)
        {
            ConversionItem item = GetSelectedItem();
            if (item != null)
                FileUtils.OpenDirectory(Path.GetDirectoryName(item.FileName));
        }

        /// <summary>
        /// Steps the shown progress one point a tick towards the value UpdateProgress set, then
        /// stops; at 0 the plain title comes back.
        /// </summary>
        private void UpdateTimer_Tick(object sender, EventArgs e)
        {
            if (currentTimerValue != timerValue)
            {
                currentTimerValue += currentTimerValue < timerValue ? 1 : -1;
                DisplayProgress(currentTimerValue);
                return;
            }
            UpdateTimer.Stop();
            if (timerValue == 0)
                Text = GetAppTitleWithVersion();
        }

        /// <summary>Plays the selected file's audio, or stops the preview that is playing.</summary>
        private void PlayAudio_Click(object sender, EventArgs e)
        {
            ConversionItem item = GetSelectedItem();
            if (audioPlayer.IsOpen || item == null)
            {
                StopAudio_Click(sender, e);
                return;
            }
            audioPlayer.Open(item.FileName);
            audioPlayer.Play();
            PlayToolStripMenuItem.Image = Resources.Images.x16.stop;
            PlayerTimer.Start();
        }

        /// <summary>Stops the preview when the player reaches the end of the file.</summary>
        private void PlayerTimer_Tick(object sender, EventArgs e)
        {
            if (!audioPlayer.IsPlaying || audioPlayer.Position >= audioPlayer.Length)
                StopAudio_Click(sender, e);
        }

        /// <summary>Playing needs exactly one selected row, or a preview to stop.</summary>
        private void UpdatePlayerControls()
        {
            PlayToolStripMenuItem.Enabled = playingIndex != -1 || audioPlayer.IsOpen;
        }

        /// <summary>
        /// Clears a moved row's mark; this list marks rows by selection (see UpdateButtonsState), so
        /// selecting the row again raises the selection change that updates the buttons.
        /// </summary>
        private void DeactivateCheckerProperty(ListViewItem item, bool deactivate)
        {
            if (deactivate)
                item.Selected = false;
        }

        private void RefreshItem(ListViewItem item)
        {
            FileListView.Invalidate(item.Bounds);
        }
    }
}
