/*
 * Records through the form's public StartRecording and StopRecording on a retry form and checks
 * the bytes each output type writes. Raw PCM must equal the source, a RIFF WAVE file must carry a
 * header matching the chosen sampling format, and an MP3's frame header and decoded sound must
 * match the chosen bit rate and format. A second test records a quiet source with Normalize off,
 * then on, and checks the scaling.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Istrib.Sound.Formats;
using NLayer;
using TALTENIA.AudioRecorderandiTunesController;
using Xunit;

namespace AudioRecorderandiTunesController.Tests
{
    public class RecordingFormatTests
    {
        /// <summary>
        /// The file is read as soon as StopRecording returns, so it must be complete by then.
        /// </summary>
        private static byte[] Record(MainForm form, string file)
        {
            form.Field<TextBox>("OutputFileNameBox").Text = file;
            form.StartRecording();
            Harness.Record();
            form.StopRecording();
            return File.ReadAllBytes(file);
        }

        [Fact]
        public void RecordingWritesRawPcmWavAndMp3FromTheCaptureSource()
        {
            string folder = Harness.NewFolder();
            using (MainForm form = Harness.Open(false))
            {
                ComboBox sampling = form.Field<ComboBox>("PcmSoundFormatsCmb");

                form.Field<RadioButton>("OutputAudioFormatPcm").Checked = true;
                // Raw output has no header, so the samples are compared from byte 0.
                Harness.AssertCaptured(Record(form, Path.Combine(folder, "raw.wav")));

                form.Field<RadioButton>("OutputAudioFormatRiff").Checked = true;
                // 22050 Hz, 8-bit mono differs from the source's own format, so the header below
                // must describe the chosen format.
                sampling.SelectedItem = PcmSoundFormat.StandardFormats.First(f => f.SamplesPerSecond == 22050 && f.BitsPerSample == 8 && f.Channels == 1);
                byte[] wav = Record(form, Path.Combine(folder, "riff.wav"));
                Assert.Equal("RIFF", Encoding.ASCII.GetString(wav, 0, 4));
                Assert.Equal("WAVE", Encoding.ASCII.GetString(wav, 8, 4));
                // The fields sit at fixed header offsets: 22 is channels, 24 is sample rate, 34 is
                // bits per sample and 40 is the data length.
                Assert.Equal(1, BitConverter.ToInt16(wav, 22));
                Assert.Equal(22050, BitConverter.ToInt32(wav, 24));
                Assert.Equal(8, BitConverter.ToInt16(wav, 34));
                // The data length field must equal every byte after the 44-byte header.
                Assert.Equal(wav.Length - 44, BitConverter.ToInt32(wav, 40));
                // 8-bit mono is one byte per frame, so 2205 bytes make 0.1 s at 22050 Hz.
                Assert.True(wav.Length - 44 > 22050 / 10);

                form.Field<RadioButton>("OutputAudioFormatMp3").Checked = true;
                sampling.SelectedItem = PcmSoundFormat.Pcm44kHz16bitStereo;
                form.Field<ComboBox>("OutputMp3BitRateCmb").SelectedItem = PcmSoundFormat.Pcm44kHz16bitStereo.GetCompatibleMp3BitRates().First(b => b.KilobitsPerSecond == 128);
                string mp3 = Path.Combine(folder, "song.mp3");
                // In an MPEG-1 Layer III frame header, bit-rate index 9 is 128 kbit/s.
                Assert.Equal(9, Record(form, mp3)[2] >> 4);
                // NLayer decodes the file; the decoded interleaved floats must cover more than 0.1
                // s and peak above half scale, since the source is full scale.
                using (MpegFile decoded = new MpegFile(mp3))
                {
                    Assert.Equal(44100, decoded.SampleRate);
                    Assert.Equal(2, decoded.Channels);
                    float[] samples = new float[44100 * 2];
                    int read = decoded.ReadSamples(samples, 0, samples.Length);
                    Assert.True(read > 44100 * 2 / 10, "decoded " + read);
                    Assert.True(samples.Take(read).Max() > 0.5f);
                }
            }
        }

        [Fact]
        public void NormalizeScalesAQuietSourceUpToFullScale()
        {
            string folder = Harness.NewFolder();
            string quiet = Path.Combine(folder, "quiet.wav");
            // The same tones at amplitude 1000, whose first frame peaks at exactly 1000.
            short[] source = Harness.MakeWav(quiet, 1000);
            Environment.SetEnvironmentVariable("SOUND_CAPTURE_SOURCE", quiet);
            try
            {
                using (MainForm form = Harness.Open(false))
                {
                    form.Field<RadioButton>("OutputAudioFormatPcm").Checked = true;
                    CheckBox normalize = form.Field<CheckBox>("NormaliseChk");

                    // With Normalize off, every sample must equal the source.
                    normalize.Checked = false;
                    byte[] asCaptured = Record(form, Path.Combine(folder, "as-captured.wav"));
                    for (int i = 0; i < asCaptured.Length / 2; i++)
                        Assert.Equal(source[i % source.Length], BitConverter.ToInt16(asCaptured, i * 2));

                    normalize.Checked = true;
                    byte[] normalized = Record(form, Path.Combine(folder, "normalized.wav"));
                    for (int i = 0; i < normalized.Length / 2; i++)
                        Assert.Equal(Math.Round(source[i % source.Length] * 32.767), BitConverter.ToInt16(normalized, i * 2), 0);
                    Assert.Equal(32767, BitConverter.ToInt16(normalized, 0));
                }
            }
            finally
            {
                // Restored in finally so the following tests capture the shared full-scale source
                // again.
                Environment.SetEnvironmentVariable("SOUND_CAPTURE_SOURCE", Harness.Source);
            }
        }
    }
}
