// Replacement for the missing DVDVideoSoft framework (outside code): the base of the program's
// options dialog. Hands on to the main window's settings provider (the registry), culture list and
// themes.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DVDVideoSoft.AppFx;
using DVDVideoSoft.AppFxApi;
using DVDVideoSoft.Utils;

namespace DVDVideoSoft.DialogForms
{
    /// <summary>
    /// Fills the language and theme combos, loads the controls each time the dialog is shown,
    /// stores them when it closes with OK, and reports the user's choices as events.
    /// </summary>
    public class OptionsFormBase : Form, ILocalizable
    {
        protected PropsProvider provider;
        readonly IList<ComboBoxItem<string>> cultures;
        readonly IList<string> themes;
        readonly DvsMain main;
        bool languageWired, themeWired;
        /// <summary>True while the dialog is up and its values are loaded: only then do combo changes raise events.</summary>
        bool ready;

        public event EventHandler CheckUpdatesClicked;
        public event Action<string> CultureChanged;
        public event Action<string> AppThemeChanged;

        protected OptionsFormBase() : this(null)
        {
        }

        /// <summary>owner: the main window (a DvsMain).</summary>
        protected OptionsFormBase(Form owner)
        {
            main = owner as DvsMain;
            if (main != null)
            {
                provider = main.GetProvider();
                cultures = main.locMgr.Cultures;
                themes = main.availableThemes;
            }
        }

        /// <summary>The language combo, filled with the cultures and watched for the user's changes.</summary>
        public ComboBox GetDefaultCultureCombo()
        {
            ComboBox combo = GetLanguageCombo();
            if (combo == null)
                return null;
            if (combo.Items.Count == 0 && cultures != null)
                foreach (ComboBoxItem<string> c in cultures)
                    combo.Items.Add(c);
            if (!languageWired)
            {
                combo.SelectedIndexChanged += languageCombo_SelectedIndexChanged;
                languageWired = true;
            }
            return combo;
        }

        public string GetCultureFromCombo()
        {
            return SelectedValue(GetLanguageCombo());
        }

        public string GetThemeFromCombo()
        {
            return SelectedValue(GetThemeCombo());
        }

        static string SelectedValue(ComboBox combo)
        {
            ComboBoxItem<string> item = combo == null ? null : combo.SelectedItem as ComboBoxItem<string>;
            return item == null ? null : item.Value;
        }

        protected void OnCheckUpdatesClick()
        {
            CheckUpdatesClicked?.Invoke(this, EventArgs.Empty);
        }

        protected void languageCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (ready)
                CultureChanged?.Invoke(GetCultureFromCombo());
        }

        void themeCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            string theme = GetThemeFromCombo();
            if (ready && theme != null)
                AppThemeChanged?.Invoke(theme);
        }

        /// <summary>Each time the dialog is shown: the themes, the stored theme, then SetControlValues().</summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            ready = false;
            if (Visible)
            {
                FillThemeCombo();
                SetControlValues();
                ready = true;
            }
            base.OnVisibleChanged(e);
        }

        void FillThemeCombo()
        {
            ComboBox combo = GetThemeCombo();
            if (combo == null)
                return;
            combo.Items.Clear();
            if (themes != null)
                foreach (string id in themes)
                    combo.Items.Add(new ComboBoxItem<string>(id, id));
            string stored = provider == null ? null : provider.GetString(Defs.PN.CurrentTheme);
            if (string.IsNullOrEmpty(stored) && main != null)
                stored = main.currentTheme;
            combo.SelectedIndex = themes == null ? -1 : themes.IndexOf(stored);
            if (!themeWired)
            {
                combo.SelectedIndexChanged += themeCombo_SelectedIndexChanged;
                themeWired = true;
            }
        }

        /// <summary>Closing with OK stores the controls' values (RememberControlValues()).</summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            ready = false;
            if (DialogResult == DialogResult.OK)
                RememberControlValues();
            base.OnFormClosed(e);
        }

        /// <summary>Loads the controls from the settings.</summary>
        public virtual void SetControlValues()
        {
        }

        /// <summary>Stores the controls' values in the settings.</summary>
        public virtual void RememberControlValues()
        {
        }

        protected virtual ComboBox GetLanguageCombo()
        {
            return null;
        }

        protected virtual ComboBox GetThemeCombo()
        {
            return null;
        }

        public virtual void SetCulture(string culture)
        {
        }

        public virtual void OnSystemThemeChanged(bool visualStylesEnabled)
        {
        }
    }
}
