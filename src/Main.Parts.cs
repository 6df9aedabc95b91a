/*
 * Part of the main converter window that builds its helper objects on first use, saves settings
 * when the window closes, and shows conversion progress. The converter, progress form, tags
 * writer, options, name-format and tags forms are each stored in a field and reused on later
 * calls. Each new form gets the window icon and is added to locMgr. The converter's events feed
 * the progress handler at the end, which moves work onto the UI thread before updating the window
 * and the progress dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

using DVDVideoSoft.AppFx;
using DVDVideoSoft.AppFxApi;
using DVDVideoSoft.AVConverter;
using DVDVideoSoft.DialogForms;
using DVDVideoSoft.PresetEditor;
using DVDVideoSoft.Utils;
using DvsMain = DVDVideoSoft.AppFx.DvsMain;

namespace FreeVideoToApp
{
	/// <summary>
	/// FreeVideoToJPGConverter
	/// </summary>
	public sealed partial class Main : DvsMain
	{
		/// <summary>
		/// Handles the form close event
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void OnFormClosing(object sender, FormClosingEventArgs e)
		{
			if (Log.IsTraceEnabled)
				Log.Trace("sending 'save state' command.");
			// The save-state action is sent first, before the output folder is checked and the
			// preset and category indexes are stored, and the base close handler runs last.
			extender.DoAction(Defs.ACT.SaveState, null, null, null);

			OutputTextboxValidation();

			// With no provider, the last preset and category selections are not stored.
			if (GetProvider() != null)
			{
				GetProvider().Set(Defs.PN.LastPresetIndex, ConversionPresetCombo.SelectedIndex);
				GetProvider().Set(Defs.PN.LastCategoryIndex, ConversionCategoryBox.SelectedIndex);
			}
			showOfferScreen = false;

			base.OnFormClosing(sender, e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private IList<Control> GetAllRelocatingControls()
		{
			// When the extender returns no value, relocation counts as enabled. When it is
			// disabled, a new empty list is returned and nothing is cached.
			bool isRelocatingControlsEnabled = true;
			object obj = extender.Get(Defs.PN.IsRelocatingControlsEnabled);
			if (obj != null)
				isRelocatingControlsEnabled = (bool)obj;

			if (!isRelocatingControlsEnabled)
				return new List<Control>();

			// The list is built once: the output folder text box and its label come first, then
			// the extender's controls in their order. Later calls return this same list.
			if (this.relocatingControls == null)
			{
				this.relocatingControls = new List<Control>();
				this.relocatingControls.Add(this.OutputFolderTextBox);
				this.relocatingControls.Add(this.OutputFolderLabel);

				if (extender != null)
				{
					IList<Control> extendedRelocatingControls = extender.Get(Defs.PN.RelocatedControls.ToString()) as IList<Control>;
					if (extendedRelocatingControls != null)
					{
						foreach (Control control in extendedRelocatingControls)
						{
							this.relocatingControls.Add(control);
						}
					}
				}
			}

			return this.relocatingControls;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private IAVConverter CreateAVConverter()
		{
			// The timer must already be running, or an InitException is thrown.
			if (!timerStarted)
				throw new InitException(Defs.AppNoActivationInitializationError);

			// Handlers are attached only when the converter is created, so repeated calls do not
			// attach them twice.
			if (this.converter == null)
			{
				this.converter = new AVConverter(Log);
				// qENhHVy8kU is passed only when activated, otherwise null.
				this.converter.Init(isActivated ? qENhHVy8kU : null, false);
				this.converter.SetTempPath(Environment.GetFolderPath(Environment.SpecialFolder.Personal));

				this.converter.ProgressChanged += avc_ProgressChanged;
				this.converter.Complete += OnConversionComplete;
				this.converter.ItemProcessed += OnItemProcessed;
				this.converter.ProceedToNextItem += OnItemStarted;

				// The shared progress form's Shown event tells the converter it may start sending
				// notifications.
				CreateProgress().Shown += this.converter.ClientIsReadyToReceiveNotifications;
			}

			return this.converter;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private FormProgress CreateProgress()
		{
			if (progressForm == null)
			{
				progressForm = new FormProgress(CancelProcessing, this);
				progressForm.ShowProgressInCaption = false;
				progressForm.Icon = Icon;
				locMgr.Add(this.progressForm);
			}
			return progressForm;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private IMediaTagsWriter CreateMediaTagsWriter()
		{
			if (tagsWriter == null)
			{
				this.tagsWriter = new MediaTagsWriter();
				// The writer is kept even if Init fails, so Init is not tried again. Later calls
				// then keep returning null.
				tagsWriter.Init(qENhHVy8kU);
			}

			if (tagsWriter != null &&
				tagsWriter.Initialized)
			{
				return tagsWriter;
			}
			else
			{
				return null;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private IPresetEditor CreatePresetEditor()
		{
			// Each call fetches the editor again, adds the theme handler and the locMgr entry
			// again, and creates a new tempProvider and toolTip.
			this.presetEditor = propman.GetCodeObject(DvsMain.PresetEditor_PN) as IPresetEditor;

			if (this.presetEditor != null)
			{
				SystemThemeChangedEvent += ((ILocalizable)this.presetEditor).OnSystemThemeChanged;

				locMgr.Add((ILocalizable)this.presetEditor);

				((Form)this.presetEditor).Icon = Icon;
			}

			this.tempProvider = new PropsProvider(new RegistryPropsReader(appRegKey));

			this.toolTip = new ToolTip(this.components);

			return this.presetEditor;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private OptionsForm CreateOptionsForm()
		{
			if (optionsForm == null)
			{
				optionsForm = new OptionsForm(this);
				optionsForm.Icon = Icon;

				optionsForm.AppThemeChanged += LoadTheme;
				optionsForm.CultureChanged += ApplyCulture;
				optionsForm.CheckUpdatesClicked += OnCheckForUpdatesClick;

				Log.Trace("sending 'modify options form' command.");
				// The extender gets the options form after its events are attached and before it
				// is added to locMgr.
				extender.DoAction(Defs.ACT.ModifyOptionsForm, optionsForm, null, null);

				locMgr.Add(this.optionsForm);
			}

			return optionsForm;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private NameFormatForm CreateNameFormatForm()
		{
			if (nameFormatForm == null)
			{
				nameFormatForm = new NameFormatForm("VIDEOconvert - name format", appRegKey, false);
				nameFormatForm.Icon = Icon;
				locMgr.Add(this.nameFormatForm);
			}
			return nameFormatForm;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private TagsForm CreateTagsForm()
		{
			if (tagsForm == null)
			{
				tagsForm = new TagsForm();
				tagsForm.Icon = Icon;
				locMgr.Add(tagsForm);

				// provApp is only created along with the tags form.
				provApp = new PropsProvider(new RegistryPropsReader(appRegKey));
			}

			return tagsForm;
		}

		/// <summary>
		/// True if no item has an output format with tagging
		/// support, otherwise - false
		/// </summary>
		private bool HasNoTaggableItems
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// The result is true only when no item is taggable. An empty list also gives true.
				// Each item's Tag must be a ConversionItem, or the cast throws.
				bool flag = false;
				foreach (ListViewItem i in FileListView.Items)
					flag |= VideoDefs.IsTaggableFormat(((ConversionItem)i.Tag).OutFileName);
				return !flag;
			}
		}

		#region Support
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void OnSystemThemeChanged(bool visualStylesEnabled)
		{
			base.OnSystemThemeChanged(visualStylesEnabled);

			ConversionPresetCombo.AdjustTheme();

			// Labels are styled both before and after SetTheme.
			ApplyThemeLabels(true);

			noVisualStyles = !this.visualStylesEnabled;

			if (layoutAdjuster.Initialized)
			{
				layoutAdjuster.Adjust(themeLoader.IsBorderless, true);
			}

			SetTheme(false);

			ApplyThemeLabels(true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void avc_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			ProgressState state = e.UserState as ProgressState;
			// Invoke runs this same handler on the UI thread and waits for it. The early return
			// stops the body from running twice.
			if (InvokeRequired)
			{
				Invoke(new EventHandler<ProgressChangedEventArgs>(avc_ProgressChanged), new object[] { sender, e });
				return;
			}

			// With a single file, that file's progress is also the overall progress. So an item
			// value of 40 shows as 40. With three files, only total updates change this display.
			if (state.IsTotal || FileListView.Items.Count == 1)
			{
				DisplayProgress((float)state.Value);
			}

			if (state.IsTotal)
			{
				// The cast drops the fraction, so 42.7 becomes 42.
				progressDlg.SetTotalProgress((int)state.Value);
			}
			else
			{
				progressDlg.SetProgress((int)state.Value);
			}
		}
		#endregion
	}
}
