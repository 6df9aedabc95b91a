/*
 * Sets up and drives the main window of a media conversion app. Init runs the base setup, sets the
 * icon and title, and then calls ValidateIntialConfiguration. That method resolves an app
 * extender, fills the format combo, registers stored defaults and chooses the output folder.
 * Main_Load then applies a theme, sizes the file list columns, adjusts the layout and gives the
 * progress form to the extender. Main_Shown lets the extender act and hides the context menu items
 * it names. On the first activation, Main_Activated adds the files named on the command line and
 * can start converting them at once.
 */
using System;
using System.IO;
using DVDVideoSoft.Utils;
using DVDVideoSoft.Controls;
using DVDVideoSoft.DialogForms;
using DVDVideoSoft.AppFxApi;
using DVDVideoSoft.AppFx;
using DVDVideoSoft.PresetEditor;
using System.Diagnostics;
using System.Threading;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DVDVideoSoft.VideoUtils;
using System.Collections.Generic;
using System.Resources;
using System.Runtime.CompilerServices;
using PN = DVDVideoSoft.AppFxApi.Defs.PN;
using ACT = DVDVideoSoft.AppFxApi.Defs.ACT;

namespace FreeVideoToApp
{
    public sealed partial class Main: DvsMain
    {
        #region Fields

        /// <summary>
        /// Set in Main_Activated when the command line held any arguments; while it is true,
        /// conversion starts without user action once the files are added.
        /// </summary>
        private bool firstrun = false;
        private PresetCollection presets;//video presets.
        private IAVConverter converter;//the actual convertor class
        private IMediaTagsWriter tagsWriter = null;
        private IAppExtender extender;
        /// <summary>
        /// Main_Activated does its work only while this is true, and it clears the flag first, so
        /// command line files are handled at most once.
        /// </summary>
        private bool firstActivation;
        private object syncObject;
        private string appTitle;
        private ResourceManager textResources;
        private ResourceManager imageResources;

        public static readonly string iTunesPlaylistEnabled_PN = "CreateITunesPlaylist";


        #region Controllers
        private FormProgress progressForm;
        private OptionsForm optionsForm = null;
        private NameFormatForm nameFormatForm = null;
        private TagsForm tagsForm = null;
        private IPresetEditor presetEditor = null;
        private AudioFilePlayer audioPlayer;
        #endregion

        private IProgressDlg progressDlg;        

        #region Providers
        /// <summary>
        /// provRootKey is built in ValidateIntialConfiguration over a registry reader on appRegKey.
        /// </summary>
        private PropsProvider provRootKey = null;
        private PropsProvider provApp = null;
        private PropsProvider tempProvider = null;
        #endregion

        #region file lists
        private IList<ConversionItem> ConversionItemsList = null;
        private LayoutAdjuster layoutAdjuster = new LayoutAdjuster();
        private ContextMenuStrip ItemsContextMenu;
        private ToolStripMenuItem RemoveToolStripMenuItem;
        private ToolStripMenuItem AddFilesToolStripMenuItem;
        private ToolStripSeparator SelectionSeparator;
        private ToolStripSeparator AddFilesSeparator;
        private ToolStripMenuItem RemoveAllToolStripMenuItem;
        private SaveFileDialog SaveDlg;
        private OpenFileDialog LoadDlg;
        #endregion

        private ToolTip toolTip = new ToolTip();
        private bool timerStarted = false;
        private int timerValue = 3;
        private int currentTimerValue = 0;
        private int countdown = 3;
        private bool isPlaying = false;
        private bool mute = false;
        private int count = 0;
        private IList<Control> relocatingControls;

        #region Designer
        private IContainer components;
        private TextBox OutputFolderTextBox;
        private Button BrowseOutputFolderButton;
        private Button OpenOutputFolderButton;
        private FolderBrowserDialog OutputFolderBrowserDialog;
        private Button RemoveAllButton;
        private OpenFileDialog AddFilesDialog;
        private SkinListView FileListView;
        private ColumnHeader FileNameColumnHeader;
        private ColumnHeader FileInfoColumnHeader;
        private Button ConvertButton;
        private Button RemoveButton;
        private Button AddFilesButton;
        private Button OptionsButton;
        private Label OutputFolderLabel;
        private Label FormatLabel;
        private ToolStripMenuItem TagsToolStripMenuItem;
        private ToolStripMenuItem PlayToolStripMenuItem;
        private ToolStripMenuItem SaveListToolStripMenuItem;
        private ToolStripSeparator ListSeparator;
        private ToolStripMenuItem LoadListToolStripMenuItem;
        private ComboBox ConversionCategoryBox;
        private DoubleCombo ConversionPresetCombo;
        private Button EditPresetButton;
        private Button MoveUpButton;
        private Button MoveDownButton;
        private System.Windows.Forms.Timer PlayerTimer;
        private Button TagsButton;
        private Label DropHintLabel;
        private Label OutputHintLabel;
        private ToolStripMenuItem OpenFileFolderToolStripMenuItem;
        private ToolTip ButtonsToolTip;
        private System.Windows.Forms.Timer UpdateTimer;
        private ToolStripMenuItem FirstAudioTrackToolStripMenuItem;
        private ToolStripSeparator PlaySeparator;
        private ToolStripSeparator AudioTrackSeparator;
        private ToolStripMenuItem SelectAllToolStripMenuItem;
        private ToolStripMenuItem InvertSelectionToolStripMenuItem;
        #endregion
        #endregion

        #region Init
        /// <summary>
        /// NoInlining stops the JIT from inlining the method, so it keeps its own frame in stack
        /// traces.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Init(bool configurationRequired)
        {
            if (Log.IsTraceEnabled)
            {
                Log.Trace("FreeVieoToJPGConverter.Main constructor completed");
            }
			base.Init(configurationRequired);
			Icon = Properties.Resources.FormIcon;

            // The title comes from the App_Title_PN property when that key exists; otherwise the
            // program's readable name for Id is used.
            if (controller.PropMan.ContainsKey(App_Title_PN)){
                Text = controller.PropMan[App_Title_PN];
            }
            else
            {
                Text = Programs.GetHumanName(Id);
            }

            if (presets == null)
            {
                throw new InitException(this.TextsMgr.GetString("MsgLogAlreadyInitialized"));
            }
            if (Log != null)
            {
                // Extender setup, defaults and the output folder are prepared only when a log
                // object exists.
                ValidateIntialConfiguration();
            }
            timerStarted = true;

			if (Log.IsTraceEnabled)
			{
				Log.Trace("Main form: Main.Init() called");
			}
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ValidateIntialConfiguration()
        {
            // The "as" cast yields null when the object is missing or of another type, and a
            // DummyExtender then takes its place. This lets later DoAction and Get calls run
            // without null checks.
            extender = propman.GetCodeObject("AppExtender") as IAppExtender;
            GetProvider();
            if (extender == null)
            {
                extender = new DummyExtender();
            }
            FillFormatCombo();
            // These defaults are registered after FillFormatCombo runs: the first preset and category,
            // and no output folder.
            GetProvider().AddStorableValue(PN.LastPresetIndex, 0);
            GetProvider().AddStorableValue(PN.LastCategoryIndex, 0);
            GetProvider().AddStorableValue(PN.OutputFolder, null);

            // A DummyExtender is never initialized; only a real extender receives the log, form,
            // localization manager, provider and registry key.
            if (!(extender is DummyExtender))
            {
                if (Log.IsTraceEnabled)
                {
                    Log.Trace("Initializing app extender");
                }
                extender.Init(Log, this, locMgr, GetProvider(), appRegKey);
            }

            // The folder is chosen in order: the registry value, then the OutputFolder property,
            // then the personal DVS folder for this assembly. A trailing backslash is added, so
            // "C:\Out" becomes "C:\Out\".
            string outputFolder = registry.GetValue(PN.OutputFolder.ToString(), null);
            if (string.IsNullOrEmpty(outputFolder))
            {
                outputFolder = OutputFolder;
            }
            if (string.IsNullOrEmpty(outputFolder))
            {
                outputFolder = FileUtils.GetDvsFolder(FileUtils.DvsFolderType.Personal, appAsmName);
            }
            if (!outputFolder.EndsWith(@"\"))
            {
                outputFolder = outputFolder + @"\";
            }
            OutputFolderTextBox.Text = outputFolder;
            CreateOptionsForm();

            // These defaults sit on the registry key itself: playlist creation on (1), shutdown
            // off (0) and the default theme.
            provRootKey = new PropsProvider(new RegistryPropsReader(appRegKey));
            provRootKey.AddStorableValue(PN.CreateITunesPlaylist, 1);
            provRootKey.AddStorableValue(PN.ShutDown, 0);
            provRootKey.AddStorableValue(PN.CurrentTheme, DefaultThemeId);
        }
        #endregion

        #region Load
        /// Loads applicaton on start up

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Main_Load(object sender, EventArgs e)
        {
            if (Log.IsTraceEnabled)
            {
                Log.Trace("Entered Main_Load()");
            }
            // A stored theme is loaded only if it is among the available themes; otherwise
            // themeLoaded stays false and the fallback below applies.
            currentTheme = registry.GetValue(CurrentTheme_RN, DefaultThemeId);
            bool themeLoaded = false;
            if (availableThemes.Contains(currentTheme))
            {
                themeLoaded = themeLoader.Load(currentTheme);
            }
            if (Log.IsTraceEnabled)
            {
                Log.Trace("Main_Load: modifying form");
            }
            // The extender may modify the form before the category handler is attached and the
            // culture is applied to all controls.
            extender.DoAction(ACT.ModifyForm, this, null, themeLoader);

            ConversionCategoryBox.SelectedIndexChanged += Category_OnSelectionChanged;
            locMgr.ApplyCultureForAll(null);

            // The duration column fits a "00:00:00" string plus 30%. For example, a measured width
            // of 52.4 becomes 52, and 52 × 1.3 = 67.6 is cut to 67. The name column takes the
            // remaining list width minus 4 pixels.
            using (Graphics g = FileListView.CreateGraphics())
                FileListView.Columns[1].Width = (int)((int)g.MeasureString("00:00:00", FileListView.Font).Width * 1.3);
            FileListView.Columns[0].Width = FileListView.Width - FileListView.Columns[1].Width - 4;

            if (!layoutAdjuster.Initialized)
            {
                layoutAdjuster.Init(this);
            }
            // Adjust runs only if Init succeeded. An adjuster that still fails to initialize is left
            // as is.
            if (layoutAdjuster.Initialized)
            {
                layoutAdjuster.Adjust(themeLoader.IsBorderless, true);
            }

            // If neither the stored theme nor the default theme loads, SetTheme is skipped, but
            // the theme labels and the buttons are still set up.
            if (themeLoaded)
            {
                SetTheme(true);
            }
            else if (availableThemes.Contains(DefaultThemeId) && themeLoader.Load(DefaultThemeId))
            {
                SetTheme(true);
            }
            ApplyThemeLabels(true);
            InitButtonsAndFilter();

            // The extender receives a progress form only when CreateProgress returns one.
            if (CreateProgress() != null)
            {
                if (Log.IsTraceEnabled)
                {
                    Log.Trace("Main_Load: setting progress form");
                }
                extender.DoAction(ACT.SetProgressForm, this, CreateProgress(), null);
            }

            if (!Log.IsTraceEnabled) return;
            Log.Trace("Leaving Main_Load()");
        }
        #endregion


        #region Shown

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Main_Shown(object sender, EventArgs e)
        {
            if (Log.IsTraceEnabled)
            {                
                Log.Trace("Entered Main_Shown()");
            }
            extender.DoAction(ACT.OnShown, this, null, null);

            // The extender may return a '|'-separated string of item names, such as "A|B". Each
            // name is compared with the Name of the top-level context menu items, matches are
            // hidden, and unmatched names are ignored.
            object itemsToHide = extender.Get(PN.ItemsToHide);
            if (itemsToHide == null)
            {
                return;
            }
            string[] names = ((string)itemsToHide).Split(new char[] { '|' });
            foreach (string name in names)
            {
                foreach (ToolStripItem item in ItemsContextMenu.Items)
                {
                    if (item.Name == name)
                    {
                        item.Visible = false;
                    }
                }
            }
        }
        #endregion

        #region Command line

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void GetCommandLineFiles(IList<string> files)
        {
            // Element 0 of the command line arguments is the program path, so copying starts at
            // index 1, and the target list is cleared first.
            List<string> args = new List<string>();
            args.InsertRange(0, Environment.GetCommandLineArgs());
            files.Clear();
            for (int i = 1; i < args.Count; i++)
            {
                files.Add(args[i]);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void Main_Activated(object sender, EventArgs e)
        {
            if (!firstActivation)
            {
                return;
            }
            firstActivation = false;

            List<string> files = new List<string>();
            GetCommandLineFiles(files);
            // This is set from the raw argument count, before paths that don't exist are dropped.
            // Any argument therefore triggers the automatic conversion below, unless adding fails.
            firstrun = files.Count > 0;
            try
            {
                // The loop walks backward. After a removal, i is reset to the new count, so the
                // decrement restarts the scan at the last element. For example, with ["a",
                // "missing", "b"], "missing" is removed at i = 1. The list becomes ["a", "b"], i
                // becomes 2, and the scan continues at index 1 ("b") and then index 0 ("a").
                for (int i = files.Count - 1; i >= 0; i--)
                {
                    if (!File.Exists(files[i]))
                    {
                        files.Remove(files[i]);
                        i = files.Count;
                    }
                }
                AddFiles(files);
            }
            catch (Exception ex)
            {
                // Any failure while adding cancels the automatic conversion and is logged with the
                // exception text.
                firstrun = false;
                Log.Error(string.Format("Failed to add files from the command line: {0}", ex));
            }

            // The last item in the list is selected.
            if (FileListView.Items.Count > 0)
            {
                FileListView.Items[FileListView.Items.Count - 1].Selected = true;
            }
            layoutAdjuster.SourceListColWidth();

            if (firstrun)
            {
                // Conversion is started through the button's click handler, with null sender and
                // event arguments.
                Convert_Click(null, null);
            }
        }
        #endregion
    }
}
