// Replacement for the missing DVDVideoSoft framework (outside code): the base of the program's main
// window. Hands on to the properties file FreeVideoToApp.properties, the theme files and
// cultures.xml beside the program, and the registry (Microsoft.Win32.Registry; Mono keeps it in
// files). Plain stand-ins: the update server (CheckForUpdates answers from a local file a setting
// points at; no network) and the licence check (never activated).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DVDVideoSoft.AppFxApi;
using DVDVideoSoft.Resources;
using DVDVideoSoft.Utils;

namespace DVDVideoSoft.AppFx
{
    public enum UIProgressState { NoProgress, Normal }

    public class DvsMain : Form, ILocalizable
    {
        /// <summary>Errors always; trace, debug or info too as FREEVIDEOTOAPP_LOG says.</summary>
        public static Logger Log = CreateLog();
        public static readonly string PresetEditor_PN = "PresetEditor";
        public static readonly string App_TagsEditingEnabled_EN = "TagsEditingEnabled";
        public static readonly string App_Title_PN = "AppTitle";

        protected internal PropertyManager propman;
        protected Controller controller;
        protected internal LocalizationManager locMgr;
        protected RegistryHelper registry;
        protected ThemeLoader themeLoader;
        protected internal List<string> availableThemes;
        protected internal string currentTheme;
        protected string DefaultThemeId = "Standard";
        protected string CurrentTheme_RN = Defs.PN.CurrentTheme.ToString();
        protected string appRegKey = @"Software\FreeVideoToApp";
        protected string appAsmName;
        protected string appRoamingPath;
        protected internal bool visualStylesEnabled;
        protected internal float dpiX = 96f;
        protected bool showOfferScreen;
        /// <summary>The licence check's answer: always false here.</summary>
        protected bool isActivated;
        protected bool hasShown;
        protected Programs.ID Id = Programs.ID.FreeVideoToApp;
        protected Programs.ID legacyDvsProgId = Programs.ID.FreeVideoToApp;
        protected TextsManager TextsMgr = new TextsManager();
        protected string OutputFolder;
        protected NameConvention fileNameConvention;
        protected UIProgressState progressUIState;

        PropsProvider provider;

        public event Action<bool> SystemThemeChangedEvent;

        public DvsMain()
        {
            string appPath = AppDomain.CurrentDomain.BaseDirectory;
            if (!appPath.EndsWith(Path.DirectorySeparatorChar.ToString()))
                appPath += Path.DirectorySeparatorChar;
            propman = new PropertyManager(appPath + "FreeVideoToApp.properties", appPath);
            controller = new Controller(propman);
            locMgr = new LocalizationManager(appPath + "cultures.xml", appRegKey);
            registry = new RegistryHelper(appRegKey);
            string themesFolder = appPath + "Themes";
            themeLoader = new ThemeLoader(themesFolder);
            availableThemes = Directory.Exists(themesFolder)
                ? Directory.GetFiles(themesFolder, "*.xml").Select(Path.GetFileNameWithoutExtension).OrderBy(t => t).ToList()
                : new List<string>();
            currentTheme = registry.GetValue(CurrentTheme_RN, DefaultThemeId);
            appAsmName = GetType().Assembly.GetName().Name;
            appRoamingPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), appAsmName) + Path.DirectorySeparatorChar;
            try
            {
                Directory.CreateDirectory(appRoamingPath);
            }
            catch (Exception ex)
            {
                Log.Error("Can't create " + appRoamingPath, ex);
            }
            visualStylesEnabled = Application.RenderWithVisualStyles;
            OutputFolder = propman["OutputFolder"];
            fileNameConvention = new NameConvention(appRegKey);
            FormClosing += OnFormClosing;
            Shown += (s, e) => hasShown = true;
        }

        static Logger CreateLog()
        {
            string level = (Environment.GetEnvironmentVariable("FREEVIDEOTOAPP_LOG") ?? "").Trim().ToLowerInvariant();
            var log = new Logger();
            log.IsTraceEnabled = level == "trace";
            log.IsDebugEnabled = log.IsTraceEnabled || level == "debug";
            log.IsInfoEnabled = log.IsDebugEnabled || level == "info";
            return log;
        }

        Version AppVersion
        {
            get { return GetType().Assembly.GetName().Version; }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            using (Graphics g = CreateGraphics())
                dpiX = g.DpiX;
        }

        public virtual void Init(bool configurationRequired)
        {
            ReadSubscriptionInfo(false);
            CheckForPrerequisites();
            if (!LoadPresets())
            {
                Log.Error(CommonData.FailedToLoadPresets);
                MessageBox.Show(this, CommonData.FailedToLoadPresets, GetAppTitleWithVersion(), MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            locMgr.Add(this);
        }

        /// <summary>Wired to FormClosing; an overload, not Form's OnFormClosing(FormClosingEventArgs).</summary>
        protected virtual void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            if (Log.IsTraceEnabled)
                Log.Trace("Main form closing: " + e.CloseReason);
        }

        public virtual void OnSystemThemeChanged(bool visualStylesEnabled)
        {
            this.visualStylesEnabled = visualStylesEnabled;
            SystemThemeChangedEvent?.Invoke(visualStylesEnabled);
        }

        protected virtual bool LoadPresets()
        {
            return true;
        }

        protected virtual bool CheckForPrerequisites()
        {
            return true;
        }

        /// <summary>Before the culture's resources are applied: layout is suspended until AfterSetCulture.</summary>
        public virtual void BeforeSetCulture()
        {
            SuspendLayout();
        }

        public virtual void AfterSetCulture()
        {
            ResumeLayout(true);
        }

        public virtual void SetCulture(string culture)
        {
        }

        /// <summary>
        /// Applies the loaded theme's colours; with createBackgrounds also a client-sized
        /// background, a vertical gradient from BackColor to BackColor2.
        /// </summary>
        public virtual void SetTheme(bool createBackgrounds)
        {
            if (!themeLoader.Loaded)
                return;
            if (!themeLoader.BackColor.IsEmpty)
                BackColor = themeLoader.BackColor;
            if (!themeLoader.ForeColor.IsEmpty)
                ForeColor = themeLoader.ForeColor;
            if (!createBackgrounds || themeLoader.BackColor.IsEmpty)
                return;

            Size size = new Size(Math.Max(1, ClientSize.Width), Math.Max(1, ClientSize.Height));
            Bitmap background = new Bitmap(size.Width, size.Height);
            Color end = themeLoader.BackColor2.IsEmpty ? themeLoader.BackColor : themeLoader.BackColor2;
            using (Graphics g = Graphics.FromImage(background))
            using (var brush = new LinearGradientBrush(new Rectangle(Point.Empty, size), themeLoader.BackColor, end, LinearGradientMode.Vertical))
                g.FillRectangle(brush, 0, 0, size.Width, size.Height);
            Image old = BackgroundImage;
            BackgroundImage = background;
            if (old != null && old != background)
                old.Dispose();
        }

        /// <summary>The program's settings; the culture defaults to the first of the culture list.</summary>
        public PropsProvider GetProvider()
        {
            if (provider == null)
            {
                provider = new PropsProvider(new RegistryPropsReader(appRegKey));
                provider.AddStorableValue(Defs.PN.CurrentCulture, locMgr.Cultures[0].Value);
            }
            return provider;
        }

        protected string GetAppTitleWithVersion()
        {
            Version v = AppVersion;
            return (propman[App_Title_PN] ?? Programs.GetHumanName(Id)) + " " + v.Major + "." + v.Minor + "." + v.Build;
        }

        protected void ChangeProgressState(UIProgressState state)
        {
            progressUIState = state;
        }

        /// <summary>Shows the percentage in the window title.</summary>
        protected void DisplayProgress(float percent)
        {
            Text = (int)percent + "% - " + GetAppTitleWithVersion();
        }

        /// <summary>
        /// Stand-in for the update server: the newest version is the first line of the local file
        /// named by the registry value (or property) UpdateInfoFile.
        /// </summary>
        protected void CheckForUpdates(bool silent)
        {
            string message;
            try
            {
                string file = registry.GetValue("UpdateInfoFile", null);
                if (string.IsNullOrEmpty(file))
                    file = propman["UpdateInfoFile"];
                if (string.IsNullOrEmpty(file))
                    throw new InvalidOperationException("no update information is set (UpdateInfoFile)");
                Version newest = new Version(File.ReadLines(file).First().Trim());
                message = newest > AppVersion ? "A newer version " + newest + " is available." : "You have the latest version.";
                Log.Info(message);
            }
            catch (Exception ex)
            {
                message = "Can't check for updates: " + ex.Message;
                Log.Error(message);
            }
            if (!silent)
                MessageBox.Show(this, message, GetAppTitleWithVersion(), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>Stand-in for the licence check: never activated.</summary>
        protected void ReadSubscriptionInfo(bool refresh)
        {
            isActivated = false;
            if (Log.IsTraceEnabled)
                Log.Trace("subscription: not activated");
        }

        protected void Warning(string text)
        {
            MessageBox.Show(this, text, GetAppTitleWithVersion(), MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        /// <summary>Creates the folder; true if it can be written.</summary>
        protected bool SetDefaultOutputFolder(string path)
        {
            return FileUtils.CreateDirectoryWithAlternate(path, null);
        }

        protected string GetInputFileFilter()
        {
            return propman["InputFileFilter"];
        }

        protected string GetProfileXmlFileName()
        {
            return propman["PresetsFile"] ?? "Presets.xml";
        }

        protected object GetMainActionParameter()
        {
            return null;
        }
    }

    /// <summary>The program's properties: key=value lines of a file (# starts a comment), plus AppPath.</summary>
    public class PropertyManager
    {
        readonly Dictionary<string, string> values = new Dictionary<string, string>();

        public PropertyManager(string file, string appPath)
        {
            if (File.Exists(file))
            {
                foreach (string raw in File.ReadAllLines(file))
                {
                    string line = raw.Trim();
                    int eq = line.IndexOf('=');
                    if (line.StartsWith("#") || eq <= 0)
                        continue;
                    values[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
                }
            }
            values[Defs.PN.AppPath.ToString()] = appPath;
        }

        /// <summary>The value, or null when missing.</summary>
        public string this[string key]
        {
            get
            {
                string value;
                return key != null && values.TryGetValue(key, out value) ? value : null;
            }
        }

        public bool ContainsKey(string key)
        {
            return key != null && values.ContainsKey(key);
        }

        /// <summary>A new object of the type the property names ("Ns.Type, Assembly"); null when missing or it can't be made.</summary>
        public object GetCodeObject(string key)
        {
            string typeName = this[key];
            if (string.IsNullOrEmpty(typeName))
                return null;
            try
            {
                return Activator.CreateInstance(Type.GetType(typeName, true));
            }
            catch (Exception ex)
            {
                DvsMain.Log.Error("Can't create " + typeName + " for " + key, ex.Message);
                return null;
            }
        }
    }

    public class Controller
    {
        public static readonly string UI_EN = "UI.";

        public Controller(PropertyManager propMan)
        {
            PropMan = propMan;
        }

        public PropertyManager PropMan { get; private set; }
    }

    /// <summary>String values under the program's registry key.</summary>
    public class RegistryHelper
    {
        readonly RegistryPropsReader reader;

        public RegistryHelper(string regKey)
        {
            reader = new RegistryPropsReader(regKey);
        }

        public string GetValue(string name, string defaultValue)
        {
            try
            {
                object value = reader.Read(name);
                return value == null ? defaultValue : Convert.ToString(value, CultureInfo.InvariantCulture);
            }
            catch (Exception ex)
            {
                DvsMain.Log.Error("Can't read registry value " + name, ex);
                return defaultValue;
            }
        }

        /// <summary>Writes the value; a failure is logged, not thrown.</summary>
        public void SetValueSafe(string name, string value)
        {
            try
            {
                reader.Write(name, value);
            }
            catch (Exception ex)
            {
                DvsMain.Log.Error("Can't write registry value " + name, ex);
            }
        }
    }

    /// <summary>The framework's own messages by key; an unknown key is its own text.</summary>
    public class TextsManager
    {
        static readonly Dictionary<string, string> texts = new Dictionary<string, string>
        {
            { "MsgLogAlreadyInitialized", "The program has already been initialised." },
        };

        public string GetString(string key)
        {
            string text;
            return key != null && texts.TryGetValue(key, out text) ? text : key;
        }
    }
}
