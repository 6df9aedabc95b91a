/*
 * Options dialog that moves settings between a provider and its controls. SetControlValues loads
 * the stored culture, shutdown flag and iTunes playlist flag into the controls, and
 * RememberControlValues writes the check states, culture and theme back. The base class reaches
 * the language and theme combos through the overridden getters. The iTunes checkbox width is
 * fitted to its parent after construction and again after each culture change.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using DVDVideoSoft.AppFxApi;
using DVDVideoSoft.DialogForms;
using DVDVideoSoft.Utils;
using PN = DVDVideoSoft.AppFxApi.Defs.PN;

namespace FreeVideoToApp
{
	/// <summary>
	/// Class implements common options dialog for applications.
	/// </summary>
	public class OptionsForm : OptionsFormBase
	{
		public OptionsForm(Form owner) : base(owner)
		{
			InitializeComponent();

			GetDefaultCultureCombo().SelectedIndex = 0;

			{//something wrong with Width constraints
				// When localized text pushes the checkbox past its parent, it is shrunk to end 10
				// pixels inside; for example, a parent 300 wide with Left 20 gives width 270.
				if (cbCreateITunesPlaylist.Right > cbCreateITunesPlaylist.Parent.Width)
					cbCreateITunesPlaylist.Width = cbCreateITunesPlaylist.Parent.Width - cbCreateITunesPlaylist.Left - 10;
			}

		}


		public static readonly string ITunesInstalled_PN;
		static OptionsForm()
		{
			// Provider key that SetControlValues reads to decide whether the playlist option can
			// be used.
			ITunesInstalled_PN = "ITunesInstalled";
		}
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OptionsForm));
			this.cbShutdown = new System.Windows.Forms.CheckBox();
			this.lAppTheme = new System.Windows.Forms.Label();
			this.lSelectLanguage = new System.Windows.Forms.Label();
			this.cbCreateITunesPlaylist = new System.Windows.Forms.CheckBox();
			this.bOK = new System.Windows.Forms.Button();
			this.bCheckUpdates = new System.Windows.Forms.Button();
			this.cbLanguages = new System.Windows.Forms.ComboBox();
			this.cmbThemes = new System.Windows.Forms.ComboBox();
			this.lVersion = new System.Windows.Forms.Label();
			this.lLabel = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// cbShutdown
			// 
			resources.ApplyResources(this.cbShutdown, "cbShutdown");
			this.cbShutdown.Name = "cbShutdown";
			this.cbShutdown.UseVisualStyleBackColor = true;
			// 
			// lAppTheme
			// 
			resources.ApplyResources(this.lAppTheme, "lAppTheme");
			this.lAppTheme.Name = "lAppTheme";
			// 
			// lSelectLanguage
			// 
			resources.ApplyResources(this.lSelectLanguage, "lSelectLanguage");
			this.lSelectLanguage.Name = "lSelectLanguage";
			// 
			// cbCreateITunesPlaylist
			// 
			resources.ApplyResources(this.cbCreateITunesPlaylist, "cbCreateITunesPlaylist");
			this.cbCreateITunesPlaylist.Name = "cbCreateITunesPlaylist";
			this.cbCreateITunesPlaylist.UseVisualStyleBackColor = true;
			// 
			// bOK
			// 
			this.bOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			resources.ApplyResources(this.bOK, "bOK");
			this.bOK.Name = "bOK";
			this.bOK.UseVisualStyleBackColor = true;
			// 
			// bCheckUpdates
			// 
			resources.ApplyResources(this.bCheckUpdates, "bCheckUpdates");
			this.bCheckUpdates.Name = "bCheckUpdates";
			this.bCheckUpdates.UseVisualStyleBackColor = true;
			this.bCheckUpdates.Click += new System.EventHandler(this.bCheckUpdates_Click);
			// 
			// cbLanguages
			// 
			this.cbLanguages.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbLanguages.FormattingEnabled = true;
			resources.ApplyResources(this.cbLanguages, "cbLanguages");
			this.cbLanguages.Name = "cbLanguages";
			// 
			// cmbThemes
			// 
			this.cmbThemes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cmbThemes.FormattingEnabled = true;
			resources.ApplyResources(this.cmbThemes, "cmbThemes");
			this.cmbThemes.Name = "cmbThemes";
			// 
			// lVersion
			// 
			this.lVersion.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(this.lVersion, "lVersion");
			this.lVersion.Name = "lVersion";
			// 
			// lLabel
			// 
			this.lLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			resources.ApplyResources(this.lLabel, "lLabel");
			this.lLabel.Name = "lLabel";
			// 
			// OptionsForm
			// 
			this.AcceptButton = this.bOK;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.bOK;
			this.Controls.Add(this.lAppTheme);
			this.Controls.Add(this.lSelectLanguage);
			this.Controls.Add(this.cmbThemes);
			this.Controls.Add(this.cbLanguages);
			this.Controls.Add(this.cbCreateITunesPlaylist);
			this.Controls.Add(this.lLabel);
			this.Controls.Add(this.lVersion);
			this.Controls.Add(this.bCheckUpdates);
			this.Controls.Add(this.bOK);
			this.Controls.Add(this.cbShutdown);
			this.Name = "OptionsForm";
			this.ShowInTaskbar = false;
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion




		#region ILocalizedForm Members

		public override void SetControlValues()
		{
			string culture = provider.GetString(PN.CurrentCulture.ToString());
			// Stays -1 when no item's Value matches the stored culture, which clears the
			// selection.
			int index = -1;
			for (int i = 0; i < cbLanguages.Items.Count; i++)
			{
				ComboBoxItem<string> tpair = cbLanguages.Items[i] as ComboBoxItem<string>;
				if (tpair.Value == culture)
				{
					index = i;
					break;
				}
			}

			if (cbLanguages.SelectedIndex != index)
			{
				// Detaching the handler keeps this programmatic change from firing
				// languageCombo_SelectedIndexChanged; it is reattached right after.
				cbLanguages.SelectedIndexChanged -= new System.EventHandler(this.languageCombo_SelectedIndexChanged);
				cbLanguages.SelectedIndex = index;
				cbLanguages.SelectedIndexChanged += new System.EventHandler(this.languageCombo_SelectedIndexChanged);
			}

			// Stored as an int with default 0; only the value 1 checks the box.
			this.cbShutdown.Checked = (provider.Get(PN.ShutDown.ToString(), 0) == 1);

			// With the flag absent (default false), the box is disabled and its Checked state is
			// left untouched.
			cbCreateITunesPlaylist.Enabled = (provider.Get(ITunesInstalled_PN, false));
			if (cbCreateITunesPlaylist.Enabled)
				cbCreateITunesPlaylist.Checked = (provider.GetInt(PN.CreateITunesPlaylist.ToString()) == 1);
		}

		public override void RememberControlValues()
		{
			provider.Set(PN.ShutDown.ToString(), this.cbShutdown.Checked ? 1 : 0);
			provider.Set(PN.CurrentCulture.ToString(), this.GetCultureFromCombo());
			// Saved from the checkbox even when it is disabled.
			provider.Set(PN.CreateITunesPlaylist.ToString(), this.cbCreateITunesPlaylist.Checked ? 1 : 0);
			provider.Set(PN.CurrentTheme.ToString(), this.GetThemeFromCombo());
		}

		#region ILocalizedForm Members

		protected override ComboBox GetLanguageCombo()
		{
			return this.cbLanguages;
		}

		#endregion

		private System.Windows.Forms.Label lVersion;
		private System.Windows.Forms.Label lLabel;
		private System.Windows.Forms.CheckBox cbShutdown;

		private System.Windows.Forms.Button bCheckUpdates;
		private System.Windows.Forms.Button bOK;
		private System.Windows.Forms.ComboBox cbLanguages;

		void bCheckUpdates_Click(object sender, EventArgs e)
		{
			// Delegates the click to the base class.
			this.OnCheckUpdatesClick();
		}
		#endregion

		public override void SetCulture(string culture)
		{
			base.SetCulture(culture);
			//wrong Width constraints
			cbCreateITunesPlaylist.Size = new System.Drawing.Size(cbCreateITunesPlaylist.Parent.Width - cbCreateITunesPlaylist.Location.X - 4, cbCreateITunesPlaylist.Size.Height);
		}



		#region ILocalizedForm Members

		protected override ComboBox GetThemeCombo()
		{
			return cmbThemes;
		}

		#endregion
		private Label lAppTheme;
		private Label lSelectLanguage;
		private ComboBox cmbThemes;
		private CheckBox cbCreateITunesPlaylist;
	}
}
