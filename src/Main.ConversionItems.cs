namespace FreeVideoToApp
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;

    using DVDVideoSoft.AppFx;
    using DVDVideoSoft.AppFxApi;
    using DVDVideoSoft.PresetEditor;
    using DVDVideoSoft.Utils;
    using DVDVideoSoft.Controls;

    /// <summary>
    /// Main Form Class.
    /// </summary>
    public sealed partial class Main : DvsMain
    {
        #region Declarations

        /// <summary>
        /// checks for ITunes Support function
        /// </summary>
        private bool ITunes
        {
            get
            {
                // The result is cached after the first read. It is set to false before the call,
                // so an exception from the helper leaves it false and the check is not retried.
                if (iTunesInstalled == null)
                {
                    iTunesInstalled = false;
                    try
                    {
                        iTunesInstalled = DVDVideoSoft.VideoUtils.iTunesHelper.IsITtunesInstalled;
                    }
                    catch
                    {
                    }
                }

                // Not null here: the branch above always assigns a value first.
                return (bool)iTunesInstalled;
            }
        }
        #endregion

        #region Main CallBack Overrides

        /// <summary>
        /// Occurs when culture change is complete and you can do any additional updating 
        /// or resizing that relies on a complete re-draw.
        /// </summary>
        public override void AfterSetCulture()
        {
            // The controls are refreshed before the base call.
            foreach (Control control in GetAllRelocatingControls())
                SetControlVisible(control, true);

            base.AfterSetCulture();
        }

        /// <summary>
        /// Changes the culture and updates the UI accordingly.
        /// </summary>
        /// <param name="culture">Specifies the culture. Can be either an empty string ("") or one of the
        /// values contained within cultures.xml.</param>
        override public void SetCulture(string culture)
        {
            if (Log.IsTraceEnabled)
                Log.Trace("Main.SetCulture(): start; culture=" + culture);

            // Set the window title.
            this.Text = GetAppTitleWithVersion();

            // Only when the list holds exactly one category named "Video Frames" is the true flag
            // passed.
            if (layoutAdjuster.Initialized)
                ResizeLayoutCombos(layoutAdjuster, presets.Categories.Count == 1 && presets.Categories[0] == "Video Frames");

            CreateProgress().SetCaptionBase((string)GetConversionProgressText(), true);

            // The handler is detached before FillCategories() and attached again after it, so
            // changes made in between do not raise the selection handler.
            RemoveComboSelectedIndexChanged(ConversionCategoryBox, new System.EventHandler(Category_OnSelectionChanged));
            FillCategories();
            AddComboSelectedIndexChanged(ConversionCategoryBox, new System.EventHandler(Category_OnSelectionChanged));

            if (layoutAdjuster.Initialized)
            {
                DoThemeDependentLayout(layoutAdjuster, themeLoader.IsBorderless);
                layoutAdjuster.AdjustOnDpiChange();
            }

            if (Log.IsTraceEnabled)
                Log.Trace("Main.SetCulture(): notifying the extender");

            extender.DoAction(DVDVideoSoft.AppFxApi.Defs.ACT.OnCultureChanged, this, hasShown, null);

            // The list's handler is raised again so that any existing rows refresh for the new
            // culture.
            if (FileListView.Items.Count > 0)
                FileListView_SelectedIndexChanged(FileListView, new System.EventArgs());
        }

        /// <summary>
        /// Sets the theme.
        /// </summary>
        /// <param name="createBackgrounds">True or false to create the backgrounds.</param>
        public override void SetTheme(bool createBackgrounds)
        {
            // Nothing is applied, not even the base theme, until the theme has loaded.
            if (themeLoader.Loaded)
            {
                FileListView.BorderStyle = themeLoader.IsBorderless ? BorderStyle.None : BorderStyle.Fixed3D;
                OutputFolderTextBox.BorderStyle = themeLoader.IsBorderless ? BorderStyle.None : BorderStyle.Fixed3D;
                base.SetTheme(createBackgrounds);
            }
        }

        #endregion

        #region Convert Methods

        /// <summary>
        /// Converts a set of items.
        /// </summary>
        /// <param name="items">List of items to convert.</param>
        void Convert(IList<ConversionItem> items)
        {
            if (Log.IsDebugEnabled) Log.Debug("Convert(items)");

            // Compared in lower case, so a preset extension differing from the MP3 extension only
            // by case still counts as MP3. This dereferences SelectedPreset without a null check,
            // so a preset must be selected before converting.
            bool isMp3 = SelectedPreset.Extension.ToLower() == AudioFormat.GetFormatExt(AudioFormat.ID.MP3);

            bool bCreateItuneTrack = false;
            try
            {
                // Reads the stored setting only when the iTunes check passed; any failure reading
                // it leaves the track creation off instead of stopping the conversion.
                bCreateItuneTrack = ITunes && provRootKey.GetInt(DVDVideoSoft.AppFxApi.Defs.PN.CreateITunesPlaylist.ToString()) == 1;
            }
            catch
            {
            }

            bool playlistEnabled = false;
            try
            {
                playlistEnabled = FormattingFunctions.IsTrueValue(propman[iTunesPlaylistEnabled_PN]);
            }
            catch
            {
            }

            // A track is created only when all three hold: iTunes is detected, the stored setting
            // equals 1, and the playlist property is true.
            bCreateItuneTrack &= playlistEnabled;
            // An empty preset extension also qualifies, alongside an MP3 preset.
            bCreateItuneTrack &= isMp3 || SelectedPreset.Extension.ToLower() == "";

            progressDlg = CreateProgress();
            progressDlg.SetProgress(1);
            progressDlg.SetTotalProgress(1);

            Preset preset = SelectedPreset;
            if (Log.IsInfoEnabled) Log.Info(string.Format("Convert(items): preset={0}; description={1}", preset.Name, preset.Description));

            CreateAVConverter().Convert(items, preset, bCreateItuneTrack);
            if (Log.IsDebugEnabled) Log.Debug("Convert(items): DVDVideoSoft.VideoConvertor.Convert(items) done!");
        }

        /// <summary>
        /// Gets the selected preset.
        /// </summary>
        Preset SelectedPreset
        {
            get
            {
                // Returns null with no selection. Convert and GetMyListView use the result without
                // a check.
                if (ConversionPresetCombo.SelectedItem == null)
                {
                    return null;
                }

                return (ConversionPresetCombo.SelectedItem as CustomListItem<CustomListItemRow>).Object as Preset;
            }
        }

        /// <summary>
        /// Gets the extension of the selected preset.
        /// </summary>
        /// <returns>The extension, or an empty string if no preset is selected.</returns>
        string GetSelectedPresetExtension()
        {
            Preset preset = SelectedPreset;
            if (preset != null)
            {
                return preset.Extension;
            }

            return "";
        }

        /// <summary>
        /// Gets the conversion item of the only selected list view item.
        /// </summary>
        /// <returns>The item, or null if not exactly one item is selected.</returns>
        ConversionItem GetSelectedItem()
        {
            if (FileListView.SelectedItems.Count == 1)
            {
                return (ConversionItem)FileListView.SelectedItems[0].Tag;
            }

            return null;
        }

        /// <summary>
        /// Updates item with output file properties.
        /// </summary>
        /// <param name="item">The item to update.</param>
        /// <returns>The updated item.</returns>
        ConversionItem UpdateItem(ConversionItem item)
        {
            // The output folder is joined directly, so it must already end with a separator. Only the
            // built name is made safe, not the folder.
            item.OutFileName = GetOutputFolder() +
                               DVDVideoSoft.Utils.FileUtils
                                           .MakeSafeName(fileNameConvention.MakeName(Path.GetFileName(item.FileName), true));

            return item;
        }

        /// <summary>
        /// Gets the item at the specified index.
        /// </summary>
        /// <param name="i">Index of the listview item to get.</param>
        /// <param name="ext">Extension for the new output file name.</param>
        /// <param name="selOnly">True to get only the items that are selected in the list view.</param>
        /// <param name="addedNames">List of already added names (used to make sure files don't have
        /// the same name).</param>
        /// <returns>Conversion Item.</returns>
        ConversionItem GetItemFromIndex(int i, string ext, bool selOnly, List<string> addedNames)
        {
            // get the selected item if selOnly is true otherwise the normal item
            ConversionItem item = (selOnly == true) ? (ConversionItem)this.FileListView.SelectedItems[i].Tag : (ConversionItem)this.FileListView.Items[i].Tag;

            // update the item's out file name
            UpdateItem(item);

            // append some numbers if the out file already exists
            if (System.IO.File.Exists(item.OutFileName))
            {
                // Only the output file's presence on disk is checked here. Clashes with names
                // given earlier in the same batch are handled by the next step.
                item.OutFileName = DVDVideoSoft.Utils.FileUtils.AppendIndexToFileName(item.OutFileName);
            }

            string outputName = System.IO.Path.GetFileNameWithoutExtension(item.OutFileName);
            // addedNames holds names without extensions. Two inputs that differ only by extension,
            // such as a.avi and a.mp4, still collide here and get an index appended.
            while (addedNames.Contains(outputName))
            {
                outputName = FileUtils.AppendIndexToFileName(outputName);
                item.OutFileName = System.IO.Path.GetDirectoryName(item.OutFileName) + "\\" + outputName + System.IO.Path.GetExtension(item.OutFileName);
            }

            // replace its extension if it's not the same as the selected preset's extension
            if (Path.GetExtension(item.OutFileName).ToLower() != ext.ToLower())
            {
                // This runs after the duplicate checks, so those checks compared names built with
                // the extension from the naming convention, not necessarily ext.
                item.OutFileName = Path.ChangeExtension(item.OutFileName, ext);
            }

            // return the new updated item
            return item;
        }

        /// <summary>
        /// Updates the selected items with new Conversion Items.
        /// </summary>
        /// <param name="items">List of items to be used as the new selected items.</param>
        void UpdateMyListView(IList<ConversionItem> items)
        {
            // Matches items to selected rows by position, so the list must have the same order and
            // count as SelectedItems, as GetMyListView(true) produces.
            for (int i = 0; i < this.FileListView.SelectedItems.Count; i++)
            {
                this.FileListView.SelectedItems[i].Tag = items[i];
            }
        }

        /// <summary>
        /// Gets the selected items as an array of conversion items.
        /// </summary>
        /// <param name="selOnly">True to get only selected items from the list view.
        /// False to get all the items in the list view.</param>
        /// <returns>array of ConversionItems.</returns>
        IList<ConversionItem> GetMyListView(bool selOnly)
        {
            List<ConversionItem> items = new List<ConversionItem>();
            Preset selectedPreset = this.SelectedPreset;

            List<string> addedNames = new List<string>();
            // With selOnly, index i refers to SelectedItems, which GetItemFromIndex reads, so both
            // loops must pass the same flag.
            if (selOnly)
            {
                // get the selected items
                for (int i = 0; i < this.FileListView.SelectedItems.Count; i++)
                {
                    items.Add(GetItemFromIndex(i, selectedPreset.Extension, selOnly, addedNames));
                    // Uses items[i] because items starts empty and gains exactly one entry per
                    // pass, so index i is the item just added.
                    addedNames.Add(System.IO.Path.GetFileNameWithoutExtension(items[i].OutFileName));
                }
            }
            else
            {
                // get all the items
                for (int i = 0; i < this.FileListView.Items.Count; i++)
                {
                    items.Add(GetItemFromIndex(i, selectedPreset.Extension, selOnly, addedNames));
                    addedNames.Add(System.IO.Path.GetFileNameWithoutExtension(items[i].OutFileName));
                }
            }
            return items;
        }

        #endregion

        #region List Methods

        /// <summary>
        /// Adds a file to the list view.
        /// </summary>
        /// <param name="fileName">Full path of the file to add.</param>
        public void AddItemToList(string fileName)
        {
            // refuse files that are already in the list
            foreach (ListViewItem listItem in FileListView.Items)
            {
                // Compares paths without regard to case, so the same file typed with different
                // capitals is rejected as a duplicate.
                if (string.Compare(listItem.Text, fileName, true) == 0)
                {
                    throw new FileAdditionException("", FileAdditionException.ErrorTypeEnum.AlreadyExist);
                }
            }

            // The engine keeps this file open until Close below; the track and duration reads in
            // between depend on it.
            CreateAVConverter().Open(fileName);

            // -1 marks an unknown duration. It stays -1 when reading the duration throws, and then
            // the duration column is left empty.
            double duration = -1d;
            ConversionInfo info = new ConversionInfo();

            try
            {
                info.SelectedVideoTrackId = CreateAVConverter().FirstVideoTrackIndex;
            }
            catch (Exception ex)
            {
                if (Log.IsErrorEnabled) Log.Error("AddItemToList(): cannot get the video track: " + ex.Message);
            }

            try
            {
                duration = converter.Duration;
                info.Duration = duration;
                info.OriginalFrameRate = converter.OriginalFrameRate;
            }
            catch (Exception ex)
            {
                if (Log.IsErrorEnabled) Log.Error("AddItemToList(): cannot get the duration: " + ex.Message);
            }

            string durationText;
            if (duration == -1d)
            {
                durationText = "";
            }
            else
            {
                // Seconds are converted to 100 ns ticks: 90.5 s becomes 905,000,000 ticks, which
                // shows as "00:01:30".
                TimeSpan span = new TimeSpan((long)(duration * TimeSpan.TicksPerSecond));
                // Keeps hh:mm:ss and drops the fraction. A span of a day or more would print as
                // "d.hh:mm:ss", and cutting it to 8 characters would not give hh:mm:ss.
                durationText = span.ToString().Substring(0, 8);
            }

            if (Log.IsInfoEnabled)
            {
                StringBuilder message = new StringBuilder();
                // Bytes to megabytes: 5,242,880 bytes gives 5 MB.
                double sizeMb = new FileInfo(fileName).Length / 1024f / 1024f;
                message.AppendFormat("AddItemToList(): file={0}; duration={1}; size={2} MB", fileName, duration.ToString(), sizeMb);
                Log.Info(message.ToString());
            }

            ListViewItem item = FileListView.Items.Add(fileName, fileName, -1);
            item.SubItems.Add(durationText);

            fileNameConvention.Extension = GetSelectedPresetExtension();

            TrackSet audioTracks = CreateAVConverter().GetAudioTracks() as TrackSet;
            // The audio tracks are read before closing the engine, since the file is no longer
            // open afterwards.
            CreateAVConverter().Close();

            // Selects the first audio track when any exist; otherwise the selection list is passed
            // on for handling when there is no audio.
            if (audioTracks.Tracks.Count > 0)
                info.SelectedAudioTrackIds[0] = 0;
            else
                ClearIntList(info.SelectedAudioTrackIds);

            // read the media tags
            if (CreateMediaTagsWriter() != null && VideoDefs.IsTaggableFormat(fileName))
            {
                try
                {
                    TagsInfo tags = (CreateMediaTagsWriter() as IMediaTagsReader).Read(fileName);
                    if (tags != null)
                    {
                        info.Album = tags.Album;
                        info.Artist = tags.Artist;
                        info.ArtworkFileName = tags.ArtworkFileName;
                        info.Comment = tags.Comment;
                        info.Genre = tags.Genre;
                        info.Title = tags.Title;
                        info.Track = tags.Track;
                        info.Year = tags.Year;
                    }
                }
                catch (Exception ex)
                {
                    if (Log.IsErrorEnabled) Log.Error("AddItemToList(): cannot read the tags: " + ex.Message);
                }
            }

            item.Tag = new ConversionItem(fileName, Path.GetFileName(fileName), info, audioTracks);
            // Records the index of the row just added.
            playingIndex = item.Index;

            if (Log.IsTraceEnabled) Log.Trace("AddItemToList(): item added");

            extender.DoAction(DVDVideoSoft.AppFxApi.Defs.ACT.AddItem, this, null, null);
        }

        #endregion

        #region Event Handlers

        private void buttonChange_Click(object sender, System.EventArgs e)
        {
            // If the dialog is cancelled, the current output folder is kept.
            if (OutputFolderBrowserDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            OutputFolderTextBox.Text = OutputFolderBrowserDialog.SelectedPath;
            FocusControl(OutputFolderTextBox);
        }

        #endregion

        #region Misc Methods

        /// <summary>
        /// Sets the selected preset on the combo boxes.
        /// </summary>
        /// <remarks>Includes the category combo box and preset combo box.</remarks>
        /// <param name="selPreset">Preset to set.</param>
        void SelectPreset(Preset selPreset)
        {
            int index = ConversionPresetCombo.IndexOf(selPreset);
            if (index == -1)
            {
                // A preset missing from both the current list and the full preset set is ignored.
                if (presets.Presets.IndexOf(selPreset) == -1)
                {
                    return;
                }

                // Switching the category reloads the preset list, so the index is looked up again
                // afterwards.
                ConversionCategoryBox.SelectedIndex = GetFormatIndex(selPreset.Category);
                index = ConversionPresetCombo.IndexOf(selPreset);
            }
            ConversionPresetCombo.SelectedIndex = index;
            RefreshControl(ConversionPresetCombo);
        }

        #endregion
    }
}
