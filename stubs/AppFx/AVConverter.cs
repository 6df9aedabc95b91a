// Replacement for the missing DVDVideoSoft framework (outside code): the video engine. Hands on to
// ffprobe (Open: duration, frame rate, streams) and ffmpeg (Convert: one process per item, on a
// background thread, writing numbered pictures).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Threading;
using DVDVideoSoft.AppFx;
using DVDVideoSoft.AppFxApi;
using DVDVideoSoft.Utils;
using DVDVideoSoft.VideoUtils;

namespace DVDVideoSoft.AppFx
{
    public interface IAVConverter
    {
        void Init(object key, bool flag);
        void SetTempPath(string path);
        /// <summary>e.UserState is a ProgressState.</summary>
        event ProgressChangedEventHandler ProgressChanged;
        /// <summary>After the last item, or on cancel (e.Cancelled).</summary>
        event RunWorkerCompletedEventHandler Complete;
        /// <summary>Sender is the ConversionItem.</summary>
        event EventHandler<ItemProcessedEventArgs> ItemProcessed;
        /// <summary>Value is the index of the item now starting.</summary>
        event EventHandler<EventArgs<int>> ProceedToNextItem;
        /// <summary>Lets a run send its events; wired to the progress window's Shown.</summary>
        void ClientIsReadyToReceiveNotifications(object sender, EventArgs e);
        /// <summary>Of the open file, in seconds.</summary>
        double Duration { get; }
        /// <summary>Frames per second of the open file's first video stream.</summary>
        double OriginalFrameRate { get; }
        /// <summary>After a run: one slot per item, null when it succeeded.</summary>
        IList<BasicErrorInfo> ErrorInfos { get; }
        void Cancel();
        void Convert(IList<ConversionItem> items, Preset preset, bool createITunesTrack);
        void Open(string fileName);
        int FirstVideoTrackIndex { get; }
        /// <summary>A TrackSet with one track per audio stream of the open file.</summary>
        object GetAudioTracks();
        void Close();
        /// <summary>What the engine can write.</summary>
        object GetCapability();
    }

    public class ProgressState
    {
        /// <summary>True for the whole run, false for the current item.</summary>
        public bool IsTotal { get; set; }
        /// <summary>0 to 100.</summary>
        public double Value { get; set; }
    }

    public class ItemProcessedEventArgs : EventArgs
    {
        public int Index { get; set; }
        /// <summary>A BasicErrorInfo when the item failed, else null.</summary>
        public object State { get; set; }
    }

    public class BasicErrorInfo
    {
        public BasicErrorInfo(Exception exc)
        {
            Exc = exc;
        }

        public Exception Exc { get; private set; }
    }

    public class MediaConverterException : Exception
    {
        public MediaConverterException(string message, int code) : base(message)
        {
            Code = code;
        }

        /// <summary>A VideoDefs.DVSConverterError value.</summary>
        public int Code { get; private set; }
    }
}

namespace DVDVideoSoft.AVConverter
{
    public class AVConverter : IAVConverter
    {
        static string[] pictureExtensions;

        readonly Logger log;
        readonly ManualResetEvent clientReady = new ManualResetEvent(false);
        readonly object sync = new object();
        string tempPath;
        MediaProbe probe;
        BackgroundWorker worker;
        Process ffmpeg;
        List<BasicErrorInfo> errorInfos = new List<BasicErrorInfo>();

        public AVConverter(Logger log)
        {
            this.log = log ?? new Logger();
        }

        public event ProgressChangedEventHandler ProgressChanged;
        public event RunWorkerCompletedEventHandler Complete;
        public event EventHandler<ItemProcessedEventArgs> ItemProcessed;
        public event EventHandler<EventArgs<int>> ProceedToNextItem;

        /// <summary>Nothing to set up: ffmpeg needs no key.</summary>
        public void Init(object key, bool flag)
        {
        }

        /// <summary>The folder ffmpeg runs in.</summary>
        public void SetTempPath(string path)
        {
            tempPath = path;
        }

        public void ClientIsReadyToReceiveNotifications(object sender, EventArgs e)
        {
            clientReady.Set();
        }

        /// <summary>Reads the file with ffprobe; throws an IOException when it is not media.</summary>
        /// <summary>Reads the file; one that isn't media can't be added to the list.</summary>
        public void Open(string fileName)
        {
            Close();
            try
            {
                probe = MediaProbe.Read(fileName);
            }
            catch (IOException ex)
            {
                throw new FileAdditionException(ex.Message, FileAdditionException.ErrorTypeEnum.Unknown);
            }
        }

        public void Close()
        {
            probe = null;
        }

        MediaProbe Opened
        {
            get
            {
                if (probe == null)
                    throw new InvalidOperationException("No file is open.");
                return probe;
            }
        }

        public double Duration
        {
            get
            {
                if (Opened.Duration < 0)
                    throw new InvalidOperationException("The duration is unknown.");
                return probe.Duration;
            }
        }

        /// <summary>0 when the file has no video.</summary>
        public double OriginalFrameRate
        {
            get { return Opened.FrameRate; }
        }

        /// <summary>Index among the video streams; throws when the file has no video.</summary>
        public int FirstVideoTrackIndex
        {
            get
            {
                if (Opened.FirstVideo < 0)
                    throw new InvalidOperationException("The file has no video.");
                return probe.FirstVideo;
            }
        }

        public object GetAudioTracks()
        {
            return Opened.AudioTracks;
        }

        /// <summary>The picture extensions ffmpeg's image sequence writer takes here (".jpg", ".png", …).</summary>
        public object GetCapability()
        {
            return PictureExtensions().Clone();
        }

        public IList<BasicErrorInfo> ErrorInfos
        {
            get { return errorInfos; }
        }

        /// <summary>
        /// Starts converting on a background thread; events from ProgressChanged and Complete come
        /// on the calling thread. No iTunes track is made: iTunes is never installed here.
        /// </summary>
        public void Convert(IList<ConversionItem> items, Preset preset, bool createITunesTrack)
        {
            List<ConversionItem> list = new List<ConversionItem>(items);
            errorInfos = new List<BasicErrorInfo>(new BasicErrorInfo[list.Count]);
            BackgroundWorker w = new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
            w.DoWork += (s, e) => Run(w, list, preset, e);
            w.ProgressChanged += (s, e) => ProgressChanged?.Invoke(this, e);
            w.RunWorkerCompleted += (s, e) =>
            {
                lock (sync)
                    if (worker == w)
                        worker = null;
                w.Dispose();
                Complete?.Invoke(this, e);
            };
            lock (sync)
                worker = w;
            w.RunWorkerAsync();
        }

        /// <summary>Kills the running ffmpeg and ends the run; Complete then has Cancelled set.</summary>
        public void Cancel()
        {
            lock (sync)
            {
                if (worker != null)
                    worker.CancelAsync();
                if (ffmpeg != null)
                {
                    try
                    {
                        ffmpeg.Kill();
                    }
                    catch (InvalidOperationException)
                    {
                        // already exited
                    }
                }
            }
        }

        void Run(BackgroundWorker w, List<ConversionItem> items, Preset preset, DoWorkEventArgs e)
        {
            // Waits for the progress window, but not for ever: a run without one still goes on.
            clientReady.WaitOne(5000);
            for (int i = 0; i < items.Count; i++)
            {
                if (w.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
                ProceedToNextItem?.Invoke(this, new EventArgs<int>(i));
                BasicErrorInfo error = null;
                try
                {
                    ConvertItem(w, items[i], preset, i, items.Count);
                }
                catch (Exception ex)
                {
                    error = new BasicErrorInfo(ex);
                }
                if (w.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
                if (error != null && log.IsErrorEnabled)
                    log.Error("Conversion failed", items[i].FileName, error.Exc.Message);
                errorInfos[i] = error;
                ItemProcessed?.Invoke(items[i], new ItemProcessedEventArgs { Index = i, State = error });
            }
        }

        /// <summary>Writes the item's pictures as OutFileName-without-extension_0001.ext, … beside OutFileName.</summary>
        void ConvertItem(BackgroundWorker w, ConversionItem item, Preset preset, int index, int count)
        {
            if (Array.IndexOf(PictureExtensions(), (preset.Extension ?? "").ToLowerInvariant()) < 0)
                throw new MediaConverterException("ffmpeg cannot write pictures of type \"" + preset.Extension + "\"",
                    (int)VideoDefs.DVSConverterError.INVALID_PRESET);
            MediaProbe input;
            try
            {
                input = MediaProbe.Read(item.FileName);
            }
            catch (IOException ex)
            {
                throw new MediaConverterException(ex.Message, (int)VideoDefs.DVSConverterError.INVALID_INPUT);
            }
            int track = item.Info != null ? item.Info.SelectedVideoTrackId : input.FirstVideo;
            if (input.FirstVideo < 0 || track < 0 || track >= input.VideoCount)
                throw new MediaConverterException("No video stream in " + item.FileName, (int)VideoDefs.DVSConverterError.INVALID_INPUT);
            double duration = item.Info != null && item.Info.Duration > 0 ? item.Info.Duration : input.Duration;

            string outFile = Path.GetFullPath(VideoFunctions.ToolPath(item.OutFileName));
            string folder = Path.GetDirectoryName(outFile);
            Directory.CreateDirectory(folder);
            // ffmpeg reads '%' in the name as a pattern.
            string pattern = Path.Combine(folder, Path.GetFileNameWithoutExtension(outFile).Replace("%", "%%") + "_%04d" + preset.Extension);

            List<string> filters = new List<string>();
            if (preset.FrameRate > 0)
                filters.Add("fps=" + preset.FrameRate.ToString(CultureInfo.InvariantCulture));
            if (preset.VideoWidth > 0 && preset.VideoHeight > 0)
                filters.Add("scale=" + preset.VideoWidth + ":" + preset.VideoHeight);
            string args = "-hide_banner -nostdin -v error -y -i " + VideoFunctions.Quote(Path.GetFullPath(VideoFunctions.ToolPath(item.FileName)))
                + " -map 0:v:" + track
                + (filters.Count > 0 ? " -vf " + VideoFunctions.Quote(string.Join(",", filters.ToArray())) : "")
                + " -q:v 2 -progress pipe:1 -nostats " + VideoFunctions.Quote(pattern);
            if (log.IsDebugEnabled)
                log.Debug("ffmpeg " + args);

            // Progress lines: out_time_us=<microseconds> (also given as out_time_ms, in microseconds too).
            long lastUs = -1;
            Action<string> onLine = line =>
            {
                long us;
                if (duration > 0 && (line.StartsWith("out_time_us=") || line.StartsWith("out_time_ms="))
                    && long.TryParse(line.Substring(12), NumberStyles.Integer, CultureInfo.InvariantCulture, out us) && us != lastUs)
                {
                    lastUs = us;
                    Report(w, index, count, Math.Min(1, Math.Max(0, us / 1e6 / duration)));
                }
            };
            List<string> errors = new List<string>();
            Process p;
            lock (sync)
            {
                if (w.CancellationPending)
                    return;
                p = VideoFunctions.StartTool("ffmpeg", args, onLine, errors, tempPath);
                ffmpeg = p;
            }
            int code;
            try
            {
                p.WaitForExit();
                code = p.ExitCode;
            }
            finally
            {
                lock (sync)
                    ffmpeg = null;
                p.Dispose();
            }
            if (w.CancellationPending)
                return;
            if (code != 0)
                throw new MediaConverterException(VideoFunctions.LastLine(errors, "ffmpeg exited with code " + code),
                    (int)VideoDefs.DVSConverterError.CONVERSION_FAILED);
            Report(w, index, count, 1);
        }

        static void Report(BackgroundWorker w, int index, int count, double fraction)
        {
            w.ReportProgress((int)(fraction * 100), new ProgressState { IsTotal = false, Value = fraction * 100 });
            double total = (index + fraction) / count * 100;
            w.ReportProgress((int)total, new ProgressState { IsTotal = true, Value = total });
        }

        /// <summary>The "Common extensions" ffmpeg lists for its image sequence writer, with dots.</summary>
        static string[] PictureExtensions()
        {
            if (pictureExtensions == null)
            {
                const string key = "Common extensions:";
                List<string> found = new List<string>();
                Action<string> onLine = line =>
                {
                    int at = line.IndexOf(key, StringComparison.Ordinal);
                    if (at >= 0)
                        foreach (string ext in line.Substring(at + key.Length).Trim().TrimEnd('.').Split(','))
                            found.Add("." + ext.Trim());
                };
                using (Process p = VideoFunctions.StartTool("ffmpeg", "-hide_banner -h muxer=image2", onLine, new List<string>(), null))
                    p.WaitForExit();
                pictureExtensions = found.ToArray();
            }
            return pictureExtensions;
        }
    }
}
