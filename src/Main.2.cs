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
			// State is saved before the selected indices are written and before base closing runs.
			tTghOZrWlx.DoAction(Defs.ACT.SaveState, null, null, null);

			OutputTextboxValidation();

			// Without a provider, the last preset and category indices are not stored.
			if (GetProvider() != null)
			{
				GetProvider().Set(Defs.PN.LastPresetIndex, sP3skuL7w1.SelectedIndex);
				GetProvider().Set(Defs.PN.LastCategoryIndex, YhSsVQRP4M.SelectedIndex);
			}
			showOfferScreen = false;

			base.OnFormClosing(sender, e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private IList<Control> GetAllRelocatingControls()
		{
			bool isRelocatingControlsEnabled = true;
			object obj = tTghOZrWlx.Get(Defs.PN.IsRelocatingControlsEnabled);
			if (obj != null)
				isRelocatingControlsEnabled = (bool)obj;

			// Relocation can be switched off through a property; an empty list is returned then
			// and the cache is left untouched.
			if (!isRelocatingControlsEnabled)
				return new List<Control>();

			// The list is built on first use only, so extra controls registered later are not
			// picked up.
			if (this.KpRhlYENH6 == null)
			{
				this.KpRhlYENH6 = new List<Control>();
				this.KpRhlYENH6.Add(this.AWyhgPFcun);
				this.KpRhlYENH6.Add(this.u);

				if (tTghOZrWlx != null)
				{
					IList<Control> extendedRelocatingControls = tTghOZrWlx.Get(Defs.PN.RelocatedControls.ToString()) as IList<Control>;
					if (extendedRelocatingControls != null)
					{
						foreach (Control control in extendedRelocatingControls)
						{
							this.KpRhlYENH6.Add(control);
						}
					}
				}
			}

			return this.KpRhlYENH6;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private IAVConverter CreateAVConverter()
		{
			// Conversion is refused outright unless this flag is set; the converter is never built
			// in that case.
			if (!timerStarted)
				throw new InitException(Defs.AppNoActivationInitializationError);

			// The converter is built once and cached, so its event handlers are attached only one
			// time.
			if (this.I5kho37ApA == null)
			{
				this.I5kho37ApA = new AVConverter(Log);
				// The value passed to Init depends on isActivated; when it is false, null is
				// passed instead.
				this.I5kho37ApA.Init(isActivated ? qENhHVy8kU : null, false);
				this.I5kho37ApA.SetTempPath(Environment.GetFolderPath(Environment.SpecialFolder.Personal));

				this.I5kho37ApA.ProgressChanged += avc_ProgressChanged;
				this.I5kho37ApA.Complete += OnConversionComplete;
				this.I5kho37ApA.ItemProcessed += OnItemProcessed;
				this.I5kho37ApA.ProceedToNextItem += OnItemStarted;

				// Creating the converter also creates the progress form, and the converter only
				// starts sending notifications once that form has been shown.
				CreateProgress().Shown += this.I5kho37ApA.ClientIsReadyToReceiveNotifications;
			}

			return this.I5kho37ApA;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private FormProgress CreateProgress()
		{
			if (V6whfS1aYv == null)
			{
				V6whfS1aYv = new FormProgress(CancelProcessing, this);
				V6whfS1aYv.ShowProgressInCaption = false;
				V6whfS1aYv.Icon = Icon;
				locMgr.Add(this.V6whfS1aYv);
			}
			return V6whfS1aYv;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private IMediaTagsWriter CreateMediaTagsWriter()
		{
			if (n == null)
			{
				this.n = new MediaTagsWriter();
				n.Init(qENhHVy8kU);
			}

			// Null is returned whenever initialisation failed, and Init is not retried on later
			// calls.
			if (n != null &&
				n.Initialized)
			{
				return n;
			}
			else
			{
				return null;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private IPresetEditor CreatePresetEditor()
		{
			// This editor is fetched anew on every call and subscribes to theme changes each time.
			this.RiUhxL11do = propman.GetCodeObject(DvsMain.PresetEditor_PN) as IPresetEditor;

			if (this.RiUhxL11do != null)
			{
				SystemThemeChangedEvent += ((ILocalizable)this.RiUhxL11do).OnSystemThemeChanged;

				locMgr.Add((ILocalizable)this.RiUhxL11do);

				((Form)this.RiUhxL11do).Icon = Icon;
			}

			this.LkOh8yoil8 = new PropsProvider(new RegistryPropsReader(appRegKey));

			this.UHRh5eOb02 = new ToolTip(this.naMhaDrgVH);

			return this.RiUhxL11do;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private OptionsForm CreateOptionsForm()
		{
			if (tK3hTHSYfw == null)
			{
				tK3hTHSYfw = new OptionsForm(this);
				tK3hTHSYfw.Icon = Icon;

				tK3hTHSYfw.AppThemeChanged += LoadTheme;
				tK3hTHSYfw.CultureChanged += ApplyCulture;
				tK3hTHSYfw.CheckUpdatesClicked += OnCheckForUpdatesClick;

				Log.Trace("sending 'modify options form' command.");
				tTghOZrWlx.DoAction(Defs.ACT.ModifyOptionsForm, tK3hTHSYfw, null, null);

				locMgr.Add(this.tK3hTHSYfw);
			}

			return tK3hTHSYfw;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private NameFormatForm CreateNameFormatForm()
		{
			if (AsPhELk1tv == null)
			{
				AsPhELk1tv = new NameFormatForm("VIDEOconvert - name format", appRegKey, false);
				AsPhELk1tv.Icon = Icon;
				locMgr.Add(this.AsPhELk1tv);
			}
			return AsPhELk1tv;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private TagsForm CreateTagsForm()
		{
			if (yj9hiQExhl == null)
			{
				yj9hiQExhl = new TagsForm();
				yj9hiQExhl.Icon = Icon;
				locMgr.Add(yj9hiQExhl);

				aQ0hG0OFKA = new PropsProvider(new RegistryPropsReader(appRegKey));
			}

			return yj9hiQExhl;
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
				// Every item is checked; an empty list counts as having no taggable items.
				bool flag = false;
				foreach (ListViewItem i in s.Items)
					flag |= VideoDefs.IsTaggableFormat(((ConversionItem)i.Tag).OutFileName);
				return !flag;
			}
		}

		#region Support
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void OnSystemThemeChanged(bool visualStylesEnabled)
		{
			base.OnSystemThemeChanged(visualStylesEnabled);

			sP3skuL7w1.AdjustTheme();

			ApplyThemeLabels(true);

			// This runs after the base handler, which updates visualStylesEnabled.
			L8whj0ilSn = !this.visualStylesEnabled;

			if (weEhKEFEv3.Initialized)
			{
				weEhKEFEv3.Adjust(themeLoader.IsBorderless, true);
			}

			SetTheme(false);

			ApplyThemeLabels(true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void avc_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			ProgressState state = e.UserState as ProgressState;
			// Progress can arrive from a worker thread; the call is marshalled to the UI thread
			// before any control is touched.
			if (InvokeRequired)
			{
				// The handler re-enters itself on the UI thread with the same arguments, then
				// returns so the update is not applied twice.
				Invoke(new EventHandler<ProgressChangedEventArgs>(avc_ProgressChanged), new object[] { sender, e });
				return;
			}

			// With a single item, per-item progress is the same as total progress, so both kinds
			// update the main display.
			if (state.IsTotal || s.Items.Count == 1)
			{
				DisplayProgress((float)state.Value);
			}

			if (state.IsTotal)
			{
				Xlth4w2Iyu.SetTotalProgress((int)state.Value);
			}
			else
			{
				Xlth4w2Iyu.SetProgress((int)state.Value);
			}
		}
		#endregion
	}
}
