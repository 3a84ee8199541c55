// Stand-in for the capture component of the Istrib.Sound capture library, which no package
// registry serves. It captures from a SoundCaptureDevice at real-time pace until Stop, then writes
// the sound as bare PCM samples, a RIFF WAVE file or MP3, encoded by the LAME library (libmp3lame).
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using Istrib.Sound.Formats;

namespace Istrib.Sound
{
    public class Mp3SoundCapture : Component
    {
        public enum Outputs
        {
            PcmWavNoHeader,
            PcmWavWithRiffHeader,
            Mp3
        }

        public class StoppedEventArgs : EventArgs
        {
            public StoppedEventArgs(string outputFileName)
            {
                OutputFileName = outputFileName;
            }

            public string OutputFileName { get; private set; }
        }

        private Capture Current;

        public Mp3SoundCapture(IContainer container)
        {
            container.Add(this);
            WaveFormat = PcmSoundFormat.Pcm44kHz16bitStereo;
            Mp3BitRate = Mp3BitRate.BitRate192;
        }

        public SoundCaptureDevice CaptureDevice { get; set; }
        public PcmSoundFormat WaveFormat { get; set; }
        public Mp3BitRate Mp3BitRate { get; set; }
        public Outputs OutputType { get; set; }
        public bool NormalizeVolume { get; set; }
        public bool WaitOnStop { get; set; }
        public bool UseSynchronizationContext { get; set; }

        public event EventHandler Starting;
        public event EventHandler Stopping;
        public event EventHandler<StoppedEventArgs> Stopped;

        /// <summary>
        /// Throws without a device, or when the file can't be written, before anything starts.
        /// </summary>
        public void Start(string outputFileName)
        {
            if (CaptureDevice == null)
                throw new InvalidOperationException("No capture device selected.");
            if (Current != null)
                throw new InvalidOperationException("The capture has already started.");

            Capture capture = new Capture(this, outputFileName);
            Current = capture;
            Raise(capture, Starting, EventArgs.Empty);
            capture.Thread.Start();
        }

        /// <summary>
        /// With WaitOnStop, returns once the file is written; without it, at once, the file
        /// finished in the background.
        /// </summary>
        public void Stop()
        {
            Capture capture = Current;
            if (capture == null)
                return;
            Current = null;

            Raise(capture, Stopping, EventArgs.Empty);
            capture.End.Set();
            capture.Thread.Join();

            if (WaitOnStop)
                Finish(capture);
            else
                new Thread(() => Finish(capture)).Start();
        }

        private void Finish(Capture capture)
        {
            byte[] sound = capture.Sound.ToArray();
            if (capture.Normalize)
                Normalize(sound, capture.Format);

            using (FileStream output = capture.Output)
            {
                if (capture.Type == Outputs.Mp3)
                    sound = Lame.Encode(sound, capture.Format, capture.BitRate);
                else if (capture.Type == Outputs.PcmWavWithRiffHeader)
                    WriteRiffHeader(output, capture.Format, sound.Length);
                output.Write(sound, 0, sound.Length);
            }
            Raise(capture, Stopped, new StoppedEventArgs(capture.FileName));
        }

        /// <summary>
        /// Handlers run on the thread that called Start when UseSynchronizationContext is set;
        /// a post, not a send, so a thread that waits on Stop is never blocked by them.
        /// </summary>
        private void Raise<T>(Capture capture, EventHandler<T> handler, T args) where T : EventArgs
        {
            if (handler == null)
                return;
            if (capture.Context != null && Thread.CurrentThread != capture.Starter)
                capture.Context.Post(_ => handler(this, args), null);
            else
                handler(this, args);
        }

        private void Raise(Capture capture, EventHandler handler, EventArgs args)
        {
            Raise(capture, handler == null ? null : new EventHandler<EventArgs>(handler), args);
        }

        private static void Normalize(byte[] sound, PcmSoundFormat format)
        {
            bool wide = format.BitsPerSample == 16;
            int step = wide ? 2 : 1, peak = 0;
            for (int i = 0; i < sound.Length; i += step)
                peak = Math.Max(peak, Math.Abs(wide ? BitConverter.ToInt16(sound, i) : sound[i] - 128));
            if (peak == 0)
                return;

            double scale = (wide ? 32767.0 : 127.0) / peak;
            for (int i = 0; i < sound.Length; i += step)
            {
                if (wide)
                {
                    int value = (int)Math.Round(BitConverter.ToInt16(sound, i) * scale);
                    value = Math.Max(-32768, Math.Min(32767, value));
                    sound[i] = (byte)value;
                    sound[i + 1] = (byte)(value >> 8);
                }
                else
                    sound[i] = (byte)(Math.Max(-128, Math.Min(127, (int)Math.Round((sound[i] - 128) * scale))) + 128);
            }
        }

        private static void WriteRiffHeader(Stream output, PcmSoundFormat format, int dataLength)
        {
            BinaryWriter writer = new BinaryWriter(output);
            writer.Write("RIFF".ToCharArray());
            writer.Write(36 + dataLength);
            writer.Write("WAVEfmt ".ToCharArray());
            writer.Write(16);
            writer.Write((short)1);
            writer.Write((short)format.Channels);
            writer.Write(format.SamplesPerSecond);
            writer.Write(format.SamplesPerSecond * format.BytesPerFrame);
            writer.Write((short)format.BytesPerFrame);
            writer.Write((short)format.BitsPerSample);
            writer.Write("data".ToCharArray());
            writer.Write(dataLength);
            writer.Flush();
        }

        /// <summary>
        /// One capture, from Start to its file: the settings it started with, and the sound its
        /// thread pulls from the device as time passes.
        /// </summary>
        private class Capture
        {
            public readonly string FileName;
            public readonly FileStream Output;
            public readonly PcmSoundFormat Format;
            public readonly Outputs Type;
            public readonly Mp3BitRate BitRate;
            public readonly bool Normalize;
            public readonly SynchronizationContext Context;
            public readonly Thread Starter = Thread.CurrentThread;
            public readonly Thread Thread;
            public readonly ManualResetEvent End = new ManualResetEvent(false);
            public readonly MemoryStream Sound = new MemoryStream();
            private readonly SoundCaptureDevice.Signal Signal;
            private readonly Stopwatch Clock = Stopwatch.StartNew();
            private long Frames;

            public Capture(Mp3SoundCapture owner, string fileName)
            {
                Signal = owner.CaptureDevice.Open();
                FileName = fileName;
                Output = new FileStream(fileName, FileMode.Create, FileAccess.Write);
                Format = owner.WaveFormat;
                Type = owner.OutputType;
                BitRate = owner.Mp3BitRate;
                Normalize = owner.NormalizeVolume;
                Context = owner.UseSynchronizationContext ? SynchronizationContext.Current : null;
                Thread = new Thread(Run) { IsBackground = true };
            }

            private void Run()
            {
                bool ending;
                do
                {
                    ending = End.WaitOne(100);
                    long due = Clock.ElapsedTicks * Format.SamplesPerSecond / Stopwatch.Frequency;
                    byte[] frames = Signal.Read(Format, Frames, (int)(due - Frames));
                    Sound.Write(frames, 0, frames.Length);
                    Frames = due;
                }
                while (!ending);
            }
        }

        private static class Lame
        {
            private const string Library = "libmp3lame.so.0";

            [DllImport(Library)] private static extern IntPtr lame_init();
            [DllImport(Library)] private static extern int lame_set_num_channels(IntPtr flags, int channels);
            [DllImport(Library)] private static extern int lame_set_in_samplerate(IntPtr flags, int rate);
            [DllImport(Library)] private static extern int lame_set_out_samplerate(IntPtr flags, int rate);
            [DllImport(Library)] private static extern int lame_set_brate(IntPtr flags, int kbps);
            [DllImport(Library)] private static extern int lame_set_bWriteVbrTag(IntPtr flags, int write);
            [DllImport(Library)] private static extern int lame_init_params(IntPtr flags);
            [DllImport(Library)] private static extern int lame_encode_buffer(IntPtr flags, short[] left, short[] right, int frames, byte[] mp3, int size);
            [DllImport(Library)] private static extern int lame_encode_buffer_interleaved(IntPtr flags, short[] pcm, int frames, byte[] mp3, int size);
            [DllImport(Library)] private static extern int lame_encode_flush(IntPtr flags, byte[] mp3, int size);
            [DllImport(Library)] private static extern int lame_close(IntPtr flags);

            public static byte[] Encode(byte[] sound, PcmSoundFormat format, Mp3BitRate bitRate)
            {
                short[] samples = new short[sound.Length / 2];
                Buffer.BlockCopy(sound, 0, samples, 0, samples.Length * 2);
                int frames = samples.Length / format.Channels;
                byte[] mp3 = new byte[frames * 5 / 4 + 7200];

                IntPtr flags = lame_init();
                try
                {
                    lame_set_num_channels(flags, format.Channels);
                    lame_set_in_samplerate(flags, format.SamplesPerSecond);
                    lame_set_out_samplerate(flags, format.SamplesPerSecond);
                    lame_set_brate(flags, bitRate.KilobitsPerSecond);
                    lame_set_bWriteVbrTag(flags, 0);
                    if (lame_init_params(flags) < 0)
                        throw new InvalidOperationException("The MP3 encoder refused " + format + " at " + bitRate + ".");

                    int length = format.Channels == 1
                        ? lame_encode_buffer(flags, samples, samples, frames, mp3, mp3.Length)
                        : lame_encode_buffer_interleaved(flags, samples, frames, mp3, mp3.Length);
                    if (length < 0)
                        throw new InvalidOperationException("The MP3 encoder failed (" + length + ").");
                    byte[] last = new byte[7200];
                    int lastLength = lame_encode_flush(flags, last, last.Length);
                    Array.Resize(ref mp3, length + lastLength);
                    Array.Copy(last, 0, mp3, length, lastLength);
                    return mp3;
                }
                finally
                {
                    lame_close(flags);
                }
            }
        }
    }
}
