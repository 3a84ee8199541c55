/*
 * Drives the form opened as a retry, with no tracks. Here the file name box is editable, the
 * folder box and timed button are disabled, and Start and Stop record to the typed file. The tests
 * cover two recordings in a row, with Async Stop off and then on, and how the name box reacts to
 * being emptied or given another extension. They also cover a Start into a missing folder, which
 * is logged and leaves the form ready for a later Start.
 */
using System.IO;
using System.Windows.Forms;
using TALTENIA.AudioRecorderandiTunesController;
using Xunit;

namespace AudioRecorderandiTunesController.Tests
{
    /// <summary>
    /// The form as Program creates it on a retry: no player, the Output File recorded by hand.
    /// </summary>
    public class ManualRecordingTests
    {
        [Fact]
        public void StartAndStopRecordTheDeviceToTheOutputFileTwiceInARow()
        {
            string folder = Harness.NewFolder();
            using (MainForm form = Harness.Open(false))
            {
                Button start = form.Field<Button>("StartBtn"), stop = form.Field<Button>("StopBtn");
                TextBox file = form.Field<TextBox>("OutputFileNameBox");
                Label label = form.Field<Label>("DataAvailableLabel");
                Assert.True(file.Enabled);
                Assert.False(form.Field<TextBox>("OutputFolderBox").Enabled);
                Assert.False(form.Field<Button>("TimedStartStopBtn").Enabled);
                // RIFF output writes a 44-byte header, which AssertCaptured skips with offset 44.
                form.Field<RadioButton>("OutputAudioFormatRiff").Checked = true;

                string first = Path.Combine(folder, "first.wav");
                file.Text = first;
                // The title, the locked format group and the swapped buttons are checked right
                // after the click, with no message pumping, so Start must update them
                // synchronously.
                start.PerformClick();
                Assert.Equal("MP3 Sound Capture - Recording", form.Text);
                Assert.False(form.Field<GroupBox>("OutputAudioFormatGroupBox").Enabled);
                Assert.False(start.Enabled);
                Assert.True(stop.Enabled);
                // Record pumps messages for 300 ms, and AssertCaptured needs at least 8820
                // samples, which is 0.1 s of 44.1 kHz stereo.
                Harness.Record();
                // Without Async Stop, the file must be complete and the label set by the time the
                // click returns, so nothing waits here.
                stop.PerformClick();
                Harness.AssertCaptured(File.ReadAllBytes(first), 44);
                Assert.Equal("MP3 Sound Capture - Stopped Recording", form.Text);
                Assert.Equal("Data available in " + first, label.Text);
                Assert.True(start.Enabled);

                // With Async Stop, Stop returns at once and the file and the label follow.
                form.Field<CheckBox>("ASyncStopChk").Checked = true;
                string second = Path.Combine(folder, "second.wav");
                file.Text = second;
                start.PerformClick();
                Harness.Record();
                stop.PerformClick();
                // With Async Stop the label arrives later, so the test waits for it before reading
                // the file, which may still be unfinished until then.
                Harness.WaitFor(() => label.Text == "Data available in " + second);
                Harness.AssertCaptured(File.ReadAllBytes(second), 44);
                Assert.True(start.Enabled);
            }
        }

        [Fact]
        public void AnEmptiedBoxDisablesStartAndANameGivenWithAnotherExtensionTakesTheFormatsOne()
        {
            string folder = Harness.NewFolder();
            using (MainForm form = Harness.Open(false))
            {
                TextBox file = form.Field<TextBox>("OutputFileNameBox");
                Button start = form.Field<Button>("StartBtn");
                file.Text = "";
                // An emptied box stays empty, with no extension appended, and Start is disabled
                // while it is empty.
                Assert.Equal("", file.Text);
                Assert.False(start.Enabled);

                file.Text = Path.Combine(folder, "song.wav");
                // The retry form still outputs MP3, so the typed .wav is replaced with .mp3 and
                // Start becomes enabled again.
                Assert.Equal(Path.Combine(folder, "song.mp3"), file.Text);
                Assert.True(start.Enabled);
            }
        }

        [Fact]
        public void AStartToAMissingFolderIsLoggedAndALaterStartRecords()
        {
            string folder = Harness.NewFolder();
            using (MainForm form = Harness.Open(false))
            {
                Button start = form.Field<Button>("StartBtn");
                TextBox file = form.Field<TextBox>("OutputFileNameBox");

                file.Text = Path.Combine(folder, "missing", "song.mp3");
                start.PerformClick();
                // Log entries are expected newest first, so StartsWith checks the latest entry;
                // the failed Start must not create the folder and must leave Start enabled.
                Assert.StartsWith("Recording Error during StartRecording at ", Harness.LogText());
                Assert.False(Directory.Exists(Path.Combine(folder, "missing")));
                Assert.True(start.Enabled);

                string good = Path.Combine(folder, "song.mp3");
                file.Text = good;
                start.PerformClick();
                Harness.Record();
                form.Field<Button>("StopBtn").PerformClick();
                // The next Start, to an existing folder, must record normally after the failure.
                Assert.True(new FileInfo(good).Length > 0);
            }
        }
    }
}
