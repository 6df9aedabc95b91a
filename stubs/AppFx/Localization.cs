// Replacement for the missing DVDVideoSoft framework (outside code): switching the user interface's
// language. Hands on to the forms' own .NET resources (ComponentResourceManager, satellite
// assemblies), the culture list cultures.xml beside the program, and the registry for the chosen
// culture.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Resources;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using DVDVideoSoft.AppFxApi;
using DVDVideoSoft.Utils;

namespace DVDVideoSoft.AppFx
{
    /// <summary>Keeps the forms to translate and re-applies their resources when the culture changes.</summary>
    public class LocalizationManager
    {
        readonly List<ILocalizable> forms = new List<ILocalizable>();
        readonly RegistryPropsReader store;

        /// <summary>Reads the cultures from culturesFile (&lt;Cultures&gt;&lt;Culture Name="en" DisplayName="English"/&gt;…).</summary>
        public LocalizationManager(string culturesFile, string regKey)
        {
            store = new RegistryPropsReader(regKey);
            Cultures = new List<ComboBoxItem<string>>();
            try
            {
                foreach (XElement c in XDocument.Load(culturesFile).Root.Elements("Culture"))
                {
                    string name = (string)c.Attribute("Name") ?? "";
                    Cultures.Add(new ComboBoxItem<string>((string)c.Attribute("DisplayName") ?? name, name));
                }
            }
            catch (Exception ex)
            {
                DvsMain.Log.Error("Can't read the culture list " + culturesFile, ex);
            }
            // The forms' neutral resources are English, so that one is always offered.
            if (Cultures.Count == 0)
                Cultures.Add(new ComboBoxItem<string>("English", "en"));
        }

        /// <summary>Text = display name, Value = culture name.</summary>
        public IList<ComboBoxItem<string>> Cultures { get; private set; }

        public string CurrentCulture { get; private set; }

        public void Add(ILocalizable form)
        {
            if (form != null && !forms.Contains(form))
                forms.Add(form);
        }

        /// <summary>Applies the culture to every form added; null means the stored one.</summary>
        public void ApplyCultureForAll(string culture)
        {
            if (culture == null)
            {
                culture = store.Read(Defs.PN.CurrentCulture.ToString()) as string;
                if (string.IsNullOrEmpty(culture))
                    culture = Cultures[0].Value;
            }
            CultureInfo info;
            try
            {
                info = new CultureInfo(culture);
            }
            catch (CultureNotFoundException ex)
            {
                DvsMain.Log.Error("Unknown culture " + culture, ex);
                info = CultureInfo.InvariantCulture;
            }
            CurrentCulture = culture;
            Thread.CurrentThread.CurrentUICulture = info;

            foreach (ILocalizable form in forms.ToArray())
            {
                DvsMain main = form as DvsMain;
                if (main != null)
                    main.BeforeSetCulture();
                Control control = form as Control;
                if (control != null)
                {
                    try
                    {
                        var resources = new ComponentResourceManager(form.GetType());
                        resources.ApplyResources(control, "$this", info);
                        if (!string.IsNullOrEmpty(control.Name))
                            resources.ApplyResources(control, control.Name, info);
                        ApplyToChildren(resources, control, info);
                    }
                    catch (MissingManifestResourceException ex)
                    {
                        DvsMain.Log.Debug("No resources for " + form.GetType().FullName + ": " + ex.Message);
                    }
                }
                form.SetCulture(culture);
                if (main != null)
                    main.AfterSetCulture();
            }
        }

        /// <summary>Stores CurrentCulture as the culture to start with.</summary>
        public void WriteCurrentCulture()
        {
            try
            {
                store.Write(Defs.PN.CurrentCulture.ToString(), CurrentCulture);
            }
            catch (Exception ex)
            {
                DvsMain.Log.Error("Can't store the culture", ex);
            }
        }

        static void ApplyToChildren(ComponentResourceManager resources, Control parent, CultureInfo info)
        {
            if (parent.ContextMenuStrip != null)
                ApplyToItems(resources, parent.ContextMenuStrip.Items, info);
            foreach (Control c in parent.Controls)
            {
                if (!string.IsNullOrEmpty(c.Name))
                    resources.ApplyResources(c, c.Name, info);
                ApplyToChildren(resources, c, info);
            }
        }

        static void ApplyToItems(ComponentResourceManager resources, ToolStripItemCollection items, CultureInfo info)
        {
            foreach (ToolStripItem item in items)
            {
                if (!string.IsNullOrEmpty(item.Name))
                    resources.ApplyResources(item, item.Name, info);
                ToolStripDropDownItem dropDown = item as ToolStripDropDownItem;
                if (dropDown != null && dropDown.HasDropDownItems)
                    ApplyToItems(resources, dropDown.DropDownItems, info);
            }
        }
    }

    /// <summary>Texts looked up by "Context:text" keys; there is no translation table, so each is its own text.</summary>
    public class LocalizationTable
    {
        public string this[string key]
        {
            get
            {
                int colon = key == null ? -1 : key.IndexOf(':');
                return colon < 0 ? key : key.Substring(colon + 1);
            }
        }
    }

    public static class Localization
    {
        public static LocalizationTable _ { get; } = new LocalizationTable();
    }
}
