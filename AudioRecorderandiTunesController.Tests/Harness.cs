using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using TALTENIA.AudioRecorderandiTunesController;
using Xunit;
using Assert = Xunit.Assert;

// The forms share one display and one Music folder, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AudioRecorderandiTunesController.Tests
{
    /// <summary>
    /// A temporary Music folder holding the program's log, a capture source and a playlist, and the
    /// program's form created and shown as Program creates it.
    /// </summary>
    static class Harness
    {
        public static readonly string Music = Path.Combine(Path.GetTempPath(), "AudioRecorderTests-" + Guid.NewGuid().ToString("N"));
        public static readonly string Log = Path.Combine(Music, "Audio Recorder", "Log.txt");
        public static readonly string Source = Path.Combine(Music, "source.wav");

        /// <summary>
        /// The source's samples: 44.1 kHz 16-bit stereo, full scale on its first frame, so the
        /// form's default Normalize leaves it as it is.
        /// </summary>
        public static readonly short[] SourceSamples;

        static Harness()
        {
            Environment.SetEnvironmentVariable("XDG_MUSIC_DIR", Music);
            Directory.CreateDirectory(Music);
            SourceSamples = MakeWav(Source, 32767);
            Environment.SetEnvironmentVariable("SOUND_CAPTURE_SOURCE", Source);
        }

        public static short[] MakeWav(string path, short amplitude)
        {
            short[] samples = new short[44100 * 2];
            for (int i = 0; i < samples.Length; i++)
                samples[i] = (short)Math.Round(amplitude * Math.Cos(2 * Math.PI * (i % 2 == 0 ? 440 : 660) * (i / 2) / 44100.0));
            using (BinaryWriter writer = new BinaryWriter(File.Create(path)))
            {
                writer.Write("RIFF".ToCharArray());
                writer.Write(36 + samples.Length * 2);
                writer.Write("WAVEfmt ".ToCharArray());
                writer.Write(16);
                writer.Write((short)1);
                writer.Write((short)2);
                writer.Write(44100);
                writer.Write(44100 * 4);
                writer.Write((short)4);
                writer.Write((short)16);
                writer.Write("data".ToCharArray());
                writer.Write(samples.Length * 2);
                foreach (short sample in samples)
                    writer.Write(sample);
            }
            return samples;
        }

        /// <summary>
        /// The form as Program creates it: true on the first attempt, false on a retry. The log's
        /// folder is removed, as before a first run, and the player's library is the given tracks,
        /// "Artist\tAlbum\tName" each.
        /// </summary>
        public static MainForm Open(bool firstAttempt, params string[] tracks)
        {
            if (Directory.Exists(Path.GetDirectoryName(Log)))
                Directory.Delete(Path.GetDirectoryName(Log), true);
            string playlist = Path.Combine(Music, "playlist.txt");
            File.WriteAllLines(playlist, tracks);
            Environment.SetEnvironmentVariable("ITUNES_PLAYLIST", playlist);
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());

            MainForm form = new MainForm(firstAttempt);
            form.Show();
            Application.DoEvents();
            return form;
        }

        public static string NewFolder()
        {
            string folder = Path.Combine(Music, Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        public static T Field<T>(this MainForm form, string name)
        {
            return (T)new PrivateObject(form).GetField(name);
        }

        public static void Invoke(this MainForm form, string name)
        {
            new PrivateObject(form).Invoke(name, form, EventArgs.Empty);
        }

        /// <summary>
        /// Runs the form's messages until the condition holds, as a running program would.
        /// </summary>
        public static void WaitFor(Func<bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(10);
            while (!condition() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            Assert.True(condition());
        }

        public static void Record(int milliseconds = 300)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            WaitFor(() => DateTime.Now >= end);
        }

        /// <summary>
        /// Asserts that the bytes are the source's sound from its start, as the capture delivers it
        /// in the source's own format.
        /// </summary>
        public static void AssertCaptured(byte[] pcm, int offset = 0)
        {
            int count = (pcm.Length - offset) / 2;
            Assert.True(count >= 4410 * 2, "too short: " + count);
            for (int i = 0; i < count; i++)
                Assert.Equal(SourceSamples[i % SourceSamples.Length], BitConverter.ToInt16(pcm, offset + i * 2));
        }

        public static string LogText()
        {
            return File.ReadAllText(Log);
        }
    }
}
