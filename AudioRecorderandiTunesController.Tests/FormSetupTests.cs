/*
 * Checks the state the form reaches once Harness.Open has created and shown it. On a first attempt
 * it expects the device list, MP3 output with 44.1 kHz 16-bit stereo and 192 kbit/s preselected,
 * default paths under the Music folder and an empty log. It also expects the form to dispose
 * itself at start when no capture device is found. Switching the output format should rewrite the
 * file extension, refill the sampling list and enable or disable the bit-rate list.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Istrib.Sound;
using Istrib.Sound.Formats;
using TALTENIA.AudioRecorderandiTunesController;
using Xunit;

namespace AudioRecorderandiTunesController.Tests
{
    public class FormSetupTests
    {
        [Fact]
        public void StartShowsTheDeviceAndTheMp3DefaultsInTheMusicFolder()
        {
            using (MainForm form = Harness.Open(true, "Artist\tAlbum\tSong"))
            {
                // Assert.Equal on sequences compares item by item in order, so the combo must list
                // the devices exactly as SoundCaptureDevice.AllAvailable yields them.
                Assert.Equal(SoundCaptureDevice.AllAvailable, form.Field<ComboBox>("SoundCaptureDevicesCmb").Items.Cast<object>());
                Assert.True(form.Field<RadioButton>("OutputAudioFormatMp3").Checked);

                ComboBox sampling = form.Field<ComboBox>("PcmSoundFormatsCmb");
                // With MP3 selected, the sampling list holds only the formats the MP3 encoder
                // takes, not every standard format.
                Assert.Equal(Mp3SoundFormat.AllSourceFormats, sampling.Items.Cast<PcmSoundFormat>());
                // Assert.Same requires the very static instance to be selected, not an equal copy.
                Assert.Same(PcmSoundFormat.Pcm44kHz16bitStereo, sampling.SelectedItem);

                ComboBox bitRates = form.Field<ComboBox>("OutputMp3BitRateCmb");
                // The bit-rate list is expected to come from the selected sampling format, so a
                // different selection would give a different list.
                Assert.Equal(PcmSoundFormat.Pcm44kHz16bitStereo.GetCompatibleMp3BitRates(), bitRates.Items.Cast<Mp3BitRate>());
                Assert.Same(Mp3BitRate.BitRate192, bitRates.SelectedItem);

                // Harness points XDG_MUSIC_DIR at Harness.Music, and the default output folder is
                // expected to be a Test Recording folder inside it.
                string folder = Path.Combine(Harness.Music, "Test Recording");
                Assert.Equal(Path.Combine(folder, "Output.mp3"), form.Field<TextBox>("OutputFileNameBox").Text);
                Assert.Equal(folder, form.Field<TextBox>("OutputFolderBox").Text);
                // Open deleted the log's folder and File.ReadAllText throws on a missing file, so
                // this passes only if the form created the log and wrote nothing to it.
                Assert.Equal("", Harness.LogText());
            }
        }

        [Fact]
        public void WithNoCaptureDeviceTheFormClosesAtStart()
        {
            // Nothing ever writes unplugged.wav, and the test expects this source to leave no
            // capture device.
            Environment.SetEnvironmentVariable("SOUND_CAPTURE_SOURCE", Path.Combine(Harness.Music, "unplugged.wav"));
            try
            {
                using (MainForm form = Harness.Open(true, "Artist\tAlbum\tSong"))
                {
                    Assert.Empty(form.Field<ComboBox>("SoundCaptureDevicesCmb").Items);
                    // Open pumps messages once after Show, so the form must already be disposed
                    // when Open returns.
                    Assert.True(form.IsDisposed);
                }
            }
            finally
            {
                // This is restored in finally because the tests run one at a time and the next one
                // must see the shared source, even after a failed assert.
                Environment.SetEnvironmentVariable("SOUND_CAPTURE_SOURCE", Harness.Source);
            }
        }

        [Fact]
        public void EachFormatSetsTheExtensionTheSamplingListAndTheBitRateList()
        {
            using (MainForm form = Harness.Open(true, "Artist\tAlbum\tSong"))
            {
                TextBox file = form.Field<TextBox>("OutputFileNameBox");
                ComboBox sampling = form.Field<ComboBox>("PcmSoundFormatsCmb");
                ComboBox bitRates = form.Field<ComboBox>("OutputMp3BitRateCmb");

                // Raw PCM and RIFF both give .wav and the full standard list, and only MP3 uses a
                // bit rate, so the bit-rate list is disabled for both.
                form.Field<RadioButton>("OutputAudioFormatPcm").Checked = true;
                Assert.EndsWith("Output.wav", file.Text);
                Assert.Equal(PcmSoundFormat.StandardFormats, sampling.Items.Cast<PcmSoundFormat>());
                Assert.False(bitRates.Enabled);

                form.Field<RadioButton>("OutputAudioFormatRiff").Checked = true;
                Assert.EndsWith("Output.wav", file.Text);
                Assert.Equal(PcmSoundFormat.StandardFormats, sampling.Items.Cast<PcmSoundFormat>());
                Assert.False(bitRates.Enabled);

                // Switching back to MP3 must restore .mp3, narrow the sampling list again and
                // re-enable the bit rates.
                form.Field<RadioButton>("OutputAudioFormatMp3").Checked = true;
                Assert.EndsWith("Output.mp3", file.Text);
                Assert.Equal(Mp3SoundFormat.AllSourceFormats, sampling.Items.Cast<PcmSoundFormat>());
                Assert.True(bitRates.Enabled);
            }
        }
    }
}
