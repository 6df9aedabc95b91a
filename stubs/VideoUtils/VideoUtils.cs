// Replacement for the missing DVDVideoSoft framework (outside code): video helpers. Hands on to the
// ffmpeg and ffprobe programs found on PATH (processes, no shell). iTunesHelper and AudioFilePlayer
// are plain stand-ins, as said on each.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Text;
using DVDVideoSoft.Utils;

namespace DVDVideoSoft.VideoUtils
{
    public static class VideoFunctions
    {
        /// <summary>True when both ffmpeg and ffprobe can be started from PATH.</summary>
        public static bool CheckForAVConverter()
        {
            return CanStart("ffmpeg") && CanStart("ffprobe");
        }

        static bool CanStart(string exe)
        {
            try
            {
                using (Process p = StartTool(exe, "-version", null, new List<string>(), null))
                {
                    p.WaitForExit();
                    return p.ExitCode == 0;
                }
            }
            catch (Win32Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// The path as a tool here takes it: the program joins folders with '\', which become '/'
        /// where that is the separator.
        /// </summary>
        internal static string ToolPath(string path)
        {
            return Path.DirectorySeparatorChar == '/' ? path.Replace('\\', '/') : path;
        }

        /// <summary>One argument, quoted for ProcessStartInfo.Arguments.</summary>
        internal static string Quote(string arg)
        {
            StringBuilder sb = new StringBuilder("\"");
            int slashes = 0;
            foreach (char c in arg)
            {
                if (c == '\\')
                {
                    slashes++;
                    continue;
                }
                // Backslashes are literal unless a quote follows them.
                sb.Append('\\', c == '"' ? slashes * 2 + 1 : slashes).Append(c);
                slashes = 0;
            }
            return sb.Append('\\', slashes * 2).Append('"').ToString();
        }

        /// <summary>
        /// Starts a tool with its output read asynchronously: each output line goes to onOutput
        /// (when given), each error line is added to errors. WaitForExit() then waits for both.
        /// </summary>
        internal static Process StartTool(string exe, string arguments, Action<string> onOutput, List<string> errors, string workingDirectory)
        {
            Process p = new Process();
            p.StartInfo = new ProcessStartInfo(exe, arguments)
            {
                UseShellExecute = false,
                CreateNoWindow = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            if (!string.IsNullOrEmpty(workingDirectory) && Directory.Exists(workingDirectory))
                p.StartInfo.WorkingDirectory = workingDirectory;
            p.OutputDataReceived += (s, e) =>
            {
                if (e.Data != null && onOutput != null)
                    onOutput(e.Data);
            };
            p.ErrorDataReceived += (s, e) =>
            {
                if (e.Data != null)
                    lock (errors)
                        errors.Add(e.Data);
            };
            try
            {
                p.Start();
            }
            catch
            {
                p.Dispose();
                throw;
            }
            p.BeginOutputReadLine();
            p.BeginErrorReadLine();
            return p;
        }

        /// <summary>The last non-empty line, or the fallback.</summary>
        internal static string LastLine(List<string> lines, string fallback)
        {
            lock (lines)
            {
                for (int i = lines.Count - 1; i >= 0; i--)
                    if (lines[i].Trim().Length > 0)
                        return lines[i].Trim();
            }
            return fallback;
        }
    }

    /// <summary>What ffprobe tells of a media file.</summary>
    internal class MediaProbe
    {
        /// <summary>Seconds; -1 when unknown.</summary>
        public double Duration = -1;
        /// <summary>Video streams, cover pictures included (ffmpeg's 0:v:N numbering).</summary>
        public int VideoCount;
        /// <summary>Index among the video streams of the first that is not a cover picture; -1 if none.</summary>
        public int FirstVideo = -1;
        /// <summary>Frames per second of that stream.</summary>
        public double FrameRate;
        /// <summary>One track per audio stream, Id = its index among the audio streams.</summary>
        public TrackSet AudioTracks = new TrackSet();

        /// <summary>Runs ffprobe on the file; throws an IOException when it cannot read it as media.</summary>
        public static MediaProbe Read(string fileName)
        {
            MediaProbe probe = new MediaProbe();
            List<string> errors = new List<string>();
            int streams = 0;
            string args = "-v error -show_entries format=duration:stream=codec_type,codec_name,r_frame_rate"
                + ":stream_disposition=attached_pic:stream_tags=language -of compact "
                + VideoFunctions.Quote(VideoFunctions.ToolPath(fileName));
            Action<string> onLine = line =>
            {
                // e.g. "stream|codec_name=h264|codec_type=video|r_frame_rate=30000/1001|disposition:attached_pic=0|tag:language=eng"
                Dictionary<string, string> v = new Dictionary<string, string>();
                string[] parts = line.Split('|');
                for (int i = 1; i < parts.Length; i++)
                {
                    int eq = parts[i].IndexOf('=');
                    if (eq > 0)
                        v[parts[i].Substring(0, eq)] = parts[i].Substring(eq + 1);
                }
                string s;
                if (parts[0] == "format" && v.TryGetValue("duration", out s))
                    probe.Duration = ParseNumber(s, -1);
                if (parts[0] != "stream" || !v.TryGetValue("codec_type", out s))
                    return;
                streams++;
                if (s == "video")
                {
                    if (probe.FirstVideo < 0 && (!v.TryGetValue("disposition:attached_pic", out s) || s != "1"))
                    {
                        probe.FirstVideo = probe.VideoCount;
                        probe.FrameRate = v.TryGetValue("r_frame_rate", out s) ? ParseRate(s) : 0;
                    }
                    probe.VideoCount++;
                }
                else if (s == "audio")
                {
                    TrackSet.BasicTrackInfo track = new TrackSet.BasicTrackInfo { Id = probe.AudioTracks.Tracks.Count };
                    v.TryGetValue("codec_name", out s);
                    track.Codec = s;
                    v.TryGetValue("tag:language", out s);
                    track.Language = s;
                    probe.AudioTracks.Tracks.Add(track);
                }
            };
            using (Process p = VideoFunctions.StartTool("ffprobe", args, onLine, errors, null))
            {
                p.WaitForExit();
                if (p.ExitCode != 0)
                    throw new IOException(VideoFunctions.LastLine(errors, "ffprobe failed on " + fileName));
            }
            if (streams == 0)
                throw new IOException("No media streams in " + fileName);
            return probe;
        }

        static double ParseNumber(string s, double fallback)
        {
            double d;
            return double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out d) ? d : fallback;
        }

        /// <summary>"30000/1001" or "25".</summary>
        static double ParseRate(string s)
        {
            int slash = s.IndexOf('/');
            if (slash < 0)
                return ParseNumber(s, 0);
            double den = ParseNumber(s.Substring(slash + 1), 0);
            return den > 0 ? ParseNumber(s.Substring(0, slash), 0) / den : 0;
        }
    }

    /// <summary>Plain stand-in: iTunes, a host program, is never installed here.</summary>
    public static class iTunesHelper
    {
        /// <summary>Always false: iTunes does not exist on this system.</summary>
        public static bool IsITtunesInstalled
        {
            get { return false; }
        }
    }

    /// <summary>
    /// Plain stand-in for the sound device: keeps the open file and the play state and makes no
    /// sound. The length is the file's real duration (ffprobe); the position runs with the clock
    /// while playing.
    /// </summary>
    public class AudioFilePlayer
    {
        TimeSpan position;
        DateTime playStartedUtc;
        bool playing;

        /// <summary>The open file; "" when closed.</summary>
        public string FileName { get; private set; } = "";
        public bool IsOpen { get; private set; }
        public TimeSpan Length { get; private set; }

        public bool IsPlaying
        {
            get { return playing && Position < Length; }
        }

        public TimeSpan Position
        {
            get
            {
                if (!playing)
                    return position;
                TimeSpan p = position + (DateTime.UtcNow - playStartedUtc);
                return p < Length ? p : Length;
            }
        }

        /// <summary>Opens the file, reading its duration; throws when it cannot be read as media.</summary>
        public void Open(string file)
        {
            Close();
            double seconds = MediaProbe.Read(file).Duration;
            Length = TimeSpan.FromSeconds(Math.Max(0, seconds));
            FileName = file;
            IsOpen = true;
        }

        /// <summary>Plays from the current position, or from the start when at the end.</summary>
        public void Play()
        {
            if (!IsOpen)
                throw new InvalidOperationException("No file is open.");
            position = Position >= Length ? TimeSpan.Zero : Position;
            playStartedUtc = DateTime.UtcNow;
            playing = true;
        }

        /// <summary>Stops, keeping the position.</summary>
        public void Stop()
        {
            position = Position;
            playing = false;
        }

        public void Close()
        {
            playing = false;
            position = TimeSpan.Zero;
            Length = TimeSpan.Zero;
            FileName = "";
            IsOpen = false;
        }
    }
}
