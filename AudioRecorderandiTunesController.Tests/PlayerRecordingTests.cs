/*
 * Tests the first-attempt form, where the player's tracks drive the recording. Start only arms the
 * form; each Play or NextTrack begins a file named folder, artist, album and track name with the
 * format's extension, and Stop or the next track closes the previous file. The tests cover Async
 * Stop between tracks, replacing characters a path can't take, trimming long names, a Play after
 * Stop and a track whose file can't be created. Listen sets the folder, clicks Start and hands
 * back the form's own player.
 */
using System.IO;
using System.Windows.Forms;
using iTunesLib;
using TALTENIA.AudioRecorderandiTunesController;
using Xunit;

namespace AudioRecorderandiTunesController.Tests
{
    public class PlayerRecordingTests
    {
        private static iTunesAppClass Listen(MainForm form, string folder)
        {
            form.Field<TextBox>("OutputFolderBox").Text = folder;
            form.Field<Button>("StartBtn").PerformClick();
            // The player comes from the form through the accessor's AnIApp, so the test's Play,
            // NextTrack and Stop act on the object the form listens to.
            return MainForm_Accessor.AttachShadow(form).AnIApp;
        }

        [Fact]
        public void EachTrackThePlayerPlaysIsRecordedIntoItsOwnFile()
        {
            string folder = Harness.NewFolder();
            using (MainForm form = Harness.Open(true, "Art: One\tAlb: A\tSong 1", "Art: Two\tAlb: B\tSong 2"))
            {
                Button start = form.Field<Button>("StartBtn"), stop = form.Field<Button>("StopBtn");
                TextBox file = form.Field<TextBox>("OutputFileNameBox");
                // In player mode the name comes from the track, so the file box and its browse
                // button are disabled while the folder controls stay enabled.
                Assert.False(file.Enabled);
                Assert.False(form.Field<Button>("BrowseOutputFileBtn").Enabled);
                Assert.True(form.Field<TextBox>("OutputFolderBox").Enabled);
                Assert.True(form.Field<Button>("BrowseOutputFolderBtn").Enabled);
                Assert.True(start.Enabled);
                Assert.False(stop.Enabled);
                form.Field<RadioButton>("OutputAudioFormatRiff").Checked = true;

                iTunesAppClass player = Listen(form, folder);
                Assert.False(start.Enabled);
                Assert.True(stop.Enabled);
                // Start alone must create nothing in the folder; files appear only when a track
                // plays.
                Assert.Empty(Directory.GetFileSystemEntries(folder));

                // The colon in the artist and album names is expected to become a hyphen, and the
                // artist and album each become a folder level.
                string first = Path.Combine(folder, "Art- One", "Alb- A", "Song 1.wav");
                player.Play();
                // Log entries are newest first, so StartsWith checks the entry this Play just
                // caused.
                Assert.StartsWith("Player Started Playing song : Song 1 at ", Harness.LogText());
                Assert.Equal(first, file.Text);
                Assert.Equal("MP3 Sound Capture - Recording", form.Text);
                Assert.False(form.Field<GroupBox>("OutputAudioFormatGroupBox").Enabled);
                Harness.Record();

                string second = Path.Combine(folder, "Art- Two", "Alb- B", "Song 2.wav");
                player.NextTrack();
                // Without Async Stop, NextTrack must finish the first file before returning, so it
                // can be read at once, past its 44-byte RIFF header.
                Harness.AssertCaptured(File.ReadAllBytes(first), 44);
                // The stop entry for Song 1 lies below the start entry for Song 2, so it is found
                // with Contains rather than StartsWith.
                Assert.Contains("Player Stopped Playing song : Song 1 at ", Harness.LogText());
                Assert.StartsWith("Player Started Playing song : Song 2 at ", Harness.LogText());
                Assert.Equal(second, file.Text);
                Assert.Equal("MP3 Sound Capture - Recording", form.Text);
                Harness.Record();

                // The last Stop must close the second file and show it in the label and the title.
                player.Stop();
                Harness.AssertCaptured(File.ReadAllBytes(second), 44);
                Assert.StartsWith("Player Stopped Playing song : Song 2 at ", Harness.LogText());
                Assert.Equal("Data available in " + second, form.Field<Label>("DataAvailableLabel").Text);
                Assert.Equal("MP3 Sound Capture - Stopped Recording", form.Text);
            }
        }

        [Fact]
        public void WithAsyncStopTheTrackAfterAStoppedOneIsRecordedToo()
        {
            string folder = Harness.NewFolder();
            using (MainForm form = Harness.Open(true, "Artist\tAlbum\tFirst", "Artist\tAlbum\tSecond"))
            {
                Label label = form.Field<Label>("DataAvailableLabel");
                form.Field<RadioButton>("OutputAudioFormatRiff").Checked = true;
                // With Async Stop each file is finished in the background, so the tests wait on
                // the label instead of reading at once.
                form.Field<CheckBox>("ASyncStopChk").Checked = true;
                iTunesAppClass player = Listen(form, folder);

                player.Play();
                Harness.Record();
                player.NextTrack();
                Harness.WaitFor(() => label.Text == "Data available in " + Path.Combine(folder, "Artist", "Album", "First.wav"));
                // The title stays Recording because the second track's recording started while the
                // first file was still being finished.
                Assert.Equal("MP3 Sound Capture - Recording", form.Text);

                string second = Path.Combine(folder, "Artist", "Album", "Second.wav");
                Harness.Record();
                player.Stop();
                Harness.WaitFor(() => label.Text == "Data available in " + second);
                Harness.AssertCaptured(File.ReadAllBytes(second), 44);
            }
        }

        [Fact]
        public void TrackChangeReplacesWhatAPathCantTakeAndTrimsArtistAndAlbumToFit260Characters()
        {
            string folder = Harness.NewFolder();
            // A 200-character artist and album push the path past the 260-character limit that the
            // trimming keeps to.
            string artist = new string('a', 200), album = new string('b', 200);
            using (MainForm form = Harness.Open(true, "Artist: X\tAlbum: Y\tBack/In Black", artist + "\t" + album + "\tSong"))
            {
                iTunesAppClass player = Listen(form, folder);
                TextBox file = form.Field<TextBox>("OutputFileNameBox");

                player.Play();
                // Both the colons and the slash in the track title are expected to become hyphens.
                Assert.Equal(Path.Combine(folder, "Artist- X", "Album- Y", "Back-In Black.mp3"), file.Text);

                player.NextTrack();
                // Folder, three separators, the trimmed artist and album, "Song" and ".mp3".
                int kept = (260 - folder.Length - 3 - 4 - 4) / 2;
                string trimmed = Path.Combine(folder, artist.Substring(0, kept), album.Substring(0, kept), "Song.mp3");
                Assert.Equal(trimmed, file.Text);
                Harness.Record();
                player.Stop();
                // The trimmed path must also be usable, since the recording is actually written to
                // it.
                Assert.True(new FileInfo(trimmed).Length > 0);
            }
        }

        [Fact]
        public void AfterStopAPlayIsStoppedAtOnceAndRecordsNothing()
        {
            string folder = Harness.NewFolder();
            using (MainForm form = Harness.Open(true, "Artist\tAlbum\tSong"))
            {
                iTunesAppClass player = Listen(form, folder);
                int stops = 0;
                // Counts the player's stop events, so the test can check that the Play below is
                // stopped.
                player.OnPlayerStopEvent += track => stops++;

                // Stop before any track ends the listening and re-enables Start.
                form.Field<Button>("StopBtn").PerformClick();
                Assert.True(form.Field<Button>("StartBtn").Enabled);
                player.Play();

                // Exactly one stop event, no files and an empty log mean the Play was stopped at
                // once and recorded nothing.
                Assert.Equal(1, stops);
                Assert.Empty(Directory.GetFileSystemEntries(folder));
                Assert.Equal("", Harness.LogText());
            }
        }

        [Fact]
        public void ATrackWhoseRecordingCantStartIsLoggedAndTheNextTrackIsRecorded()
        {
            string folder = Harness.NewFolder();
            using (MainForm form = Harness.Open(true, "Blocked\tAlbum\tFirst", "Artist\tAlbum\tSecond"))
            {
                // A plain file named Blocked takes the path where the first track's artist folder
                // would go, so that track's recording can't start.
                File.WriteAllText(Path.Combine(folder, "Blocked"), "a file where the artist's folder would go");
                iTunesAppClass player = Listen(form, folder);

                player.Play();
                // After a single Play, the name box already shows the second track and the title
                // says Recording. The failed track is therefore expected to be logged and passed
                // over without any NextTrack from the test.
                Assert.Matches("Recording Error during TrackChange at .*, for song First", Harness.LogText());
                string second = Path.Combine(folder, "Artist", "Album", "Second.mp3");
                Assert.Equal(second, form.Field<TextBox>("OutputFileNameBox").Text);
                Assert.Equal("MP3 Sound Capture - Recording", form.Text);

                Harness.Record();
                player.Stop();
                Assert.True(new FileInfo(second).Length > 0);
            }
        }
    }
}
