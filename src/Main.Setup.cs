/*
 * Sets up the main window: button images, the input file filter, the category list, theme-driven
 * hint labels and button states, and it loads the preset file. LoadPresets keeps a per-user copy
 * of the preset file in the roaming folder, seeds it from the application folder, and renames an
 * unreadable copy aside before one retry. Theme, culture and cancel changes are applied locally
 * first, then passed on to the extender through DoAction so it can react afterwards.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DVDVideoSoft.Utils;
using DVDVideoSoft.DialogForms;
using DVDVideoSoft.AppFx;
using DVDVideoSoft.AppFxApi;
using DVDVideoSoft.Resources;
using DVDVideoSoft.VideoUtils;
using DVDVideoSoft.AVConverter;
namespace FreeVideoToApp
{
	public sealed partial class Main : DvsMain
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		int GetFormatIndex ( string name )
		{
			// Localizes the name with the same rule FillFormatCombo uses to fill the list, so the
			// lookup finds the display text actually stored in ConversionCategoryBox.
			string localized = textResources.GetString(name);
			if ( !string.IsNullOrEmpty(localized) )
				name = localized;
			
			return ConversionCategoryBox.Items.IndexOf(name);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		void InitButtonsAndFilter ( )
		{
			// If any image resource fails to load, the catch leaves the remaining buttons without
			// images, and setup goes on with the tags button and the filter below.
			try
			{
				MoveUpButton.Image = new Bitmap(typeof(Main).Assembly.GetManifestResourceStream( j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(1576) ));
				
				MoveDownButton.Image = new Bitmap(typeof(Main).Assembly.GetManifestResourceStream( j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(1642) ));
				
				EditPresetButton.Image = new Bitmap(typeof(Main).Assembly.GetManifestResourceStream( j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(1712) ));
				
				OpenOutputFolderButton.Image = new Bitmap(typeof(Main).Assembly.GetManifestResourceStream( j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(1810) ));
			}
			catch{}
			
			if ( !DVDVideoSoft.Utils.FormattingFunctions.IsTrueValue( propman[DvsMain.App_TagsEditingEnabled_EN] ) )
				TagsButton.Visible = false ;
			
			AddFilesDialog.Filter = GetInputFileFilter();
			// An empty filter from GetInputFileFilter falls back to the library's
			// all-video-formats filter.
			if ( string.IsNullOrEmpty( AddFilesDialog.Filter ) )
				AddFilesDialog.Filter = DVDVideoSoft.Utils.VideoDefs.AllVideoFormatsFileDialogFilter;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		void FillFormatCombo ( )
		{
			// IsThemeActive returning 0 sets noVisualStyles to true; any other value sets it to
			// false.
			noVisualStyles = DVDVideoSoft.Utils.NativeMethods.IsThemeActive () == 0 ;
			
			// The handler is detached while the items are cleared and refilled, so
			// Category_OnSelectionChanged does not run on a half-built list; it is attached again
			// before FillCategories.
			ConversionCategoryBox.SelectedIndexChanged -= new EventHandler ( Category_OnSelectionChanged ) ;
			ConversionCategoryBox.Items.Clear();
			
			foreach ( string category in presets.Categories )
			{
				string localized = textResources.GetString(category);
				ConversionCategoryBox.Items.Add( string.IsNullOrEmpty(localized) ? category : localized ) ;
			}
			
			ConversionCategoryBox.SelectedIndexChanged += new EventHandler ( Category_OnSelectionChanged ) ;
			FillCategories();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		void ApplyThemeLabels ( bool adjust )
		{
			string themeSetting = null;
			
			if ( adjust )
				layoutAdjuster.Adjust ( themeLoader.IsBorderless, adjust );
			
			if ( themeLoader.Loaded )
				themeSetting = themeLoader.GetProperty(j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(1892));
			
			// With no theme loaded, or a theme without this property, themeSetting stays null and
			// the hint is shown; it is hidden only when the property holds a false value.
			DropHintLabel.Visible = ( string.IsNullOrEmpty(themeSetting) || DVDVideoSoft.Utils.FormattingFunctions.IsFalseValue(themeSetting) == false );
			
			OutputHintLabel.Visible = DropHintLabel.Visible;
			
			if ( adjust )
				AdjustSourceListColWidth(layoutAdjuster);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override bool LoadPresets()
		{
			string fileName = null , gsettings = null , usettings = null ;
			
			// A fresh PresetCollection is created on each call, so the retry after a rename does
			// not load into the collection left by the failed attempt.
			m_profilesInit();
			fileName = GetProfileXmlFileName();
			usettings = this.appRoamingPath + fileName ;
			gsettings = propman[Defs.PN.AppPath.ToString()] + fileName ;
			
			// With no per-user copy, the file is copied from the application folder; if that copy
			// fails, an error is logged and loading stops with false.
			if ( !File.Exists ( usettings ) )
			{
				try
				{
					File.Copy ( gsettings, usettings );
				}
				catch
				{
					if ( DVDVideoSoft.AppFx.DvsMain.Log.IsErrorEnabled )
					DVDVideoSoft.AppFx.DvsMain.Log.Error(j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(1946)
					+ gsettings
					+ j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(1990)
					+ usettings
					+ j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(1998));
					return false ;
				}
			}
			try
			{
				presets.Load(usettings);
			}
			catch ( System.Exception )
			{
				// The flag presetsRecovered allows only one recovery per run: the unreadable file is
				// renamed aside and the load retried, which copies a fresh file from the application
				// folder. A second failure returns false instead of recursing again.
				if ( ! presetsRecovered )
				{
					presetsRecovered = true ;
					string f = Path.GetDirectoryName(usettings)
					+ j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(2004)
					+ Path.GetFileNameWithoutExtension(usettings)
					+ j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(2010)
					+ Path.GetExtension(usettings) ;
					// The new name goes through AppendIndexToFileName before the move. After the
					// move, usettings no longer exists, so the recursive call copies the file from
					// the application folder again.
					f = DVDVideoSoft.Utils.FileUtils.AppendIndexToFileName(f);
					File.Move ( usettings, f );
					return LoadPresets();
				}
				return false ;
			}
			return true ;
		}
		
		void m_profilesInit ( )
		{
			presets = new DVDVideoSoft.Utils.PresetCollection();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		void UpdateButtonsState ( )
		{
			RemoveButton.Enabled = FileListView.SelectedIndices.Count > 0 ;
			
			// With a DummyExtender, the tags button follows the remove button and is enabled only
			// when something is selected; otherwise the extender sets button states through
			// CheckButtonsState.
			if ( extender is DVDVideoSoft.AppFxApi.DummyExtender )
			{
				TagsButton.Enabled = RemoveButton.Enabled ;
			}
			else
			{
				if ( DVDVideoSoft.AppFx.DvsMain.Log.IsTraceEnabled )
					DVDVideoSoft.AppFx.DvsMain.Log.Trace( j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(2042) );
				extender.DoAction( DVDVideoSoft.AppFxApi.Defs.ACT.CheckButtonsState, null, null, null );
			}
			
			ConvertButton.Enabled = FileListView.Items.Count > 0 ;
			
			// These first assignments are overwritten below by the selected-item rules, which are
			// the ones that take effect.
			MoveDownButton.Enabled = FileListView.Items.Count > 1 && FileListView.SelectedItems.Count == 1 ;
			MoveUpButton.Enabled = MoveDownButton.Enabled ;
			
			// Moving down needs at least one selected item and more than one item, and is disabled
			// when the last item is selected.
			MoveDownButton.Enabled = FileListView.SelectedIndices.Count != 0 && FileListView.Items.Count > 1 ;
			// Example: with 3 items and index 2 selected, Move Down is disabled here, while Move
			// Up stays enabled because index 0 is not selected.
			foreach ( int index in FileListView.SelectedIndices )
			{
				if ( index == FileListView.Items.Count - 1 )
					MoveDownButton.Enabled = false ;
			}
			
			// Moving up is disabled when the first item is selected.
			MoveUpButton.Enabled = FileListView.SelectedIndices.Count != 0 && FileListView.Items.Count > 1 ;
			foreach ( int index in FileListView.SelectedIndices )
			{
				if ( index == 0 )
					MoveUpButton.Enabled = false ;
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		string GetOutputFolder ( )
		{
			// The fallback to the My Videos folder covers both a missing provider and an empty
			// OutputFolder setting.
			if (GetProvider() == null || string.IsNullOrEmpty( GetProvider().GetString(Defs.PN.OutputFolder) ))
			
			return DVDVideoSoft.Utils.FileUtils.GetMyVideoFolderPath ();
			
			// Whether the suffix is appended depends on the text box contents, not on the stored
			// OutputFolder value.
			return GetProvider().GetString(Defs.PN.OutputFolder) + ( OutputFolderTextBox.Text.Contains(j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(2114)) ? "" : j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(2120) );
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		void ApplyCulture ( string setlang )
		{
			if ( DVDVideoSoft.AppFx.DvsMain.Log.IsTraceEnabled )
				DVDVideoSoft.AppFx.DvsMain.Log.Trace( j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(2126) + setlang );
			
			// The new culture is applied to all forms, then stored as the current one.
			locMgr.ApplyCultureForAll(setlang);
			locMgr.WriteCurrentCulture();
			
			if ( DVDVideoSoft.AppFx.DvsMain.Log.IsTraceEnabled )
				DVDVideoSoft.AppFx.DvsMain.Log.Trace( j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(2192) );
			
			// The extender gets OnFinalCultureChanged with this form only after the culture has
			// been applied and written.
			extender.DoAction( DVDVideoSoft.AppFxApi.Defs.ACT.OnFinalCultureChanged, this, null, null);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		void LoadTheme ( string themePath )
		{
			if ( DVDVideoSoft.AppFx.DvsMain.Log.IsTraceEnabled )
				DVDVideoSoft.AppFx.DvsMain.Log.Trace( j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(2272) + themePath );
			
			themeLoader.Load(themePath);
			
			// Layout is adjusted here only once the adjuster is initialized;
			// ApplyThemeLabels(true) below calls Adjust again, this time without that check.
			if ( layoutAdjuster.Initialized )
				layoutAdjuster.Adjust(themeLoader.IsBorderless, true);
			
			SetTheme(true);
			ApplyThemeLabels(true);
			
			if ( DVDVideoSoft.AppFx.DvsMain.Log.IsTraceEnabled )
				DVDVideoSoft.AppFx.DvsMain.Log.Trace( j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(2344) );
			
			// The extender receives the loaded themeLoader, so it sees the new theme after the
			// form has already been restyled.
			extender.DoAction( DVDVideoSoft.AppFxApi.Defs.ACT.OnAppThemeChanged, this, themeLoader, null );
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		void OnCheckForUpdatesClick ( object sender , System.EventArgs e )
		{
			CheckForUpdates(false);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		void CancelProcessing ( )
		{
			CreateAVConverter().Cancel();
			
			if ( DVDVideoSoft.AppFx.DvsMain.Log.IsTraceEnabled )
				DVDVideoSoft.AppFx.DvsMain.Log.Trace( j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(2416) );
			
			// The extender is told about the cancellation after Cancel has been called on the
			// converter.
			extender.DoAction( DVDVideoSoft.AppFxApi.Defs.ACT.OnProcessingCancelled , this, null, null );
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override bool CheckForPrerequisites()
		{
			bool found = VideoFunctions.CheckForAVConverter();
			// A missing converter raises ModuleMissingException rather than returning false, so a
			// normal return from this method is always true.
			if (found == false)
			
			{
				throw new ModuleMissingException(j6KeG6WIyjJECBvLYO.kP2iOJJ6xMOrXX3IpF.LHUhhThsJ(2496));
			}
			return found;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void BeforeSetCulture()
		{
			// Layout is suspended and relocating controls are hidden before the culture is set, so
			// they are not shown while text and positions change.
			SuspendControlLayout(this);
			foreach ( Control c in GetAllRelocatingControls() ) c.Visible = false ;
		}
		
	}
}
