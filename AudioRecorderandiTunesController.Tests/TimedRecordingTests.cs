/*
 * Tests the timer that starts and stops recording at set minutes. Instead of waiting for real
 * ticks, each test sets the start and stop pickers and calls the form's private TheTimer_Tick
 * directly. WatchPlayer follows whether the form's player is playing through its play and stop
 * events. One test arms the timer with its button and walks a full start and stop cycle; the other
 * never arms it and expects ticks to do nothing.
 */
using System;
using System.IO;
using System.Windows.Forms;
using iTunesLib;
using TALTENIA.AudioRecorderandiTunesController;
using Xunit;

namespace AudioRecorderandiTunesController.Tests
{
    public class TimedRecordingTests
    {
        /// <summary>
        /// Sets the pickers just before a tick, so that a test crossing a minute still ticks on the
        /// minute it means. Twelve hours away is a time that doesn't match.
        /// </summary>
        private static void TickAt(MainForm form, bool startTime, bool stopTime)
        {
            // Twelve hours from now never falls in the current minute, so the picker that gets it
            // cannot match.
            DateTime now = DateTime.Now, other = now.AddHours(12);
            form.Field<DateTimePicker>("StartTimePicker").Value = startTime ? now : other;
            form.Field<DateTimePicker>("StopTimePicker").Value = stopTime ? now : other;
            // Invoke passes the form and EventArgs.Empty, as a timer's Tick handler receives them.
            form.Invoke("TheTimer_Tick");
        }

        /// <summary>
        /// xUnit creates a new instance of the test class for each test, so this flag starts false
        /// every time.
        /// </summary>
        private bool Playing;

        private void WatchPlayer(MainForm form)
        {
            iTunesAppClass player = MainForm_Accessor.AttachShadow(form).AnIApp;
            player.OnPlayerPlayEvent += track => Playing = true;
            player.OnPlayerStopEvent += track => Playing = false;
        }

        [Fact]
        public void AnArmedTimerStartsAndStopsThePlayersRecordingAtTheSetMinutes()
        {
            string folder = Harness.NewFolder();
            using (MainForm form = Harness.Open(true, "Artist\tAlbum\tSong"))
            {
                WatchPlayer(form);
                Button timed = form.Field<Button>("TimedStartStopBtn"), start = form.Field<Button>("StartBtn"), stop = form.Field<Button>("StopBtn");
                form.Field<TextBox>("OutputFolderBox").Text = folder;
                form.Field<RadioButton>("OutputAudioFormatRiff").Checked = true;

                // The first click arms the timer; the button then offers Stop and the log records
                // the service start.
                timed.PerformClick();
                Assert.Equal("Stop", timed.Text);
                Assert.StartsWith("Stopping\\Starting Service Started at ", Harness.LogText());

                string file = Path.Combine(folder, "Artist", "Album", "Song.wav");
                // A tick at the start minute is expected to start the player and record its track
                // into the folder.
                TickAt(form, true, false);
                Assert.Contains("Recording Started at ", Harness.LogText());
                Assert.True(Playing);
                Assert.Equal(file, form.Field<TextBox>("OutputFileNameBox").Text);
                Assert.Equal("MP3 Sound Capture - Recording", form.Text);
                Assert.False(start.Enabled);
                Assert.True(stop.Enabled);
                Harness.Record();

                // A tick at the stop minute must stop the player and finish the file before
                // returning, since it is read right away.
                TickAt(form, false, true);
                Assert.False(Playing);
                Harness.AssertCaptured(File.ReadAllBytes(file), 44);
                Assert.StartsWith("Recording of Song, Stopped at ", Harness.LogText());
                Assert.True(start.Enabled);
                Assert.False(stop.Enabled);

                // A second click disarms the timer and logs the service stop.
                timed.PerformClick();
                Assert.Equal("Start", timed.Text);
                Assert.StartsWith("Stopping\\Starting Service Stopped at ", Harness.LogText());
            }
        }

        [Fact]
        public void ADisarmedTimerDoesNothingAtEitherMinute()
        {
            string folder = Harness.NewFolder();
            using (MainForm form = Harness.Open(true, "Artist\tAlbum\tSong"))
            {
                WatchPlayer(form);
                form.Field<TextBox>("OutputFolderBox").Text = folder;

                // The timer button is never clicked, so both ticks must leave the player idle, the
                // log empty and the folder empty.
                TickAt(form, true, false);
                TickAt(form, false, true);

                Assert.False(Playing);
                Assert.Equal("", Harness.LogText());
                Assert.Empty(Directory.GetFileSystemEntries(folder));
                Assert.True(form.Field<Button>("StartBtn").Enabled);
            }
        }
    }
}
