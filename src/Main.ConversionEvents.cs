/*
 * Handles conversion progress for the main form: each item's start and finish, completion of the
 * whole run, and filling of the category and preset lists. The item handlers re-enter themselves
 * on the UI thread through Invoke before touching the progress dialog. Each file's line in that
 * dialog is followed by an in-progress marker, and the handlers remove and re-add these trailing
 * lines as items change. Both item handlers index ConversionItemsList with the index carried by
 * their event. OnConversionComplete counts the converter's non-null error infos, and that count
 * picks the finish sound, the summary line and what the extender actions receive.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DVDVideoSoft.AppFx;
using DVDVideoSoft.AppFxApi;
using DVDVideoSoft.Controls;
using DVDVideoSoft.DialogForms;
using DVDVideoSoft.Utils;

namespace FreeVideoToApp
{
    public sealed partial class Main: DvsMain
    {
        private void OnItemProcessed(Object sender, ItemProcessedEventArgs e)
        {
            ConversionItem item;
            ConversionInfo info;
            BasicErrorInfo errorInfo;
            StringBuilder message;
            MediaConverterException converterException;
            VideoDefs.DVSConverterError error;

            if (InvokeRequired)
            {
                // Invoke blocks until the re-entered call on the UI thread has returned, so the
                // rest of this method runs only on that thread.
                Invoke(new EventHandler<ItemProcessedEventArgs>(OnItemProcessed), new[] { sender, e });
            }
            else
            {
                // Tag writing is skipped entirely when CreateMediaTagsWriter returns null.
                if (CreateMediaTagsWriter() != null)
                {
                    item = sender as ConversionItem;
                    info = item.Info;

                    tagsWriter.SetTempPath(GetOutputFolder());

                    // Only for this program ID does the writer get SetOptions(true) before
                    // writing.
                    if (legacyDvsProgId == Programs.ID.FreeVideoToAndroidConverter)
                        tagsWriter.SetOptions(true);

                    tagsWriter.Write(item.OutFileName, info);
                }

                if (Log.IsTraceEnabled)
                    Log.Trace(Resources.Main_OnItemProcessed_Start_trancoding__0_);

                // The last argument is true when e.State is a BasicErrorInfo, which is the same
                // test that decides the error branch below.
                extender.DoAction(Defs.ACT.OnItemComplete, null, ConversionItemsList[e.Index], e.State is BasicErrorInfo);

                errorInfo = e.State as BasicErrorInfo;

                if (errorInfo != null)
                {
                    // These two removals drop the in-progress marker and the current file line
                    // that OnItemStarted added, so the error entry takes the file's place.
                    progressDlg.RemoveLastProcessString();
                    progressDlg.RemoveLastProcessString();

                    // The message starts as the file name, and only INVALID_PRESET appends a
                    // reason; any other error code shows the bare file name.
                    message = new StringBuilder(ConversionItemsList[e.Index].FileName);

                    converterException = errorInfo.Exc as MediaConverterException;

                    if (converterException != null)
                    {
                        // The exception's numeric Code is read as a converter error enum value.
                        error = (VideoDefs.DVSConverterError)converterException.Code;

                        if (error == VideoDefs.DVSConverterError.INVALID_PRESET)
                        {
                            message.AppendFormat(Resources.Main_SomeErrorsOccured_Message_formatstring, Resources.VideoDefs_DVSConverterError_INVALID_PRESET);
                        }
                    }

                    progressDlg.AddProcessString(new ProcessingString(message.ToString(), progressDlg.GetColor(ProgressColorKind.Error)));
                    // The marker is re-added so that the next OnItemStarted or the completion
                    // handler has a trailing line to remove.
                    progressDlg.AddProcessString(new ProcessingString(ProcessingString.StringKind.InProgress));
                }

                if (Log.IsTraceEnabled)
                    Log.Trace(Resources.Main_OnItemProcessed_Conversion_success_);
            }
        }

        /// <summary>
        /// Replaces the trailing marker with the starting file's name in the current colour,
        /// followed by a new marker, and sets the progress value to 1.
        /// </summary>
        private void OnItemStarted(Object o, EventArgs<Int32> e)
        {
            if (InvokeRequired)
                Invoke(new EventHandler<EventArgs<Int32>>(OnItemStarted), new[] { o, e });
            
            else
            {
                progressDlg.RemoveLastProcessString();
                progressDlg.SetProgress(1);
                progressDlg.AddProcessString(new ProcessingString(ConversionItemsList[e.Value].FileName, progressDlg.GetColor(ProgressColorKind.Current)));
                progressDlg.AddProcessString(new ProcessingString(ProcessingString.StringKind.InProgress));
            }
        }

        private void OnConversionComplete(Object sender, RunWorkerCompletedEventArgs e)
        {
            Int32 errorCount;
            Functions.FinishSound finishSound;
            StringBuilder message;
            Object completed;

            if (Log.IsTraceEnabled)
                Log.Trace(Resources.Main_OnConversionComplete_Start_);

            // Drops the trailing in-progress marker before any summary line is added.
            progressDlg.RemoveLastProcessString();
            Text = GetAppTitleWithVersion();
            ChangeProgressState(UIProgressState.NoProgress);

            // A cancelled run hides and clears the progress dialog and returns before the sound,
            // the extender actions and the shutdown check.
            if (e.Cancelled)
            {
                CreateProgress().HideAndClear();
                showOfferScreen = false;
                return;
            }

            showOfferScreen = true;
            errorCount = 0;

            // Null entries are not counted. For example, entries [null, error, null] give
            // errorCount 1.
            foreach (BasicErrorInfo errorInfo in CreateAVConverter().ErrorInfos)
            {
                if (errorInfo != null)
                    errorCount++;
            }

            message = new StringBuilder();

            if (errorCount > 0)
            {
                finishSound = Functions.FinishSound.Stopped;
                message.AppendFormat(Resources.Main_OnConversionComplete_Errors_formatstring, errorCount.ToString(), GetFileIsFailedText());

                if (Log.IsErrorEnabled)
                    Log.Error(message.ToString());
            }
            else
            {
                finishSound = Functions.FinishSound.Success;
                message.Append(GetConversionCompleteText());

                if (Log.IsInfoEnabled)
                    Log.Info(message.ToString());
            }

            Functions.PlayFinishSound(finishSound);

            if (Log.IsTraceEnabled)
                Log.Trace(Resources.Main_OnConversionComplete_All_items_complete_);

            // The selected preset's frame size is passed as a Point, with X as the width and Y as
            // the height.
            extender.DoAction(Defs.ACT.OnAllItemsComplete, null, new Point(SelectedPreset.VideoWidth, SelectedPreset.VideoHeight), null);

            if (Log.IsTraceEnabled)
                Log.Trace(Resources.Main_OnConversionComplete_Post_convert_);

            extender.DoAction(Defs.ACT.PostConvert, this, GetOutputFolder(), errorCount);

            completed = extender.Get(Defs.PN.Completed);
            // firstrun stays true only if it was already true and the extender reports Completed
            // as true; a null or false value clears it.
            firstrun = firstrun && completed != null && (bool)completed;

            // A stored ShutDown value of 1 ends the method here: progress is hidden, shutdown
            // starts and the timer restarts at 50, so no summary line is shown. The default is 0
            // when the value is absent.
            if (ExtensionMethods.Get(provRootKey, Defs.PN.ShutDown, 0) == 1)
            {
                CreateProgress().HideAndClear();

                if (Log.IsTraceEnabled)
                    Log.Trace(Resources.Main_OnConversionComplete_Shutdown_started_);

                Functions.Shutdown(false, true);
                UpdateProgress(50);
                return;
            }

            // Zero errors gives the success line, fewer errors than list items gives the info
            // line, and anything else gives the error line. For example, 1 error among 3 items
            // gives info, while 3 errors among 3 items gives error.
            if (errorCount == 0)
                CreateProgress().AddProcessString(new ProcessingString(ProcessingString.StringKind.Success));
            else if (errorCount < FileListView.Items.Count)
                CreateProgress().AddProcessString((String)GetSomeFilesNotProcessedText(), FormProgress.CommonIcons.Info, CreateProgress().GetColor(ProgressColorKind.Current));
            else
                CreateProgress().AddProcessString((String)GetConversionFailedText(), FormProgress.CommonIcons.Error, CreateProgress().GetColor(ProgressColorKind.Error));

            CreateProgress().DisplayMode = ProgressDisplayMode.Completed;

            // On a first run, the dialog that was just marked completed is hidden at once and the
            // timer restarts at 0.
            if (firstrun)
            {
                CreateProgress().HideAndClear();

                if (Log.IsTraceEnabled)
                    Log.Trace(Resources.Main_OnConversionComplete_Progress_hidden_);

                UpdateProgress(0);
            }

            if (Log.IsTraceEnabled)
                Log.Trace(Resources.Main_OnConversionComplete_Finished_);
        }

        /// <summary>
        /// Runs on the UI thread and resets currentTimerValue to 0. It stores the target value in
        /// timerValue and then starts UpdateTimer.
        /// </summary>
        private void UpdateProgress(Int32 progress)
        {
            if (InvokeRequired)
            {
                Invoke(new VoidIntDelegate(UpdateProgress), new Object[] {progress});
            } 
            else
            {
                currentTimerValue = 0;
                timerValue = progress;
                UpdateTimer.Start();
            }
        }

        /// <summary>
        /// Rebuilds the category box using localized names, and falls back to the raw category key
        /// when the lookup gives null or an empty string. The previous selection is reapplied when
        /// it is still in range.
        /// </summary>
        private void FillCategories()
        {
            Int32 selectedIndex = ConversionCategoryBox.SelectedIndex;

            ConversionCategoryBox.Items.Clear();
            
            foreach (String category in presets.Categories)
            {
                String text = textResources.GetString(category);

                ConversionCategoryBox.Items.Add(String.IsNullOrEmpty(text) ? category : text);
            }

            // After Items.Clear the box's SelectedIndex is -1, so the stored index defaults to -1
            // when none exists. That value then falls through to the default category below.
            if (selectedIndex == -1)
                selectedIndex = ExtensionMethods.Get(GetProvider(), Defs.PN.LastCategoryIndex, ConversionCategoryBox.SelectedIndex);
            
            ConversionCategoryBox.SelectedIndex = (selectedIndex == -1 || selectedIndex >= ConversionCategoryBox.Items.Count) ? GetFormatIndex(presets.DefaultCategory) : selectedIndex;
        }

        /// <summary>
        /// Lists the presets whose Category equals the chosen category, in their original order. It
        /// restores the previous combo index if it is still valid, otherwise the stored
        /// LastPresetIndex, otherwise 0. An empty list leaves the selection unset.
        /// </summary>
        private void FillPresets(Int32 selectedIndex)
        {
            Int32 i;
            String lastcategory;
            Int32 lastpreset;
            IList<Preset> list;

            // An index past the end resets to 0; for example, with 4 categories, index 7 becomes
            // 0.
            if (selectedIndex >= presets.Categories.Count)
            {
                selectedIndex = 0;
            }

            if (selectedIndex == -1)
                return;

            // The old selection is captured before SetItems replaces the combo's items.
            i = ConversionPresetCombo.SelectedIndex;
            lastcategory = presets.Categories[selectedIndex];
            list = new List<Preset>();
        
            foreach (Preset j in presets.Presets)
            {
                if (!j.Category.Equals(lastcategory))
                    continue;
            
                list.Add(j);
            }
        
            ConversionPresetCombo.SetItems(GuiLib.CreateCustomItemsList(list));

            if (i != -1 && i < ConversionPresetCombo.Items.Count)
            {
                ConversionPresetCombo.SelectedIndex = i;
            }
            else if (ConversionPresetCombo.Items.Count > 0)
            {
                lastpreset = ExtensionMethods.Get(GetProvider(), Defs.PN.LastPresetIndex, 0);

                if (lastpreset != -1 && lastpreset < ConversionPresetCombo.Items.Count)
                    ConversionPresetCombo.SelectedIndex = lastpreset;
                else
                    ConversionPresetCombo.SelectedIndex = 0;
            }

            RefreshControl(ConversionPresetCombo);
        }
    }
}
