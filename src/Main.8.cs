/*
 * Builds the main window's controls, context menu, dialogs and timers, and wires their events to
 * handlers.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Runtime.CompilerServices;
using System.Drawing;
using DVDVideoSoft.Presets;
using DVDVideoSoft.DialogForms;
using DVDVideoSoft.AppFx;
using DVDVideoSoft.AppFx.Presets;
using DVDVideoSoft.AppFx.Dialogs;
using DVDVideoSoft.AppFx.Utils;
using DVDVideoSoft.AVConverter;
using DVDVideoSoft.Controls;

namespace FreeVideoToApp
{
    public sealed partial class Main : DvsMain
    {
		/// <summary>
		/// Layout stays suspended until every control is configured and added, so the form lays
		/// itself out once at the end.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Main));
			this.OutputFolderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
			this.AddFilesDialog = new System.Windows.Forms.OpenFileDialog();
			this.ItemsContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.AddFilesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.AddFilesSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.RemoveAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.RemoveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.FirstAudioTrackToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.AudioTrackSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.TagsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ListSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.SaveListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.LoadListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.PlaySeparator = new System.Windows.Forms.ToolStripSeparator();
			this.PlayToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.SelectionSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.SelectAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.InvertSelectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.OpenFileFolderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.SaveDlg = new System.Windows.Forms.SaveFileDialog();
			this.LoadDlg = new System.Windows.Forms.OpenFileDialog();
			this.UpdateTimer = new System.Windows.Forms.Timer(this.components);
			this.ButtonsToolTip = new System.Windows.Forms.ToolTip(this.components);
			this.EditPresetButton = new System.Windows.Forms.Button();
			this.MoveUpButton = new System.Windows.Forms.Button();
			this.MoveDownButton = new System.Windows.Forms.Button();
			this.OptionsButton = new System.Windows.Forms.Button();
			this.OpenOutputFolderButton = new System.Windows.Forms.Button();
			this.PlayerTimer = new System.Windows.Forms.Timer(this.components);
			this.OutputHintLabel = new System.Windows.Forms.Label();
			this.ConversionPresetCombo = new DVDVideoSoft.Controls.DoubleCombo();
			this.ConversionCategoryBox = new System.Windows.Forms.ComboBox();
			this.FormatLabel = new System.Windows.Forms.Label();
			this.DropHintLabel = new System.Windows.Forms.Label();
			this.RemoveAllButton = new System.Windows.Forms.Button();
			this.FileListView = new DVDVideoSoft.Controls.SkinListView();
			this.FileNameColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.FileInfoColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.RemoveButton = new System.Windows.Forms.Button();
			this.AddFilesButton = new System.Windows.Forms.Button();
			this.ConvertButton = new System.Windows.Forms.Button();
			this.OutputFolderTextBox = new System.Windows.Forms.TextBox();
			this.TagsButton = new System.Windows.Forms.Button();
			this.BrowseOutputFolderButton = new System.Windows.Forms.Button();
			this.OutputFolderLabel = new System.Windows.Forms.Label();
			SuspendControlLayout(this.ItemsContextMenu);
			SuspendControlLayout(this);
			// 
			// AddFilesDialog
			// 
			SetDialogMultiselect(this.AddFilesDialog, true);
			SetDialogRestoreDirectory(this.AddFilesDialog, true);
			// 
			// ItemsContextMenu
			// 
			AddToolStripItems(GetToolStripItems(this.ItemsContextMenu), new System.Windows.Forms.ToolStripItem[]
			{
				this.AddFilesToolStripMenuItem,
				this.AddFilesSeparator,
				this.RemoveAllToolStripMenuItem,
				this.RemoveToolStripMenuItem,
				this.FirstAudioTrackToolStripMenuItem,
				this.AudioTrackSeparator,
				this.TagsToolStripMenuItem,
				this.ListSeparator,
				this.SaveListToolStripMenuItem,
				this.LoadListToolStripMenuItem,
				this.PlaySeparator,
				this.PlayToolStripMenuItem,
				this.SelectionSeparator,
				this.SelectAllToolStripMenuItem,
				this.InvertSelectionToolStripMenuItem,
				this.OpenFileFolderToolStripMenuItem
			});
			SetControlName(this.ItemsContextMenu, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(4484));
			ApplyComponentResources(resources, this.ItemsContextMenu, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(4520));
			AddMenuOpening(this.ItemsContextMenu, new System.ComponentModel.CancelEventHandler(this.ItemsContextMenu_Opening));
			// 
			// AddFilesToolStripMenuItem
			// 
			SetToolStripItemName(this.AddFilesToolStripMenuItem, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(4556));
			ApplyComponentResources(resources, this.AddFilesToolStripMenuItem, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(4592));
			AddToolStripItemClick(this.AddFilesToolStripMenuItem, new System.EventHandler(this.AddFiles_Click));
			// 
			// AddFilesSeparator
			// 
			SetToolStripItemName(this.AddFilesSeparator, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(4628));
			ApplyComponentResources(resources, this.AddFilesSeparator, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(4670));
			// 
			// RemoveAllToolStripMenuItem
			// 
			SetToolStripItemName(this.RemoveAllToolStripMenuItem, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(4712));
			ApplyComponentResources(resources, this.RemoveAllToolStripMenuItem, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(4750));
			AddToolStripItemClick(this.RemoveAllToolStripMenuItem, new System.EventHandler(this.ClearList_Click));
			// 
			// RemoveToolStripMenuItem
			// 
			SetToolStripItemName(this.RemoveToolStripMenuItem, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(4788));
			ApplyComponentResources(resources, this.RemoveToolStripMenuItem, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(4820));
			AddToolStripItemClick(this.RemoveToolStripMenuItem, new System.EventHandler(this.RemoveSelected_Click));
			// 
			// FirstAudioTrackToolStripMenuItem
			// 
			SetToolStripItemName(this.FirstAudioTrackToolStripMenuItem, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(4852));
			ApplyComponentResources(resources, this.FirstAudioTrackToolStripMenuItem, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(4890));
			AddToolStripItemClick(this.FirstAudioTrackToolStripMenuItem, new System.EventHandler(this.FirstAudioTrack_Click));
			// 
			// AudioTrackSeparator
			// 
			SetToolStripItemName(this.AudioTrackSeparator, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(4928));
			ApplyComponentResources(resources, this.AudioTrackSeparator, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(4970));
			// 
			// TagsToolStripMenuItem
			// 
			SetToolStripItemName(this.TagsToolStripMenuItem, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(5012));
			ApplyComponentResources(resources, this.TagsToolStripMenuItem, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(5058));
			AddToolStripItemClick(this.TagsToolStripMenuItem, new System.EventHandler(this.Tags_Click));
			// 
			// ListSeparator
			// 
			SetToolStripItemName(this.ListSeparator, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(5104));
			ApplyComponentResources(resources, this.ListSeparator, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(5146));
			// 
			// SaveListToolStripMenuItem
			// 
			SetToolStripItemName(this.SaveListToolStripMenuItem, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(5188));
			ApplyComponentResources(resources, this.SaveListToolStripMenuItem, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(5224));
			AddToolStripItemClick(this.SaveListToolStripMenuItem, new System.EventHandler(this.ExportMenuItem_Click));
			// 
			// LoadListToolStripMenuItem
			// 
			SetToolStripItemName(this.LoadListToolStripMenuItem, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(5260));
			ApplyComponentResources(resources, this.LoadListToolStripMenuItem, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(5314));
			AddToolStripItemClick(this.LoadListToolStripMenuItem, new System.EventHandler(this.ImportMenuItem_Click));
			// 
			// PlaySeparator
			// 
			SetToolStripItemName(this.PlaySeparator, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(5368));
			ApplyComponentResources(resources, this.PlaySeparator, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(5410));
			// 
			// PlayToolStripMenuItem
			// 
			SetToolStripItemName(this.PlayToolStripMenuItem, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(5452));
			ApplyComponentResources(resources, this.PlayToolStripMenuItem, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(5498));
			AddToolStripItemClick(this.PlayToolStripMenuItem, new System.EventHandler(this.PlayAudio_Click));
			// 
			// SelectionSeparator
			// 
			SetToolStripItemName(this.SelectionSeparator, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(5544));
			ApplyComponentResources(resources, this.SelectionSeparator, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(5620));
			// 
			// SelectAllToolStripMenuItem
			// 
			SetToolStripItemName(this.SelectAllToolStripMenuItem, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(5696));
			ApplyComponentResources(resources, this.SelectAllToolStripMenuItem, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(5758));
			AddToolStripItemClick(this.SelectAllToolStripMenuItem, new System.EventHandler(this.SelectAll_Click));
			// 
			// InvertSelectionToolStripMenuItem
			// 
			SetToolStripItemName(this.InvertSelectionToolStripMenuItem, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(5820));
			ApplyComponentResources(resources, this.InvertSelectionToolStripMenuItem, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(5884));
			AddToolStripItemClick(this.InvertSelectionToolStripMenuItem, new System.EventHandler(this.InvertSelection_Click));
			// 
			// OpenFileFolderToolStripMenuItem
			// 
			SetToolStripItemName(this.OpenFileFolderToolStripMenuItem, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(5948));
			ApplyComponentResources(resources, this.OpenFileFolderToolStripMenuItem, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(6012));
			AddToolStripItemClick(this.OpenFileFolderToolStripMenuItem, new System.EventHandler(this.OpenFileFolder_Click));
			// 
			// SaveDlg
			// 
			SetDialogDefaultExt(this.SaveDlg, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(6076));
			ApplyComponentResources(resources, this.SaveDlg, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(6088));
			// 
			// LoadDlg
			// 
			ApplyComponentResources(resources, this.LoadDlg, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(6128));
			// 
			// UpdateTimer
			// 
			AddTimerTick(this.UpdateTimer, new System.EventHandler(this.UpdateTimer_Tick));
			// 
			// EditPresetButton
			// 
			ApplyComponentResources(resources, this.EditPresetButton, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(6168));
			SetControlName(this.EditPresetButton, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(6208));
			SetControlToolTip(this.ButtonsToolTip, this.EditPresetButton, GetResourceString(resources, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(6248)));
			SetUseVisualStyleBackColor(this.EditPresetButton, true);
			AddControlClick(this.EditPresetButton, new System.EventHandler(this.EditPresetButtonClick));
			// 
			// MoveUpButton
			// 
			ApplyComponentResources(resources, this.MoveUpButton, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(6304));
			SetControlName(this.MoveUpButton, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(6332));
			SetControlToolTip(this.ButtonsToolTip, this.MoveUpButton, GetResourceString(resources, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(6360)));
			SetUseVisualStyleBackColor(this.MoveUpButton, true);
			AddControlClick(this.MoveUpButton, new System.EventHandler(this.MoveBeforeSelectedItem));
			// 
			// MoveDownButton
			// 
			ApplyComponentResources(resources, this.MoveDownButton, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(6404));
			SetControlName(this.MoveDownButton, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(6436));
			SetControlToolTip(this.ButtonsToolTip, this.MoveDownButton, GetResourceString(resources, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(6468)));
			SetUseVisualStyleBackColor(this.MoveDownButton, true);
			AddControlClick(this.MoveDownButton, new System.EventHandler(this.MoveDownSelectedItem));
			// 
			// OptionsButton
			// 
			ApplyComponentResources(resources, this.OptionsButton, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(6516));
			SetControlName(this.OptionsButton, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(6544));
			SetControlToolTip(this.ButtonsToolTip, this.OptionsButton, GetResourceString(resources, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(6572)));
			SetUseVisualStyleBackColor(this.OptionsButton, true);
			AddControlClick(this.OptionsButton, new System.EventHandler(this.Options_Click));
			// 
			// OpenOutputFolderButton
			// 
			ApplyComponentResources(resources, this.OpenOutputFolderButton, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(6616));
			SetControlName(this.OpenOutputFolderButton, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(6644));
			SetControlToolTip(this.ButtonsToolTip, this.OpenOutputFolderButton, GetResourceString(resources, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(6672)));
			SetUseVisualStyleBackColor(this.OpenOutputFolderButton, true);
			AddControlClick(this.OpenOutputFolderButton, new System.EventHandler(this.OpenOutputFolder_Click));
			// 
			// PlayerTimer
			// 
			AddTimerTick(this.PlayerTimer, new System.EventHandler(this.PlayerTimer_Tick));
			// 
			// OutputHintLabel
			// 
			SetControlBackColor(this.OutputHintLabel, GetTransparentColor());
			ApplyComponentResources(resources, this.OutputHintLabel, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(6716));
			SetControlName(this.OutputHintLabel, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(6746));
			// 
			// ConversionPresetCombo
			// 
			SetComboDrawMode(this.ConversionPresetCombo, System.Windows.Forms.DrawMode.OwnerDrawVariable);
			SetComboDropDownStyle(this.ConversionPresetCombo, System.Windows.Forms.ComboBoxStyle.DropDownList);
			this.ConversionPresetCombo.DynamicItemHeight = true;
			ApplyComponentResources(resources, this.ConversionPresetCombo, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(6776));
			SetComboFormattingEnabled(this.ConversionPresetCombo, true);
			this.ConversionPresetCombo.Line1Font = new System.Drawing.Font(j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(6802), 8.1F);
			this.ConversionPresetCombo.Line2Font = new System.Drawing.Font(j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(6818), 7.9F);
			SetControlMaximumSize(this.ConversionPresetCombo, new System.Drawing.Size(560, 0));
			SetControlName(this.ConversionPresetCombo, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(6834));
			this.ConversionPresetCombo.PreciseHeight = 30;
			// 
			// ConversionCategoryBox
			// 
			SetComboDropDownStyle(this.ConversionCategoryBox, System.Windows.Forms.ComboBoxStyle.DropDownList);
			ApplyComponentResources(resources, this.ConversionCategoryBox, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(6860));
			SetComboFormattingEnabled(this.ConversionCategoryBox, true);
			SetControlName(this.ConversionCategoryBox, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(6890));
			// This starts the category box with empty text. Its items are filled elsewhere.
			SetControlText(this.ConversionCategoryBox, "");
			AddComboSelectionChangeCommitted(this.ConversionCategoryBox, new System.EventHandler(this.Category_OnSelectionChanged));
			// 
			// FormatLabel
			// 
			ApplyComponentResources(resources, this.FormatLabel, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(6920));
			SetControlBackColor(this.FormatLabel, GetTransparentColor());
			SetControlName(this.FormatLabel, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(6950));
			// 
			// DropHintLabel
			// 
			SetControlBackColor(this.DropHintLabel, GetTransparentColor());
			ApplyComponentResources(resources, this.DropHintLabel, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(6980));
			SetControlName(this.DropHintLabel, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(7010));
			// 
			// RemoveAllButton
			// 
			ApplyComponentResources(resources, this.RemoveAllButton, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(7040));
			SetControlName(this.RemoveAllButton, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(7070));
			SetUseVisualStyleBackColor(this.RemoveAllButton, true);
			AddControlClick(this.RemoveAllButton, new System.EventHandler(this.ClearList_Click));
			// 
			// FileListView
			// 
			SetControlAllowDrop(this.FileListView, true);
			AddListViewColumns(GetListViewColumns(this.FileListView), new System.Windows.Forms.ColumnHeader[]
			{
				this.FileNameColumnHeader,
				this.FileInfoColumnHeader
			});
			SetControlContextMenu(this.FileListView, this.ItemsContextMenu);
			this.FileListView.DrawBackgroundImage = true;
			SetListViewFullRowSelect(this.FileListView, true);
			SetListViewHeaderStyle(this.FileListView, System.Windows.Forms.ColumnHeaderStyle.None);
			SetListViewHideSelection(this.FileListView, false);
			ApplyComponentResources(resources, this.FileListView, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(7100));
			SetControlName(this.FileListView, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(7124));
			SetListViewUseCompatibleStateImageBehavior(this.FileListView, false);
			SetListViewView(this.FileListView, System.Windows.Forms.View.Details);
			AddListViewSelectedIndexChanged(this.FileListView, new System.EventHandler(this.FileListView_SelectedIndexChanged));
			AddControlDragDrop(this.FileListView, new System.Windows.Forms.DragEventHandler(this.FilesListViewDragDrop));
			AddControlDragOver(this.FileListView, new System.Windows.Forms.DragEventHandler(this.FilesListViewDragOver));
			AddControlMouseDown(this.FileListView, new System.Windows.Forms.MouseEventHandler(this.FileList_MouseDown));
			// 
			// FileNameColumnHeader
			// 
			ApplyComponentResources(resources, this.FileNameColumnHeader, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(7148));
			// 
			// RemoveButton
			// 
			ApplyComponentResources(resources, this.RemoveButton, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(7178));
			SetControlName(this.RemoveButton, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(7206));
			SetUseVisualStyleBackColor(this.RemoveButton, true);
			AddControlClick(this.RemoveButton, new System.EventHandler(this.RemoveSelected_Click));
			// 
			// AddFilesButton
			// 
			SetControlBackColor(this.AddFilesButton, GetControlColor());
			ApplyComponentResources(resources, this.AddFilesButton, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(7234));
			SetControlName(this.AddFilesButton, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(7266));
			SetUseVisualStyleBackColor(this.AddFilesButton, true);
			AddControlClick(this.AddFilesButton, new System.EventHandler(this.AddFiles_Click));
			// 
			// ConvertButton
			// 
			ApplyComponentResources(resources, this.ConvertButton, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(7298));
			SetControlName(this.ConvertButton, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(7328));
			SetUseVisualStyleBackColor(this.ConvertButton, true);
			AddControlClick(this.ConvertButton, new System.EventHandler(this.Convert_Click));
			// 
			// OutputFolderTextBox
			// 
			SetControlBackColor(this.OutputFolderTextBox, GetWindowColor());
			ApplyComponentResources(resources, this.OutputFolderTextBox, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(7358));
			SetControlName(this.OutputFolderTextBox, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(7394));
			AddControlTextChanged(this.OutputFolderTextBox, new System.EventHandler(this.OutputTextboxTextChanged));
			// 
			// TagsButton
			// 
			ApplyComponentResources(resources, this.TagsButton, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(7430));
			SetControlName(this.TagsButton, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(7454));
			SetUseVisualStyleBackColor(this.TagsButton, true);
			AddControlClick(this.TagsButton, new System.EventHandler(this.Tags_Click));
			// 
			// BrowseOutputFolderButton
			// 
			ApplyComponentResources(resources, this.BrowseOutputFolderButton, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(7478));
			SetControlName(this.BrowseOutputFolderButton, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(7514));
			SetUseVisualStyleBackColor(this.BrowseOutputFolderButton, true);
			AddControlClick(this.BrowseOutputFolderButton, new System.EventHandler(this.buttonChange_Click));
			// 
			// OutputFolderLabel
			// 
			ApplyComponentResources(resources, this.OutputFolderLabel, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(7550));
			SetControlBackColor(this.OutputFolderLabel, GetTransparentColor());
			SetControlName(this.OutputFolderLabel, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(7576));
			// 
			// Main
			// 
			SetAutoScaleMode(this, System.Windows.Forms.AutoScaleMode.None);
			ApplyComponentResources(resources, this, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(7602));
			AddControl(GetControls(this), this.OutputHintLabel);
			AddControl(GetControls(this), this.EditPresetButton);
			AddControl(GetControls(this), this.ConversionPresetCombo);
			AddControl(GetControls(this), this.MoveUpButton);
			AddControl(GetControls(this), this.MoveDownButton);
			AddControl(GetControls(this), this.ConversionCategoryBox);
			AddControl(GetControls(this), this.FormatLabel);
			AddControl(GetControls(this), this.DropHintLabel);
			AddControl(GetControls(this), this.RemoveAllButton);
			AddControl(GetControls(this), this.FileListView);
			AddControl(GetControls(this), this.RemoveButton);
			AddControl(GetControls(this), this.AddFilesButton);
			AddControl(GetControls(this), this.ConvertButton);
			AddControl(GetControls(this), this.OutputFolderTextBox);
			AddControl(GetControls(this), this.TagsButton);
			AddControl(GetControls(this), this.OptionsButton);
			AddControl(GetControls(this), this.OpenOutputFolderButton);
			AddControl(GetControls(this), this.BrowseOutputFolderButton);
			AddControl(GetControls(this), this.OutputFolderLabel);
			SetFormBorderStyle(this, System.Windows.Forms.FormBorderStyle.FixedDialog);
			SetFormMaximizeBox(this, false);
			SetFormName(this, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(7616));
			AddFormActivated(this, new System.EventHandler(this.Main_Activated));
			AddFormLoad(this, new System.EventHandler(this.Main_Load));
			AddFormShown(this, new System.EventHandler(this.Main_Shown));
			ResumeControlLayout(this.ItemsContextMenu, false);
			ResumeFormLayout(this, false);
			PerformControlLayout(this);
		}
    }
}
