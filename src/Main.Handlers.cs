/*
 * Event handlers for the conversion window: importing a file list, validating the output folder,
 * drag-and-drop, reordering queued files and editing presets. Imported or dropped paths go through
 * AddItemToList, which reports rejections as FileAdditionException. Category, preset and
 * output-folder choices are stored through GetProvider(), and the output folder is also written to
 * the registry once validated. The preset editor receives tempProvider, which holds the converter
 * capability and the extender, and the handler rebuilds the category and preset combos after the
 * editor returns.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;

using DVDVideoSoft.AppFx;
using DVDVideoSoft.AppFxApi;
using static DVDVideoSoft.AppFxApi.Defs;
using DVDVideoSoft.PresetEditor;

using DVDVideoSoft.Utils;

namespace FreeVideoToApp
{
	/// <summary>
	/// Handles application logic
	/// </summary>
	public sealed partial class Main : DvsMain
	{
		/// <summary>
		/// Handles the Load list menu item: loads a list of files to convert
		/// </summary>
		/// <param name="o">sender</param>
		/// <param name="e">event data</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ImportMenuItem_Click(Object o, EventArgs e)
		{
			if (LoadDlg.ShowDialog(this) != DialogResult.OK)
				return;

			// The current list is cleared before import, so the loaded file replaces the queue
			// rather than adding to it.
			ClearList_Click(o, e);

			StringBuilder failStr = new StringBuilder();

			StreamReader reader = new StreamReader(LoadDlg.FileName);
			String temp;
			// Reading stops at end of file or at the first empty line, whichever comes first.
			while (!String.IsNullOrEmpty(temp = reader.ReadLine()))
			{
				try
				{
					AddItemToList(temp);
				}
				catch (DVDVideoSoft.AppFxApi.FileAdditionException ex)
				{
					// Each failed path adds its own message to failStr. Only AlreadyExist adds the
					// second half of the sentence; for any other error type the fragment stays as
					// is and the exception is logged.
					failStr.AppendFormat(Localization._["Message:File '{0}' hasn't"], Path.GetFileName(temp));

					switch (ex.ErrorType)
					{
						case FileAdditionException.ErrorTypeEnum.AlreadyExist:
							failStr.Append(Localization._["Message:added to list because the item with the same path already exists"]);
							break;
						default:
							if (Log.IsErrorEnabled)
								Log.Error("unexpected exception occurred", ex);
							break;
					}
				}
			}
			reader.Close();

			// All rejections are shown together in one warning after the whole file has been read.
			if (failStr.Length > 0)
			{
				Warning(failStr.ToString());
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OutputTextboxTextChanged(Object o, EventArgs e)
		{
			// Focus returns to the box whenever validation fails or has to replace the typed path.
			if (!OutputTextboxValidation())
				OutputFolderTextBox.Focus();
		}

		// OutputTextboxValidation - check existance and access rights

		[MethodImpl(MethodImplOptions.NoInlining)]
		private bool OutputTextboxValidation()
		{
			String oldPath = GetProvider().Get<String>(PN.OutputFolder.ToString(), "");
			String sPath = null;

			// If the text matches the stored folder, ignoring case, nothing needs to be checked or
			// saved.
			if (String.Compare(oldPath, OutputFolderTextBox.Text, true) == 0)
				return true;

			try
			{
				Directory.Exists(OutputFolderTextBox.Text);
			}
			catch (ArgumentException ex)
			{
				if (Log.IsErrorEnabled)
					Log.Error("exception while validate path", ex, "initial ABLue");
				OutputFolderTextBox.Text = oldPath;
				return false;
			}

			// An empty or missing folder reverts the box to the previously stored path.
			if (String.Equals(OutputFolderTextBox.Text, "") || !Directory.Exists(OutputFolderTextBox.Text))
			{
				OutputFolderTextBox.Text = oldPath;
			}

			if (!OutputFolderTextBox.Text.StartsWith(@"%personal%"))
				OutputFolderTextBox.Text += "";

			sPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

			// check current folder access rights
			if (!DVDVideoSoft.Utils.FileUtils.CreateDirectoryWithAlternate(OutputFolderTextBox.Text, sPath))
			{
				if (!SetDefaultOutputFolder(sPath))
				{
					return false;
				}
				GetProvider().Set(PN.OutputFolder, sPath);
				OutputFolderTextBox.Text = sPath;
				return false;
			}

			// The provider and the registry are updated only on success.
			GetProvider().Set(PN.OutputFolder, OutputFolderTextBox.Text);
			registry.SetValueSafe(PN.OutputFolder.ToString(), OutputFolderTextBox.Text);

			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Category_OnSelectionChanged(Object o, EventArgs e)
		{
			// The preset list is refilled first; the category index is then saved so it can be
			// restored later.
			FillPresets(((ComboBox)o).SelectedIndex);
			GetProvider().Set(PN.LastCategoryIndex, ((ComboBox)o).SelectedIndex);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void MainWindowActivated(Object sender, EventArgs e)
		{
			if (Log.IsTraceEnabled) Log.Trace("Activated");
			extender.DoAction(ACT.CheckButtonsState, null, null, null);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void MainWindowDeactivate(object sender, EventArgs e)
		{

		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void FilesListViewDragDrop(Object o, DragEventArgs e)
		{
			string[] temps;
			if (e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				temps = (string[])e.Data.GetData(DataFormats.FileDrop);
			}
			else
			{
				return;
			}
			for (int i = 0; i < temps.Length; i++)
			{
				// This is a plain substring test of the lowercased extension against the dialog's
				// filter string, so ".mp4" is accepted if "mp4" appears anywhere in the filter.
				// Rejected additions are only logged, never shown to the user.
				if (AddFilesDialog.Filter.Contains(Path.GetExtension(temps[i]).ToLower()))
				{
					try
					{
						AddItemToList(temps[i]);
					}
					catch (FileAdditionException ex)
					{
						if (Log.IsErrorEnabled) Log.Error("FilesListViewDragDrop(): " + ex.Message);
					}
				}
			}
			// After dropping, the view scrolls to the last item, and column widths and button
			// states are recalculated.
			if (FileListView.Items.Count > 0)
				FileListView.EnsureVisible(FileListView.Items.Count - 1);
			layoutAdjuster.SourceListColWidth();
			UpdateButtonsState();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void FilesListViewDragOver(Object o, DragEventArgs e)
		{
			e.Effect = DragDropEffects.Copy;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void MoveBeforeSelectedItem(Object o, EventArgs e)
		{
			FileListView.SuspendLayout();

			// Nothing moves when the topmost selected item is already at index 0.
			if (FileListView.SelectedIndices.Count != 0 && FileListView.SelectedIndices[0] < 1)
			{
				FileListView.Focus();
				FileListView.ResumeLayout();
				return;
			}

			foreach (int index in FileListView.SelectedIndices)
			{
				// Clones are swapped in so that no ListViewItem instance ever occupies two
				// positions at once.
				ListViewItem vi = FileListView.Items[index].Clone() as ListViewItem;
				FileListView.Items[index] = FileListView.Items[index - 1].Clone() as ListViewItem;
				FileListView.Items[index - 1] = vi;
				FileListView.Focus();
				FileListView.Items[index].Selected = false;
				DeactivateCheckerProperty(FileListView.Items[index - 1], true);
				FileListView.Items[index - 1].Selected = true;
				RefreshItem(FileListView.Items[index - 1]);
			}

			FileListView.ResumeLayout();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void MoveDownSelectedItem(Object o, EventArgs e)
		{
			FileListView.SuspendLayout();

			int nSelectedCount = FileListView.SelectedIndices.Count;

			// The last selected index is checked against Count - 2, so with 5 items a selection
			// that includes index 4 makes no move.
			if (nSelectedCount != 0 && FileListView.SelectedIndices[nSelectedCount - 1] > FileListView.Items.Count - 2)
			{
				FileListView.Focus();
				FileListView.ResumeLayout();
				return;
			}

			// Moving from the last selected index upward means each item swaps into a slot that
			// has already been vacated. For selection 1,2 in 4 items, 2 swaps with 3 first, then 1
			// with 2.
			for (int i = nSelectedCount - 1; i >= 0; i--)
			{
				int index = FileListView.SelectedIndices[i];
				ListViewItem vi = FileListView.Items[index].Clone() as ListViewItem;
				FileListView.Items[index] = FileListView.Items[index + 1].Clone() as ListViewItem;
				FileListView.Items[index + 1] = vi;
				FileListView.Focus();
				FileListView.Items[index].Selected = false;
				DeactivateCheckerProperty(FileListView.Items[index + 1], true);
				FileListView.Items[index + 1].Selected = true;
				RefreshItem(FileListView.Items[index + 1]);
			}

			FileListView.ResumeLayout();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void EditPresetButtonClick(object o, EventArgs e)
		{
			IPresetEditor editor = CreatePresetEditor();
			if (editor == null)
				return;

			// Both indices are saved before the editor opens so the same positions can be restored
			// after the combos are rebuilt.
			int categoryIndex = ConversionCategoryBox.SelectedIndex;
			int presetIndex = ConversionPresetCombo.SelectedIndex;

			tempProvider.Set(editor.CapabilityKey, CreateAVConverter().GetCapability());

			// A DummyExtender is never handed to the editor, and an extender already stored is not
			// replaced.
			if (!(extender is DummyExtender) && !tempProvider.ContainsKey(editor.ExtenderKey))
			{
				tempProvider.Set(editor.ExtenderKey, extender);
			}

			editor.Presets = presets;

			Preset preSelected = null;

			if (ConversionPresetCombo.SelectedItem != null)
			{
				preSelected = (ConversionPresetCombo.SelectedItem as CustomListItem<CustomListItemRow>).Object as Preset;
			}
			else
			{
				// With no preset selected, the editor starts from a new empty Preset.
				preSelected = new Preset();
			}

			Preset pOut;

			if (editor.ShowModal(this, tempProvider, preSelected, out pOut))
			{
				presets = editor.Presets;
				presets.Save();

				FillPresets(ConversionCategoryBox.SelectedIndex);
				ConversionCategoryBox.Items.Clear();

				foreach (String s in presets.Categories)
				{
					ConversionCategoryBox.Items.Add(s);
				}

				// If the edited category list is now shorter, the selection falls back to the
				// first category.
				if (categoryIndex >= ConversionCategoryBox.Items.Count)
					categoryIndex = 0;

				FillFormatCombo();
				ConversionCategoryBox.SelectedIndex = categoryIndex;

				// The old preset index is restored only when it is above 0 and still in range;
				// otherwise the first preset is selected, or -1 if the list is empty.
				if (presetIndex < ConversionPresetCombo.Items.Count && presetIndex > 0)
					ConversionPresetCombo.SelectedIndex = presetIndex;
				else
					ConversionPresetCombo.SelectedIndex = ConversionPresetCombo.Items.Count > 0 ? 0 : -1;

				ConversionPresetCombo.Refresh();
				ConversionCategoryBox.Refresh();
			}

			// A preset returned by the editor is selected even when the dialog result was not
			// accepted.
			if (pOut != null)
				SelectPreset(pOut);
		}
	}
}
