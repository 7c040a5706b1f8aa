using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace welsaVik
{
    public class ConvertingEventArgs : EventArgs
    {
        /// <summary>
        /// The percent of the source converted so far, 0 to 100.
        /// </summary>
        public int Progress;

        public ConvertingEventArgs(int progress)
        {
            Progress = progress;
        }
    }

    public class CompleteEventArgs : EventArgs
    {
    }

    public class ErrorStateEventArgs : EventArgs
    {
    }

    /// <summary>
    /// Converts SourceFile into DestinationFile with ffmpeg (found on PATH). The string settings
    /// that are left empty or unset are left out of the command, so ffmpeg's defaults apply.
    /// </summary>
    public class AudioVideoConverter : IDisposable
    {
        private static readonly Regex DurationPattern = new Regex(@"Duration: (\d+):(\d+):(\d+(\.\d+)?)");
        private static readonly Regex TimePattern = new Regex(@"time=(\d+):(\d+):(\d+(\.\d+)?)");

        public string VideoCodec { get; set; }
        /// <summary>In kbit/s.</summary>
        public string VideoBitrate { get; set; }
        public string VideoFrameRate { get; set; }
        /// <summary>Width x height, such as 320x240.</summary>
        public string VideoSize { get; set; }
        /// <summary>In kbit/s.</summary>
        public string AudioBitrate { get; set; }
        public string AudioChannels { get; set; }
        /// <summary>The sample rate in Hz.</summary>
        public string AudioSamples { get; set; }
        /// <summary>256 is the source's volume.</summary>
        public string AudioVolume { get; set; }
        /// <summary>A ProcessPriorityClass name, such as Normal.</summary>
        public string Priority { get; set; }
        public string SourceFile { get; set; }
        public string DestinationFile { get; set; }
        public bool DeInterlace { get; set; }
        /// <summary>Encodes at the best fixed quality instead of a target bitrate.</summary>
        public bool SameQuality { get; set; }

        public event EventHandler<ConvertingEventArgs> Converting;
        public event EventHandler<CompleteEventArgs> Complete;
        public event EventHandler<ErrorStateEventArgs> ErrorState;

        private List<Process> m_Processes = new List<Process>();
        private SynchronizationContext m_Context;
        private bool m_Cancelled;

        /// <summary>
        /// With async true this returns at once and the events are raised through the calling
        /// thread's SynchronizationContext; with false it returns when the run has ended.
        /// </summary>
        public void ConvertMedia(bool async)
        {
            m_Context = async ? SynchronizationContext.Current : null;
            Process process;
            try
            {
                process = StartProcess();
            }
            catch (Exception)
            {
                // ffmpeg is missing or a path or the priority is not valid.
                Raise(ErrorState, new ErrorStateEventArgs());
                return;
            }
            if (async)
            {
                Thread thread = new Thread(() => WatchProcess(process));
                thread.IsBackground = true;
                thread.Start();
            }
            else
            {
                WatchProcess(process);
            }
        }

        /// <summary>
        /// Ends the running ffmpeg; the run then ends through ErrorState.
        /// </summary>
        public void CancelConvert()
        {
            m_Cancelled = true;
            StopAllProcess();
        }

        /// <summary>
        /// Ends every ffmpeg this converter started that still runs.
        /// </summary>
        public void StopAllProcess()
        {
            lock (m_Processes)
            {
                foreach (Process process in m_Processes)
                {
                    try
                    {
                        if (!process.HasExited)
                            process.Kill();
                    }
                    catch (InvalidOperationException)
                    {
                        // It ended on its own meanwhile.
                    }
                    catch (Win32Exception)
                    {
                    }
                }
            }
        }

        public void Dispose()
        {
            StopAllProcess();
        }

        private Process StartProcess()
        {
            ProcessStartInfo info = new ProcessStartInfo("ffmpeg", BuildArguments());
            info.UseShellExecute = false;
            info.RedirectStandardError = true;
            info.CreateNoWindow = true;
            ProcessPriorityClass priority = ProcessPriorityClass.Normal;
            if (!string.IsNullOrEmpty(Priority))
                priority = (ProcessPriorityClass)Enum.Parse(typeof(ProcessPriorityClass), Priority);

            Process process = Process.Start(info);
            lock (m_Processes)
            {
                m_Processes.Add(process);
            }
            try
            {
                process.PriorityClass = priority;
            }
            catch (InvalidOperationException)
            {
                // ffmpeg has ended already; WatchProcess reports how.
            }
            catch (Win32Exception)
            {
                // The same, or the priority is not allowed: ffmpeg runs at the inherited one.
            }
            return process;
        }

        private string BuildArguments()
        {
            StringBuilder args = new StringBuilder();
            args.Append("-nostdin -y -i \"" + Path.GetFullPath(SourceFile) + "\"");
            AddOption(args, "-vcodec", VideoCodec, "");
            AddOption(args, "-b:v", VideoBitrate, "k");
            AddOption(args, "-r", VideoFrameRate, "");
            AddOption(args, "-s", VideoSize, "");
            // ffmpeg 5 has neither -deinterlace nor -sameq: the yadif filter and the best fixed
            // quantizer stand for them.
            if (DeInterlace)
                args.Append(" -vf yadif");
            if (SameQuality)
                args.Append(" -q:v 1");
            AddOption(args, "-b:a", AudioBitrate, "k");
            AddOption(args, "-ac", AudioChannels, "");
            AddOption(args, "-ar", AudioSamples, "");
            AddOption(args, "-vol", AudioVolume, "");
            args.Append(" \"" + Path.GetFullPath(DestinationFile) + "\"");
            return args.ToString();
        }

        private static void AddOption(StringBuilder args, string option, string value, string unit)
        {
            if (!string.IsNullOrEmpty(value))
                args.Append(" " + option + " " + value + unit);
        }

        private void WatchProcess(Process process)
        {
            double duration = 0;
            int percent = -1;
            string line;
            // ffmpeg writes the source's duration first, then its progress as time=... lines.
            while ((line = process.StandardError.ReadLine()) != null)
            {
                Match match = DurationPattern.Match(line);
                if (duration == 0 && match.Success)
                    duration = Seconds(match);
                match = TimePattern.Match(line);
                if (duration > 0 && match.Success)
                {
                    int now = Math.Min(99, (int)(Seconds(match) * 100 / duration));
                    if (now != percent)
                    {
                        percent = now;
                        Raise(Converting, new ConvertingEventArgs(percent));
                    }
                }
            }
            process.WaitForExit();
            bool ok = process.ExitCode == 0 && !m_Cancelled;
            lock (m_Processes)
            {
                m_Processes.Remove(process);
            }
            process.Dispose();

            if (ok)
            {
                Raise(Converting, new ConvertingEventArgs(100));
                Raise(Complete, new CompleteEventArgs());
            }
            else
            {
                Raise(ErrorState, new ErrorStateEventArgs());
            }
        }

        private static double Seconds(Match match)
        {
            return int.Parse(match.Groups[1].Value) * 3600 + int.Parse(match.Groups[2].Value) * 60 +
                double.Parse(match.Groups[3].Value, CultureInfo.InvariantCulture);
        }

        private void Raise<T>(EventHandler<T> handler, T e) where T : EventArgs
        {
            if (handler == null)
                return;
            if (m_Context != null)
                m_Context.Post(state => handler(this, e), null);
            else
                handler(this, e);
        }
    }
}
