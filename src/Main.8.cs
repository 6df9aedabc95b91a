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
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void Z2Vh6eH7Dj()
		{
			// Components built on this container (the context menu, both timers, the tooltip) are
			// disposed along with it. Controls are not added to it; they are owned through the
			// form's control collection instead.
			this.components = new System.ComponentModel.Container();
			// Resources keyed to this form are applied to each component below, so a renamed field
			// must keep its resource keys in step or it loses its stored layout and text.
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Main));
			this.OutputFolderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
			this.AddFilesDialog = new System.Windows.Forms.OpenFileDialog();
			// Every component is created before any is configured, because the menu's item list,
			// the list view's columns and the tooltip assignments refer to objects built further
			// down.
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
			// This call and the next run after every field exists and before any property is set;
			// the closing calls at the end of the method pair with them.
			SuspendControlLayout(this.ItemsContextMenu);
			SuspendControlLayout(this);
			// 
			// AddFilesDialog
			// 
			mNpnPTZZO0EjPjrb8dE(this.AddFilesDialog, true);
			rbqw1aZMyF9D9swxN6Q(this.AddFilesDialog, true);
			// 
			// ItemsContextMenu
			// 
			JIaEVCZC0HQjgGCx55d(GetToolStripItems(this.ItemsContextMenu), new System.Windows.Forms.ToolStripItem[]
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
			mh4OCXZijdN65imZ8Jr(this.ItemsContextMenu, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(4484));
			bg8XgqZdDJv8aQdu50V(resources, this.ItemsContextMenu, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(4520));
			// The handler takes a CancelEventHandler, so it can stop the menu from opening, for
			// example when there is nothing under the cursor.
			wYFdHeZ8W9CYtUoxiel(this.ItemsContextMenu, new System.ComponentModel.CancelEventHandler(this.ItemsContextMenu_Opening));
			// 
			// AddFilesToolStripMenuItem
			// 
			bk(this.AddFilesToolStripMenuItem, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(4556));
			bg8XgqZdDJv8aQdu50V(resources, this.AddFilesToolStripMenuItem, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(4592));
			// This menu item and the button set up below share one click handler, so both run the
			// same action. A change to the handler affects both.
			DewosKZaBlXaJDFiOYV(this.AddFilesToolStripMenuItem, new System.EventHandler(this.AddFiles_Click));
			// 
			// AddFilesSeparator
			// 
			bk(this.AddFilesSeparator, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(4628));
			bg8XgqZdDJv8aQdu50V(resources, this.AddFilesSeparator, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(4670));
			// 
			// RemoveAllToolStripMenuItem
			// 
			bk(this.RemoveAllToolStripMenuItem, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(4712));
			bg8XgqZdDJv8aQdu50V(resources, this.RemoveAllToolStripMenuItem, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(4750));
			DewosKZaBlXaJDFiOYV(this.RemoveAllToolStripMenuItem, new System.EventHandler(this.ClearList_Click));
			// 
			// RemoveToolStripMenuItem
			// 
			bk(this.RemoveToolStripMenuItem, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(4788));
			bg8XgqZdDJv8aQdu50V(resources, this.RemoveToolStripMenuItem, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(4820));
			// This handler is shared with a button below.
			DewosKZaBlXaJDFiOYV(this.RemoveToolStripMenuItem, new System.EventHandler(this.RemoveSelected_Click));
			// 
			// FirstAudioTrackToolStripMenuItem
			// 
			bk(this.FirstAudioTrackToolStripMenuItem, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(4852));
			bg8XgqZdDJv8aQdu50V(resources, this.FirstAudioTrackToolStripMenuItem, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(4890));
			DewosKZaBlXaJDFiOYV(this.FirstAudioTrackToolStripMenuItem, new System.EventHandler(this.FirstAudioTrack_Click));
			// 
			// AudioTrackSeparator
			// 
			bk(this.AudioTrackSeparator, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(4928));
			bg8XgqZdDJv8aQdu50V(resources, this.AudioTrackSeparator, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(4970));
			// 
			// TagsToolStripMenuItem
			// 
			bk(this.TagsToolStripMenuItem, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(5012));
			bg8XgqZdDJv8aQdu50V(resources, this.TagsToolStripMenuItem, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(5058));
			// This handler is shared with a button below.
			DewosKZaBlXaJDFiOYV(this.TagsToolStripMenuItem, new System.EventHandler(this.Tags_Click));
			// 
			// ListSeparator
			// 
			bk(this.ListSeparator, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(5104));
			bg8XgqZdDJv8aQdu50V(resources, this.ListSeparator, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(5146));
			// 
			// SaveListToolStripMenuItem
			// 
			bk(this.SaveListToolStripMenuItem, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(5188));
			bg8XgqZdDJv8aQdu50V(resources, this.SaveListToolStripMenuItem, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(5224));
			DewosKZaBlXaJDFiOYV(this.SaveListToolStripMenuItem, new System.EventHandler(this.ExportMenuItem_Click));
			// 
			// LoadListToolStripMenuItem
			// 
			bk(this.LoadListToolStripMenuItem, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(5260));
			bg8XgqZdDJv8aQdu50V(resources, this.LoadListToolStripMenuItem, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(5314));
			DewosKZaBlXaJDFiOYV(this.LoadListToolStripMenuItem, new System.EventHandler(this.BrowseButtonClick));
			// 
			// PlaySeparator
			// 
			bk(this.PlaySeparator, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(5368));
			bg8XgqZdDJv8aQdu50V(resources, this.PlaySeparator, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(5410));
			// 
			// PlayToolStripMenuItem
			// 
			bk(this.PlayToolStripMenuItem, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(5452));
			bg8XgqZdDJv8aQdu50V(resources, this.PlayToolStripMenuItem, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(5498));
			DewosKZaBlXaJDFiOYV(this.PlayToolStripMenuItem, new System.EventHandler(this.PlayAudio_Click));
			// 
			// SelectionSeparator
			// 
			bk(this.SelectionSeparator, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(5544));
			bg8XgqZdDJv8aQdu50V(resources, this.SelectionSeparator, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(5620));
			// 
			// SelectAllToolStripMenuItem
			// 
			bk(this.SelectAllToolStripMenuItem, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(5696));
			bg8XgqZdDJv8aQdu50V(resources, this.SelectAllToolStripMenuItem, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(5758));
			DewosKZaBlXaJDFiOYV(this.SelectAllToolStripMenuItem, new System.EventHandler(this.SelectAll_Click));
			// 
			// InvertSelectionToolStripMenuItem
			// 
			bk(this.InvertSelectionToolStripMenuItem, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(5820));
			bg8XgqZdDJv8aQdu50V(resources, this.InvertSelectionToolStripMenuItem, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(5884));
			DewosKZaBlXaJDFiOYV(this.InvertSelectionToolStripMenuItem, new System.EventHandler(this.InvertSelection_Click));
			// 
			// OpenFileFolderToolStripMenuItem
			// 
			bk(this.OpenFileFolderToolStripMenuItem, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(5948));
			bg8XgqZdDJv8aQdu50V(resources, this.OpenFileFolderToolStripMenuItem, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(6012));
			DewosKZaBlXaJDFiOYV(this.OpenFileFolderToolStripMenuItem, new System.EventHandler(this.OpenFileFolder_Click));
			// 
			// SaveDlg
			// 
			NwRlYyZRcw5B6iCavgY(this.SaveDlg, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(6076));
			bg8XgqZdDJv8aQdu50V(resources, this.SaveDlg, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(6088));
			// 
			// LoadDlg
			// 
			bg8XgqZdDJv8aQdu50V(resources, this.LoadDlg, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(6128));
			// 
			// UpdateTimer
			// 
			G0GSAwZ0Z35djFZXh3r(this.UpdateTimer, new System.EventHandler(this.UpdateTimer_Tick));
			// 
			// EditPresetButton
			// 
			bg8XgqZdDJv8aQdu50V(resources, this.EditPresetButton, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(6168));
			mh4OCXZijdN65imZ8Jr(this.EditPresetButton, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(6208));
			// Each button gets its tooltip text from resources through the one shared ToolTip. A
			// new button needs its own entry there to show a hint.
			EYHZ4EZgAUNjrJ0SrN9(this.ButtonsToolTip, this.EditPresetButton, GetResourceString(resources, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(6248)));
			WCJouhZPlXVDgj9Uk2D(this.EditPresetButton, true);
			oL8VuJZc4Iq8j5WVJ84(this.EditPresetButton, new System.EventHandler(this.AddPresetButtonClick));
			// 
			// MoveUpButton
			// 
			bg8XgqZdDJv8aQdu50V(resources, this.MoveUpButton, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(6304));
			mh4OCXZijdN65imZ8Jr(this.MoveUpButton, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(6332));
			EYHZ4EZgAUNjrJ0SrN9(this.ButtonsToolTip, this.MoveUpButton, GetResourceString(resources, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(6360)));
			WCJouhZPlXVDgj9Uk2D(this.MoveUpButton, true);
			oL8VuJZc4Iq8j5WVJ84(this.MoveUpButton, new System.EventHandler(this.MoveBeforeSelectedItem));
			// 
			// MoveDownButton
			// 
			bg8XgqZdDJv8aQdu50V(resources, this.MoveDownButton, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(6404));
			mh4OCXZijdN65imZ8Jr(this.MoveDownButton, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(6436));
			EYHZ4EZgAUNjrJ0SrN9(this.ButtonsToolTip, this.MoveDownButton, GetResourceString(resources, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(6468)));
			WCJouhZPlXVDgj9Uk2D(this.MoveDownButton, true);
			oL8VuJZc4Iq8j5WVJ84(this.MoveDownButton, new System.EventHandler(this.MoveDownSelectedItem));
			// 
			// OptionsButton
			// 
			bg8XgqZdDJv8aQdu50V(resources, this.OptionsButton, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(6516));
			mh4OCXZijdN65imZ8Jr(this.OptionsButton, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(6544));
			EYHZ4EZgAUNjrJ0SrN9(this.ButtonsToolTip, this.OptionsButton, GetResourceString(resources, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(6572)));
			WCJouhZPlXVDgj9Uk2D(this.OptionsButton, true);
			oL8VuJZc4Iq8j5WVJ84(this.OptionsButton, new System.EventHandler(this.Options_Click));
			// 
			// OpenOutputFolderButton
			// 
			bg8XgqZdDJv8aQdu50V(resources, this.OpenOutputFolderButton, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(6616));
			mh4OCXZijdN65imZ8Jr(this.OpenOutputFolderButton, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(6644));
			EYHZ4EZgAUNjrJ0SrN9(this.ButtonsToolTip, this.OpenOutputFolderButton, GetResourceString(resources, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(6672)));
			WCJouhZPlXVDgj9Uk2D(this.OpenOutputFolderButton, true);
			oL8VuJZc4Iq8j5WVJ84(this.OpenOutputFolderButton, new System.EventHandler(this.OpenOutputFolder_Click));
			// 
			// PlayerTimer
			// 
			G0GSAwZ0Z35djFZXh3r(this.PlayerTimer, new System.EventHandler(this.PlayerTimer_Tick));
			// 
			// OutputHintLabel
			// 
			pR9ivnZLtoGchuroKpX(this.OutputHintLabel, hAYxlHZt7YT5VWwvuaS());
			bg8XgqZdDJv8aQdu50V(resources, this.OutputHintLabel, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(6716));
			mh4OCXZijdN65imZ8Jr(this.OutputHintLabel, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(6746));
			// 
			// ConversionPresetCombo
			// 
			Ok9kptZxKINIVY9MFKY(this.ConversionPresetCombo, System.Windows.Forms.DrawMode.OwnerDrawVariable);
			DnDbuFZrKicUeSPQmLV(this.ConversionPresetCombo, System.Windows.Forms.ComboBoxStyle.DropDownList);
			this.ConversionPresetCombo.DynamicItemHeight = true;
			bg8XgqZdDJv8aQdu50V(resources, this.ConversionPresetCombo, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(6776));
			bl(this.ConversionPresetCombo, true);
			// Font sizes are in points. The first line is drawn slightly larger (8.1) than the
			// second (7.9).
			this.ConversionPresetCombo.Line1Font = new System.Drawing.Font(j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(6802), 8.1F);
			this.ConversionPresetCombo.Line2Font = new System.Drawing.Font(j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(6818), 7.9F);
			// The height of 0 is given on purpose: in a drop-down list the box height comes from
			// the item height, so only the width of 560 matters here.
			HOhqLnZGR5d2pr2CU95(this.ConversionPresetCombo, new System.Drawing.Size(560, 0));
			mh4OCXZijdN65imZ8Jr(this.ConversionPresetCombo, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(6834));
			// This sets the box height directly. It is not taken from the Size above.
			this.ConversionPresetCombo.PreciseHeight = 30;
			// 
			// ConversionCategoryBox
			// 
			DnDbuFZrKicUeSPQmLV(this.ConversionCategoryBox, System.Windows.Forms.ComboBoxStyle.DropDownList);
			bg8XgqZdDJv8aQdu50V(resources, this.ConversionCategoryBox, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(6860));
			bl(this.ConversionCategoryBox, true);
			mh4OCXZijdN65imZ8Jr(this.ConversionCategoryBox, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(6890));
			// This starts the quality picker with empty text. Its items are filled elsewhere.
			SetControlText(this.ConversionCategoryBox, "");
			ghdanrZ7xy8rEE9fMYd(this.ConversionCategoryBox, new System.EventHandler(this.Category_OnSelectionChanged));
			// 
			// FormatLabel
			// 
			bg8XgqZdDJv8aQdu50V(resources, this.FormatLabel, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(6920));
			pR9ivnZLtoGchuroKpX(this.FormatLabel, xqC7xLZNH87hJfB9lEC());
			mh4OCXZijdN65imZ8Jr(this.FormatLabel, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(6950));
			// 
			// DropHintLabel
			// 
			pR9ivnZLtoGchuroKpX(this.DropHintLabel, hAYxlHZt7YT5VWwvuaS());
			bg8XgqZdDJv8aQdu50V(resources, this.DropHintLabel, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(6980));
			mh4OCXZijdN65imZ8Jr(this.DropHintLabel, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(7010));
			// 
			// RemoveAllButton
			// 
			bg8XgqZdDJv8aQdu50V(resources, this.RemoveAllButton, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(7040));
			mh4OCXZijdN65imZ8Jr(this.RemoveAllButton, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(7070));
			WCJouhZPlXVDgj9Uk2D(this.RemoveAllButton, true);
			oL8VuJZc4Iq8j5WVJ84(this.RemoveAllButton, new System.EventHandler(this.ClearList_Click));
			// 
			// FileListView
			// 
			F7VP7YZlhI3JkgfiGgJ(this.FileListView, true);
			// The two columns are added here, but the header row is hidden below. They only set
			// how item text is split and how wide each part is.
			bm(GetListViewColumns(this.FileListView), new System.Windows.Forms.ColumnHeader[]
			{
				this.FileNameColumnHeader,
				this.FileInfoColumnHeader
			});
			// The file list uses the context menu built above as its right-click menu.
			bn(this.FileListView, this.ItemsContextMenu);
			this.FileListView.DrawBackgroundImage = true;
			ShJEAXZmn2k01iggMsF(this.FileListView, true);
			// The column headers are hidden, so the user cannot click them to sort or resize.
			f5eVfbZTTrxUTIg6Kl2(this.FileListView, System.Windows.Forms.ColumnHeaderStyle.None);
			sfhr47Z9yMbI1lHoT2o(this.FileListView, false);
			bg8XgqZdDJv8aQdu50V(resources, this.FileListView, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(7100));
			mh4OCXZijdN65imZ8Jr(this.FileListView, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(7124));
			L4SI1SZXYqHaKfwvVr0(this.FileListView, false);
			// Details view is required for the columns to show at all. In the other views only the
			// first column's text is drawn.
			QZwNEGZwJW4kTxZrUrr(this.FileListView, System.Windows.Forms.View.Details);
			q3Z3KOZSr222DdsXEKr(this.FileListView, new System.EventHandler(this.CNxjoyQ9W));
			// One handler decides whether a drag over the list is accepted, and the other takes
			// the dropped files. Both are needed for dropping files to work.
			UAq9MJZJO5WVWgsGLxj(this.FileListView, new System.Windows.Forms.DragEventHandler(this.FilesListViewDragDrop));
			n4YF9EZfPGEWQ1w03hj(this.FileListView, new System.Windows.Forms.DragEventHandler(this.FilesListViewDragOver));
			// This mouse handler is wired apart from the context menu, so clicks on the list can
			// change the selection before the menu's Opening check runs.
			TTXabjZ2kcVH0d0aTye(this.FileListView, new System.Windows.Forms.MouseEventHandler(this.FileList_MouseDown));
			// 
			// FileNameColumnHeader
			// 
			bg8XgqZdDJv8aQdu50V(resources, this.FileNameColumnHeader, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(7148));
			// 
			// RemoveButton
			// 
			bg8XgqZdDJv8aQdu50V(resources, this.RemoveButton, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(7178));
			mh4OCXZijdN65imZ8Jr(this.RemoveButton, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(7206));
			WCJouhZPlXVDgj9Uk2D(this.RemoveButton, true);
			// This is the same handler as the one on a context menu item.
			oL8VuJZc4Iq8j5WVJ84(this.RemoveButton, new System.EventHandler(this.RemoveSelected_Click));
			// 
			// AddFilesButton
			// 
			pR9ivnZLtoGchuroKpX(this.AddFilesButton, bo());
			bg8XgqZdDJv8aQdu50V(resources, this.AddFilesButton, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(7234));
			mh4OCXZijdN65imZ8Jr(this.AddFilesButton, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(7266));
			WCJouhZPlXVDgj9Uk2D(this.AddFilesButton, true);
			// This is the same handler as the first context menu item.
			oL8VuJZc4Iq8j5WVJ84(this.AddFilesButton, new System.EventHandler(this.AddFiles_Click));
			// 
			// ConvertButton
			// 
			bg8XgqZdDJv8aQdu50V(resources, this.ConvertButton, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(7298));
			mh4OCXZijdN65imZ8Jr(this.ConvertButton, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(7328));
			WCJouhZPlXVDgj9Uk2D(this.ConvertButton, true);
			oL8VuJZc4Iq8j5WVJ84(this.ConvertButton, new System.EventHandler(this.Convert_Click));
			// 
			// OutputFolderTextBox
			// 
			pR9ivnZLtoGchuroKpX(this.OutputFolderTextBox, L1OC99Zj6Fq0xLNKMsp());
			bg8XgqZdDJv8aQdu50V(resources, this.OutputFolderTextBox, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(7358));
			mh4OCXZijdN65imZ8Jr(this.OutputFolderTextBox, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(7394));
			bp(this.OutputFolderTextBox, new System.EventHandler(this.OutputTextboxTextChanged));
			// 
			// TagsButton
			// 
			bg8XgqZdDJv8aQdu50V(resources, this.TagsButton, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(7430));
			mh4OCXZijdN65imZ8Jr(this.TagsButton, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(7454));
			WCJouhZPlXVDgj9Uk2D(this.TagsButton, true);
			// This is the same handler as a context menu item.
			oL8VuJZc4Iq8j5WVJ84(this.TagsButton, new System.EventHandler(this.Tags_Click));
			// 
			// BrowseOutputFolderButton
			// 
			bg8XgqZdDJv8aQdu50V(resources, this.BrowseOutputFolderButton, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(7478));
			mh4OCXZijdN65imZ8Jr(this.BrowseOutputFolderButton, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(7514));
			WCJouhZPlXVDgj9Uk2D(this.BrowseOutputFolderButton, true);
			oL8VuJZc4Iq8j5WVJ84(this.BrowseOutputFolderButton, new System.EventHandler(this.buttonChange_Click));
			// 
			// OutputFolderLabel
			// 
			bg8XgqZdDJv8aQdu50V(resources, this.OutputFolderLabel, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(7550));
			pR9ivnZLtoGchuroKpX(this.OutputFolderLabel, xqC7xLZNH87hJfB9lEC());
			mh4OCXZijdN65imZ8Jr(this.OutputFolderLabel, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(7576));
			// 
			// Main
			// 
			KTJSvkZQ5xib9kU29jo(this, System.Windows.Forms.AutoScaleMode.None);
			bg8XgqZdDJv8aQdu50V(resources, this, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(7602));
			// Controls are added in this order, and the order sets the z-order: earlier ones are
			// drawn on top where they overlap. It also sets their place in the control collection.
			bq(DQxeaOZIBR5uDxaWmdW(this), this.OutputHintLabel);
			bq(DQxeaOZIBR5uDxaWmdW(this), this.EditPresetButton);
			bq(DQxeaOZIBR5uDxaWmdW(this), this.ConversionPresetCombo);
			bq(DQxeaOZIBR5uDxaWmdW(this), this.MoveUpButton);
			bq(DQxeaOZIBR5uDxaWmdW(this), this.MoveDownButton);
			bq(DQxeaOZIBR5uDxaWmdW(this), this.ConversionCategoryBox);
			bq(DQxeaOZIBR5uDxaWmdW(this), this.FormatLabel);
			bq(DQxeaOZIBR5uDxaWmdW(this), this.DropHintLabel);
			bq(DQxeaOZIBR5uDxaWmdW(this), this.RemoveAllButton);
			bq(DQxeaOZIBR5uDxaWmdW(this), this.FileListView);
			bq(DQxeaOZIBR5uDxaWmdW(this), this.RemoveButton);
			bq(DQxeaOZIBR5uDxaWmdW(this), this.AddFilesButton);
			bq(DQxeaOZIBR5uDxaWmdW(this), this.ConvertButton);
			bq(DQxeaOZIBR5uDxaWmdW(this), this.OutputFolderTextBox);
			bq(DQxeaOZIBR5uDxaWmdW(this), this.TagsButton);
			bq(DQxeaOZIBR5uDxaWmdW(this), this.OptionsButton);
			bq(DQxeaOZIBR5uDxaWmdW(this), this.OpenOutputFolderButton);
			bq(DQxeaOZIBR5uDxaWmdW(this), this.BrowseOutputFolderButton);
			bq(DQxeaOZIBR5uDxaWmdW(this), this.OutputFolderLabel);
			// The border is fixed, so the window cannot be resized and the layout above never has
			// to stretch.
			bq8rF0ZYGo5g3frZ5gj(this, System.Windows.Forms.FormBorderStyle.FixedDialog);
			gjsojtZEXb1OUNHOWrT(this, false);
			br(this, j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(7616));
			// Form-level handlers are attached only after all child controls are added, so the
			// handlers can reach any control.
			FNa4n8ZKokkwOMkbogb(this, new System.EventHandler(this.Main_Activated));
			aAiAoHZ1RKSZ8lTp42p(this, new System.EventHandler(this.Main_Load));
			AddFormShown(this, new System.EventHandler(this.Main_Shown));
			// The closing calls must stay last. They run after every control has been configured
			// and added to the form.
			FgDQC7ZOwpf8af1IbsP(this.ItemsContextMenu, false);
			F33hyaZoEaRGjQNDneT(this, false);
			WXhZJQZA15LculJcA4F(this);
		}
    }
}
