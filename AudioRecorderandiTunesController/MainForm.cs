/*
 * Records sound from a chosen capture device into raw PCM, WAV or MP3 files through an
 * Mp3SoundCapture component. It works in one of two modes: by hand, where Start and Stop capture
 * to the Output File, or in player mode, where the player's play and stop events start and stop
 * one capture per track under Output Folder\Artist\Album. UpdateControls copies the controls into
 * fields and rebuilds the sampling and bit-rate lists, and UpdateButtons enables controls from
 * Recording and the mode. Button, player, capture and timer handlers share the Recording,
 * iTunesRecording and ListenForiTunesEvents flags and the Checking counter. A timer arms and
 * disarms player mode at picked times, and events are written to the top of a log file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.ComponentModel;
using System.Windows;
using System.Windows.Forms;
using iTunesLib;
using Istrib.Sound;
using Istrib.Sound.Formats;

namespace TALTENIA.AudioRecorderandiTunesController
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// True selects player mode and false selects manual recording; the constructor sets it and
        /// nothing here changes it afterwards, so UpdateButtons and the Start and Stop handlers
        /// branch the same way for the life of the form.
        /// </summary>
        private bool UseITunes = true;

        /// <summary>
        /// A Test Recording folder under the user's Music folder; Load puts it in the Output Folder
        /// box and, joined with DefaultOutputFileName, in the Output File box.
        /// </summary>
        private static string DefaultOutputFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyMusic), "Test Recording");
        private static string DefaultOutputFileName = "Output.mp3";

        /// <summary>
        /// These settings, down to OutputFileExtension, are copies of the controls made by
        /// UpdateControls; StartRecording, TrackChange and UpdateButtons read the copies, so a
        /// control change counts only once UpdateControls has run.
        /// </summary>
        private AudioFormat OutputAudioFormat = AudioFormat.MP3;
        private SoundCaptureDevice SelectedSoundCaptureDevice = null;
        /// <summary>
        /// Also the starting choice: when the sampling list is first built,
        /// LoadAvailablePcmSoundFormats selects this format if the list holds it, else the first
        /// entry.
        /// </summary>
        private PcmSoundFormat OutputSoundFormat = PcmSoundFormat.Pcm44kHz16bitStereo;
        /// <summary>
        /// Likewise preselected by LoadAvailableOutputBitRates when the compatible list contains
        /// it.
        /// </summary>
        private Mp3BitRate OutputMp3BitRate = Mp3BitRate.BitRate192;
        private string OutputFileName = "";
        private string OutputFolder = "";
        private bool Normalise = true;
        /// <summary>
        /// Set to ".wav" or ".mp3" by UpdateControls, appended to each output file name there and
        /// in TrackChange, and used in the Browse filter.
        /// </summary>
        private string OutputFileExtension = "";
        /// <summary>
        /// The log sits in an Audio Recorder folder under Music; each entry is put in front of the
        /// earlier text, so the newest line comes first.
        /// </summary>
        private string LogFileName = Environment.GetFolderPath(Environment.SpecialFolder.MyMusic) + @"\Audio Recorder\Log.txt";

        /// <summary>
        /// DoUseITunes fixes the mode for the life of the form; the player object itself is created
        /// later, in Load.
        /// </summary>
        public MainForm(bool DoUseITunes)
        {
            UseITunes = DoUseITunes;
            InitializeComponent();
        }

        /// <summary>
        /// Updating stays true while the boxes and the device list are filled, so the TextChanged
        /// and SelectedIndexChanged handlers this triggers skip UpdateControls, which then runs
        /// once at the end with everything loaded. If device loading fails the form closes.
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            this.Updating = true;
            bool success = true;

            if (success)
            {
                // For example this gives ...\Music\Test Recording\Output.mp3, whose extension
                // UpdateControls later matches to the chosen format.
                this.OutputFileNameBox.Text = Path.Combine(DefaultOutputFolder, DefaultOutputFileName);
                this.OutputFolderBox.Text = DefaultOutputFolder;
                this.DataAvailableLabel.Text = "";
                // Each log entry reads the log first, so the first run creates it, with its folder.
                Directory.CreateDirectory(Path.GetDirectoryName(LogFileName));
                File.AppendAllText(LogFileName, "");
            }

            // The player COM object is created only in player mode. When it is not created, AnIApp
            // stays null, and the handlers and methods below leave the player alone.
            if ((success) && (UseITunes))
            {
                this.AnIApp = new iTunesAppClass();
            }

            // LoadIAppEvents returns true, so success can only turn false through the device
            // listing below.
            if ((success) && (this.AnIApp != null))
            {
                success = this.LoadIAppEvents();
            }

            if (success)
                success = this.LoadAvailableSoundCaptureDevices();

            // Cleared before UpdateControls, which does nothing while Updating is true.
            this.Updating = false;

            if (success)
            {
                this.UpdateControls();
            }
            else
                this.Close();
        }

        /// <summary>
        /// Subscribed by LoadIAppEvents; a track change reported by the player takes no action
        /// here.
        /// </summary>
        private void AnIApp_OnPlayerPlayingTrackChangedEvent(object iTrack)
        {
        }

        /// <summary>
        /// Hooks the player's play, stop and track-change events to this form's handlers; it needs
        /// AnIApp created first and returns true.
        /// </summary>
        private bool LoadIAppEvents()
        {
            this.AnIApp.OnPlayerPlayEvent += this.AnIApp_OnPlayerPlayEvent;
            this.AnIApp.OnPlayerStopEvent += this.AnIApp_OnPlayerStopEvent;
            this.AnIApp.OnPlayerPlayingTrackChangedEvent += this.AnIApp_OnPlayerPlayingTrackChangedEvent;
            return true;
        }

        /// <summary>
        /// Fills the device list and selects the first device, returning true only when at least
        /// one device was found. An exception during listing asks the user to retry, with No as the
        /// default button; declining ends the loop with false, which makes Load close the form.
        /// </summary>
        private bool LoadAvailableSoundCaptureDevices()
        {
            bool result = false;
            bool DoneLoading = false;

            while (!DoneLoading)
            {
                try
                {
                    result = true;
                    this.SoundCaptureDevicesCmb.Items.Clear();

                    foreach (SoundCaptureDevice ADevice in SoundCaptureDevice.AllAvailable)
                    {
                        this.SoundCaptureDevicesCmb.Items.Add(ADevice);
                    }

                    if (this.SoundCaptureDevicesCmb.Items.Count > 0)
                        this.SoundCaptureDevicesCmb.SelectedIndex = 0;
                    else
                    {
                        this.SoundCaptureDevicesCmb.SelectedIndex = -1;
                        result = false;
                    }

                    // The listing ran without an exception, so the loop ends here, with result
                    // false when there are no devices.
                    DoneLoading = true;
                }
                catch
                {
                    result = false;

                    DialogResult retry = System.Windows.Forms.MessageBox.Show("Error setting up audio devices. Do you wish to try again?", "AudioRecorderandiTunesController", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);

                    if (retry == DialogResult.Yes)
                    {
                        // Yes repeats the loop, which clears the list and lists the devices again.
                        DoneLoading = false;
                    }
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("The application will now exit!", "AudioRecorderandiTunesController", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        DoneLoading = true;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// This and the other change handlers rerun UpdateControls, which rereads every control;
        /// its Updating flag stops the extra runs that its own list rebuilding and text changes set
        /// off.
        /// </summary>
        private void OutputAudioFormatPcm_CheckedChanged(object sender, EventArgs e)
        {
            this.UpdateControls();
        }

        private void OutputAudioFormatRiff_CheckedChanged(object sender, EventArgs e)
        {
            this.UpdateControls();
        }

        private void OutputAudioFormatMp3_CheckedChanged(object sender, EventArgs e)
        {
            this.UpdateControls();
        }

        private void SoundCaptureDevicesCmb_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.UpdateControls();
        }

        private void PcmSoundFormatsCmb_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.UpdateControls();
        }

        private void OutputMp3BitRateCmb_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.UpdateControls();
        }

        private void OutputFolderBox_TextChanged(object sender, EventArgs e)
        {
            this.UpdateControls();
        }

        /// <summary>
        /// Offers a save dialog filtered on the current extension; with ".mp3" the filter is "Audio
        /// files|*.mp3|All Files|*.*". A chosen path goes into the Output File box, whose
        /// TextChanged runs UpdateControls and forces the extension there.
        /// </summary>
        private void BrowseOutputFileBtn_Clicked(object sender, EventArgs e)
        {
            SaveFileDialog OutputFileDialog = new SaveFileDialog();
            OutputFileDialog.AddExtension = true;
            OutputFileDialog.CheckFileExists = false;
            OutputFileDialog.CheckPathExists = true;
            OutputFileDialog.CreatePrompt = false;
            OutputFileDialog.DefaultExt = this.OutputFileExtension;
            OutputFileDialog.DereferenceLinks = true;
            OutputFileDialog.Filter = "Audio files|*" + this.OutputFileExtension + "|All Files|*.*";
            OutputFileDialog.FilterIndex = 0;
            // An emptied Output File box leaves the dialog where it opens by default.
            if (this.OutputFileName != "")
                OutputFileDialog.InitialDirectory = Path.GetDirectoryName(this.OutputFileName);
            OutputFileDialog.OverwritePrompt = true;
            OutputFileDialog.RestoreDirectory = false;
            OutputFileDialog.ShowHelp = false;
            OutputFileDialog.Title = "Output File";
            OutputFileDialog.ValidateNames = true;
            OutputFileDialog.FileName = this.OutputFileName;

            if (OutputFileDialog.ShowDialog() == DialogResult.OK)
            {
                this.OutputFileNameBox.Text = OutputFileDialog.FileName;
            }
        }

        private void OutputFileName_TextChanged(object sender, EventArgs e)
        {
            this.UpdateControls();
        }

        /// <summary>
        /// Opens a folder dialog at the current Output Folder; a chosen folder goes into the box
        /// and reaches OutputFolder through UpdateControls.
        /// </summary>
        private void BrowseOutputFolderBtn_Clicked(object sender, EventArgs e)
        {
            FolderBrowserDialog OutputFolderDialog = new FolderBrowserDialog();
            OutputFolderDialog.RootFolder = Environment.SpecialFolder.Desktop;
            OutputFolderDialog.SelectedPath = this.OutputFolder;
            OutputFolderDialog.ShowNewFolderButton = true;
            OutputFolderDialog.Description = "The folder to save all the files in.";

            if (OutputFolderDialog.ShowDialog(this) == DialogResult.OK)
            {
                this.OutputFolderBox.Text = OutputFolderDialog.SelectedPath;
            }
        }

        private void NormaliseChk_CheckedChanged(object sender, EventArgs e)
        {
            this.UpdateControls();
        }
        
        private void asyncStopChk_CheckedChanged(object sender, EventArgs e)
        {
            this.UpdateControls();
        }

        /// <summary>
        /// In player mode Start only arms listening, and the next play event from the player begins
        /// a capture; in manual mode capture begins at once to OutputFileName.
        /// </summary>
        private void StartBtn_Click(object sender, EventArgs e)
        {
            if (UseITunes)
            {
                this.ListenForiTunesEvents = true;
            }
            else
            {
                this.StartRecording();
            }
            this.UpdateButtons();
        }

        /// <summary>
        /// In player mode Stop only disarms listening: a running capture goes on, since the stop
        /// handler still acts while iTunesRecording is set, and any later play event just stops the
        /// player.
        /// </summary>
        private void StopBtn_Click(object sender, EventArgs e)
        {
            if (UseITunes)
            {
                this.ListenForiTunesEvents = false;
            }
            else
            {
                this.StopRecording();
            }
            this.UpdateButtons();
        }

        /// <summary>
        /// Starts a per-track capture when listening, with no restart in progress (Checking 0) and
        /// JustSave clear. When not listening it stops the player at once. The last branch ends the
        /// restart that TrackChange begins, once the stop handler has moved Checking to 2.
        /// </summary>
        private void AnIApp_OnPlayerPlayEvent(object iTrack)
        {
            if ((ListenForiTunesEvents) && (!JustSave) && (Checking == 0))
            {
                // While Saving is set, playback is stopped rather than recorded.
                if (Saving)
                {
                    AnIApp.Stop();

                }
                else
                {
                    IITTrack PlayingTrack = (IITTrack)iTrack;

                    string Text = File.ReadAllText(LogFileName);

                    File.WriteAllText(LogFileName, "Player Started Playing song : " + PlayingTrack.Name + " at " + DateTime.Now.ToString() + "\r\n\r\n" + Text);

                    // Set before TrackChange so the stop handler still stops this capture if
                    // listening is disarmed in the meantime.
                    this.iTunesRecording = true;
                    this.TrackChange(iTrack);

                    JustSave = false;
                }
            }
            else if (!ListenForiTunesEvents)
            {
                AnIApp.Stop();
            }
            else if (Checking == 2)
                Checking = 0;
        }

        /// <summary>
        /// Stops the capture when listening or a player capture is running and no restart is under
        /// way. With Checking at 1 it only moves it to 2, marking the stop that TrackChange's
        /// restart raised so the following play event can close the restart.
        /// </summary>
        private void AnIApp_OnPlayerStopEvent(object iTrack)
        {
            IITTrack StoppedTrack = (IITTrack)iTrack;

            if (((ListenForiTunesEvents) || (this.iTunesRecording)) && (!Saving) && (!JustSave) && (Checking == 0))
            {
                string Text = File.ReadAllText(LogFileName);
                File.WriteAllText(LogFileName, "Player Stopped Playing song : " + StoppedTrack.Name + " at " + DateTime.Now.ToString() + "\r\n" + Text);
                this.StopRecording();
            }
            else if (Checking == 1)
                Checking = 2;
        }

        /// <summary>
        /// Raised by the capture component when it starts; Recording is set here as well as in
        /// StartRecording, so UpdateButtons disables the settings at once.
        /// </summary>
        private void mp3SoundCapture_Starting(object sender, EventArgs e)
        {
            DataAvailableLabel.Text = "";
            DataAvailableLabel.Visible = false;

            this.Recording = true;

            this.Text = "MP3 Sound Capture - Recording";
            this.UpdateButtons();
        }

        /// <summary>
        /// Recording is still true here, so UpdateButtons leaves the controls in their recording
        /// state.
        /// </summary>
        private void mp3SoundCapture_Stopping(object sender, EventArgs e)
        {
            this.Text = "MP3 Sound Capture - Stopping Recording";
            // Also stops the player, so a track is never left playing unrecorded after capture
            // ends. In manual mode there is no player to stop.
            this.AnIApp?.Stop();
            this.UpdateButtons();
        }

        private void mp3SoundCapture_Stopped(object sender, Mp3SoundCapture.StoppedEventArgs e)
        {
            // Shown for every stopped capture, including one the guard below then ignores.
            DataAvailableLabel.Text = "Data available in " + e.OutputFileName;
            DataAvailableLabel.Visible = true;

            // With Async Stop this can arrive after the next track's capture has started into
            // another file; that capture and the player are left running.
            if ((this.Recording) && (e.OutputFileName != this.OutputFileName))
                return;

            // Clearing iTunesRecording as well returns the stop handler to acting only while
            // listening.
            this.Recording = false;
            this.iTunesRecording = false;
            this.Text = "MP3 Sound Capture - Stopped Recording";
            this.AnIApp?.Stop();
            this.UpdateButtons();
        }

        /// <summary>
        /// Does nothing while Recording is set. Copies the settings fields into the capture
        /// component, choosing the output type from OutputAudioFormat and setting the bit rate only
        /// for MP3, then starts writing to OutputFileName. WaitOnStop is the opposite of the Async
        /// Stop box.
        /// </summary>
        public void StartRecording()
        {
            if (!Recording)
            {
                try
                {
                    mp3SoundCapture.CaptureDevice = SelectedSoundCaptureDevice;
                    mp3SoundCapture.NormalizeVolume = Normalise;
                    mp3SoundCapture.WaitOnStop = !ASyncStop;


                    switch (this.OutputAudioFormat)
                    {
                        case AudioFormat.PCMWavNoHeader:
                            mp3SoundCapture.OutputType = Mp3SoundCapture.Outputs.PcmWavNoHeader;
                            break;

                        case AudioFormat.WAVWithRiffHeader:
                            mp3SoundCapture.OutputType = Mp3SoundCapture.Outputs.PcmWavWithRiffHeader;
                            break;

                        case AudioFormat.MP3:
                            mp3SoundCapture.OutputType = Mp3SoundCapture.Outputs.Mp3;
                            mp3SoundCapture.Mp3BitRate = this.OutputMp3BitRate;
                            break;
                    }

                    mp3SoundCapture.WaveFormat = this.OutputSoundFormat;
                    mp3SoundCapture.Start(this.OutputFileName);
                    Recording = true;
                }
                catch (Exception ex)
                {
                    // The log keeps the newest entry first by reading the whole file and writing
                    // it back with the new line in front.
                    string Text = File.ReadAllText(LogFileName);
                    File.WriteAllText(LogFileName, "Recording Error during StartRecording at " + DateTime.Now.ToString() + ". The error was " + ex.Message + "\r\n\r\n" + Text);
                    Recording = false;
                    // In player mode the failed track is skipped; in manual mode AnIApp is null
                    // and the call is skipped.
                    AnIApp?.NextTrack();
                }
            }
        }

        /// <summary>
        /// Does nothing unless Recording is set. On failure the flag is still cleared, the error is
        /// logged, and in player mode the player moves to the next track and plays it.
        /// </summary>
        public void StopRecording()
        {
            if (Recording)
            {
                try
                {
                    mp3SoundCapture.Stop();
                    Recording = false;
                }
                catch (Exception ex)
                {
                    string Text = File.ReadAllText(LogFileName);
                    File.WriteAllText(LogFileName, "Recording Error during StopRecording at " + DateTime.Now.ToString() + ". The error was '" + ex.Message + "'\r\n\r\n" + Text);
                    Recording = false;
                    AnIApp?.NextTrack();
                    AnIApp?.Play();
                }

                this.UpdateButtons();
            }
        }
    
         /// <summary>
         /// Builds OutputFolder\Artist\Album\Name plus extension for the playing track, creates the
         /// folders, hands the path to the Output File box, restarts the track and starts the
         /// capture. Any exception is logged with the track name and the player skips to the next
         /// track.
         /// </summary>
         private void TrackChange(object iTrack)
        { 
            try
            {
                IITTrack PlayingTrack = (IITTrack)iTrack;
                char[] InvalidPathChars = Path.GetInvalidPathChars();  //Path formats
                char[] InvalidFileNameChars = Path.GetInvalidFileNameChars();  //true filename

                string PlayingTrackName = PlayingTrack.Name;
                string PlayingTrackAlbum = PlayingTrack.Album;
                string PlayingTrackArtist = PlayingTrack.Artist;

                foreach (char invalidpathchar in InvalidPathChars)
                {
                    // Characters invalid in paths become '-', and ':' is replaced separately, so
                    // "Live: 1999" becomes "Live- 1999".
                    PlayingTrackAlbum = PlayingTrackAlbum.Replace(invalidpathchar, '-');
                }
                PlayingTrackAlbum = PlayingTrackAlbum.Replace(":", "-");

                foreach (char invalidpathchar in InvalidPathChars)
                {
                    PlayingTrackArtist = PlayingTrackArtist.Replace(invalidpathchar, '-');
                }
                PlayingTrackArtist = PlayingTrackArtist.Replace(":", "-");

                string FolderPath = OutputFolder + "\\" +
                                  PlayingTrackArtist + "\\" +
                                  PlayingTrackAlbum + "\\";

                // This pass also covers OutputFolder itself, so an invalid path character typed
                // into the Output Folder box is changed here too.
                foreach (char invalidpathchar in InvalidPathChars)
                {
                    FolderPath = FolderPath.Replace(invalidpathchar, '-');
                }

                // The track name uses the file-name set, which includes '\' and '?', so "Why?"
                // becomes "Why-".
                foreach (char invalidfilechar in InvalidFileNameChars)
                {
                    PlayingTrackName = PlayingTrackName.Replace(invalidfilechar.ToString(), "-");
                }


                // Shortens the artist and album names one character per pass until folder, track
                // name and the four-character extension fit in 260 characters. For example, a
                // 250-character folder path and a 10-character name give 264, so the loop runs
                // again. The longer name is trimmed first and names of one length together, so a
                // short name is kept; Remove throws, into the catch below, only once both are empty.
                while (FolderPath.Length + PlayingTrackName.Length + 4 > 260)
                {
                    if (PlayingTrackAlbum.Length >= PlayingTrackArtist.Length)
                        PlayingTrackAlbum = PlayingTrackAlbum.Remove(PlayingTrackAlbum.Length - 1, 1);
                    if (PlayingTrackArtist.Length > PlayingTrackAlbum.Length)
                        PlayingTrackArtist = PlayingTrackArtist.Remove(PlayingTrackArtist.Length - 1, 1);

                    FolderPath = OutputFolder + "\\" +
                                      PlayingTrackArtist + "\\" +
                                      PlayingTrackAlbum + "\\";

                }


                if (!Directory.Exists(FolderPath))
                {
                    Directory.CreateDirectory(FolderPath);
                }
                // FolderPath already ends in a backslash, so Path.Combine adds none, giving for
                // example C:\Rec\Artist\Album\Song.mp3.
                FolderPath = Path.Combine(FolderPath, PlayingTrackName + OutputFileExtension);

                // The path reaches StartRecording only through the box: setting its text raises
                // TextChanged, whose UpdateControls copies it into OutputFileName.
                // SetOutputFileName waits when it must invoke, so the capture below writes to the
                // new path.
                this.SetOutputFileName(FolderPath);

                // Checking at 1 makes the stop and play events raised by this restart pass through
                // the handlers' Checking branches instead of stopping or starting a capture; the
                // capture then starts with the track begun again.
                Checking = 1;
                AnIApp.Stop();
                AnIApp.Play();
                this.StartRecording();
            }
            catch (Exception ex)
            {
                IITTrack PlayingTrack = (IITTrack)iTrack;
                string Text = File.ReadAllText(LogFileName);
                File.WriteAllText(LogFileName, "Recording Error during TrackChange at " + DateTime.Now.ToString() + ". The error was " + ex.Message + ", for song " + PlayingTrack.Name + "\r\n\r\n" + Text);
                AnIApp.NextTrack();
            }
    }

        /// <summary>
        /// Lets SetOutputFileName pass itself to Control.Invoke.
        /// </summary>
        private delegate void SetOutputFileNameCallback(string AValue);

        /// <summary>
        /// Sets the Output File box from any thread: off the thread that owns the box, Invoke runs
        /// this method again on that thread and waits for it.
        /// </summary>
        private void SetOutputFileName(string AValue)
        {
            if (this.OutputFileNameBox != null)
            {
                if (this.OutputFileNameBox.InvokeRequired)
                {
                    SetOutputFileNameCallback c = new SetOutputFileNameCallback(SetOutputFileName);
                    this.OutputFileNameBox.Invoke(c, new object[] { AValue });
                }
                else
                    this.OutputFileNameBox.Text = AValue;
            }
        }

        /// <summary>
        /// Returns at once while Updating is set, which both Load and this method use to keep the
        /// events raised by list rebuilding and text changes from reentering.
        /// </summary>
        private void UpdateControls()
        {
            if (!this.Updating)
            {
                this.Updating = true;

                // The choices made in the lists are read before the lists are rebuilt below, which
                // keeps them where the new lists hold them.
                this.OutputSoundFormat = (PcmSoundFormat)PcmSoundFormatsCmb.SelectedItem ?? this.OutputSoundFormat;
                this.OutputMp3BitRate = (Mp3BitRate)OutputMp3BitRateCmb.SelectedItem ?? this.OutputMp3BitRate;

                // The three radio buttons share a group box, with MP3 checked at start; each
                // choice sets the format and the extension together.
                if (OutputAudioFormatPcm.Checked)
                {
                    this.OutputAudioFormat = AudioFormat.PCMWavNoHeader;
                    this.OutputFileExtension = ".wav";
                }
                else if (OutputAudioFormatRiff.Checked)
                {
                    this.OutputAudioFormat = AudioFormat.WAVWithRiffHeader;
                    this.OutputFileExtension = ".wav";
                }
                else if (OutputAudioFormatMp3.Checked)
                {
                    this.OutputAudioFormat = AudioFormat.MP3;
                    this.OutputFileExtension = ".mp3";
                }

                // For MP3 the sampling list is filled from Mp3SoundFormat.AllSourceFormats and the
                // bit-rate list from the rates compatible with the chosen sampling; other formats
                // get the standard PCM list and keep the old bit-rate list, which UpdateButtons
                // disables.
                if (this.OutputAudioFormat == AudioFormat.MP3)
                {
                    this.LoadAvailablePcmSoundFormats(Mp3SoundFormat.AllSourceFormats);
                    // The bit-rate list is built from the sampling that the rebuilt list holds.
                    this.OutputSoundFormat = (PcmSoundFormat)PcmSoundFormatsCmb.SelectedItem;
                    this.LoadAvailableOutputBitRates();
                    this.OutputMp3BitRate = (Mp3BitRate)OutputMp3BitRateCmb.SelectedItem;
                }
                else
                    this.LoadAvailablePcmSoundFormats(PcmSoundFormat.StandardFormats);

                // May be null when the list came up empty, which keeps Start disabled in
                // UpdateButtons.
                this.OutputSoundFormat = (PcmSoundFormat)PcmSoundFormatsCmb.SelectedItem;
                this.SelectedSoundCaptureDevice = (SoundCaptureDevice)SoundCaptureDevicesCmb.SelectedItem;
                this.OutputFileName = OutputFileNameBox.Text.Trim();
                // Forces the extension to match the chosen format, so "C:\x\song.wav" becomes
                // "C:\x\song.mp3" under MP3. A path with no file name, empty or a root, is left as
                // it is: an empty one disables Start, and a Start to a root fails and is logged.
                if (Path.GetFileName(this.OutputFileName) != "")
                    this.OutputFileName = Path.Combine(Path.GetDirectoryName(this.OutputFileName), Path.GetFileNameWithoutExtension(this.OutputFileName) + this.OutputFileExtension);

                // Compared without case, so a path differing only in letter case isn't written
                // back; writing back raises TextChanged, which the Updating flag turns into a
                // no-op.
                if (OutputFileNameBox.Text.Trim().ToLower() != this.OutputFileName.ToLower())
                    OutputFileNameBox.Text = this.OutputFileName;

                // Taken as typed, without trimming; an empty folder keeps Start disabled in player
                // mode.
                this.OutputFolder = OutputFolderBox.Text;
                this.ASyncStop = ASyncStopChk.Checked;
                this.Normalise = NormaliseChk.Checked;

                this.UpdateButtons();

                this.Updating = false;
            }
        }

        /// <summary>
        /// Enables the settings only while not recording and picks which path box is live for the
        /// mode. Start needs a sampling format, a folder in player mode or a file name in manual
        /// mode, and no listening or recording; Stop is always the opposite of Start.
        /// </summary>
        private void UpdateButtons()
        {
            this.OutputAudioFormatGroupBox.Enabled = !Recording;
            this.SoundCaptureDevicesCmb.Enabled = !Recording;

            if (this.OutputAudioFormat == AudioFormat.MP3)
                this.OutputMp3BitRateCmb.Enabled = !Recording;
            else
                this.OutputMp3BitRateCmb.Enabled = false;

            this.PcmSoundFormatsCmb.Enabled = !Recording;
            if (UseITunes)
            {
                this.OutputFileNameBox.Enabled = false;
                this.BrowseOutputFileBtn.Enabled = false;
                this.OutputFolderBox.Enabled = !Recording;
                this.BrowseOutputFolderBtn.Enabled = !Recording;
            }
            else
            {
                this.OutputFileNameBox.Enabled = !Recording;
                this.BrowseOutputFileBtn.Enabled = !Recording;
                this.OutputFolderBox.Enabled = false;
                this.BrowseOutputFolderBtn.Enabled = false;
                // The timed start and stop drive the player, which this mode doesn't have.
                this.TimedStartStopBtn.Enabled = false;
            }
            this.NormaliseChk.Enabled = !Recording;
            this.ASyncStopChk.Enabled = !Recording;

            bool StartBtnEnabled = !Recording;

            if ((StartBtnEnabled) && (this.OutputAudioFormat == AudioFormat.MP3))
                StartBtnEnabled = true;

            if (StartBtnEnabled)
                StartBtnEnabled = this.OutputSoundFormat != null;

            if (StartBtnEnabled)
            {
                if (UseITunes)
                {
                    StartBtnEnabled = this.OutputFolder != "";
                }
                else
                {
                    StartBtnEnabled = this.OutputFileName != "";
                }
            }

            if (StartBtnEnabled)
            {
                if (UseITunes)
                {
                    // In player mode Start stays off from arming until Stop, even while no track
                    // is captured; listening armed with nothing playing leaves Start disabled and
                    // Stop enabled.
                    StartBtnEnabled = !ListenForiTunesEvents;
                }
                else
                {
                    StartBtnEnabled = !Recording;
                }
            }


            this.StartBtn.Enabled = StartBtnEnabled;
            this.StopBtn.Enabled = !StartBtnEnabled;
        }

        /// <summary>
        /// Rebuilds the sampling list, keeping OutputSoundFormat selected when the new list
        /// contains it, else the first entry; an empty list leaves nothing selected. On error the
        /// list is emptied, so UpdateControls reads a null format.
        /// </summary>
        private void LoadAvailablePcmSoundFormats(IEnumerable<PcmSoundFormat> PcmSoundFormats)
        {
            try
            {
                this.PcmSoundFormatsCmb.Items.Clear();

                foreach (PcmSoundFormat TheSoundFormat in PcmSoundFormats)
                {
                    this.PcmSoundFormatsCmb.Items.Add(TheSoundFormat);
                }

                if (this.PcmSoundFormatsCmb.Items.Count > 0)
                {
                    if (this.PcmSoundFormatsCmb.Items.Contains(this.OutputSoundFormat))
                        this.PcmSoundFormatsCmb.SelectedItem = this.OutputSoundFormat;
                    else
                        this.PcmSoundFormatsCmb.SelectedIndex = 0;
                }
                else
                    this.PcmSoundFormatsCmb.SelectedIndex = -1;
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("Error loading available formats.", "AudioRecorderandiTunesController", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                PcmSoundFormatsCmb.Items.Clear();
                PcmSoundFormatsCmb.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Rebuilds the bit-rate list from the rates compatible with OutputSoundFormat, keeping
        /// OutputMp3BitRate when present, else the first; with no sampling format the list is empty
        /// and nothing is selected.
        /// </summary>
        private void LoadAvailableOutputBitRates()
        {
            try
            {
                this.OutputMp3BitRateCmb.Items.Clear();

                if (this.OutputSoundFormat != null)
                {
                    foreach (Mp3BitRate TheOutputBitRate in this.OutputSoundFormat.GetCompatibleMp3BitRates())
                    {
                        this.OutputMp3BitRateCmb.Items.Add(TheOutputBitRate);
                    }
                }

                if (this.OutputMp3BitRateCmb.Items.Count > 0)
                {
                    if (this.OutputMp3BitRateCmb.Items.Contains(this.OutputMp3BitRate))
                        this.OutputMp3BitRateCmb.SelectedItem = this.OutputMp3BitRate;
                    else
                        this.OutputMp3BitRateCmb.SelectedIndex = 0;
                }
                else
                    this.OutputMp3BitRateCmb.SelectedIndex = -1;
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("Error loading available bit rates", "AudioRecorderandiTunesController", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                OutputMp3BitRateCmb.Items.Clear();
                OutputMp3BitRateCmb.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// Runs every 60000 ms and acts only while the timer button has set Started. Only the hour
        /// and minute of each picker are compared with now, so a match depends on a tick falling
        /// within the picked minute. The stop check comes first and returns, so when both times
        /// name the same minute only the stop runs.
        /// </summary>
        private void TheTimer_Tick(object sender, EventArgs e)
        {
            if (Started)
            {
                DateTime Current;
                string Output;

                Current = DateTime.Now;
                if (Current.Hour == StopTimePicker.Value.Hour)
                {
                    Current = DateTime.Now;
                    if (Current.Minute == StopTimePicker.Value.Minute)
                    {
                        // Disarms listening and stops both the player and the capture, clearing
                        // the capture flags directly, then logs the name of the player's current
                        // track.
                        this.ListenForiTunesEvents = false;
                        this.AnIApp.Stop();
                        StopRecording();
                        this.iTunesRecording = false;
                        this.Recording = false;
                        Output = File.ReadAllText(LogFileName);
                        File.WriteAllText(LogFileName, "Recording of " + this.AnIApp.CurrentTrack.Name + ", Stopped at " + DateTime.Now.ToString() + "\r\n\r\n" + Output);
                        this.UpdateButtons();
                        return;
                    }
                }


                Current = DateTime.Now;
                if (Current.Hour == StartTimePicker.Value.Hour)
                {
                    Current = DateTime.Now;
                    if (Current.Minute == StartTimePicker.Value.Minute)
                    {
                        // Arms listening; when nothing records, plays the player's current track
                        // and passes it to TrackChange, which builds its file path, restarts it
                        // and starts the capture. If that capture started, a later tick in the
                        // same minute finds Recording set and only refreshes the buttons.
                        this.ListenForiTunesEvents = true;
                        if (this.Recording == false)
                        {
                            Output = File.ReadAllText(LogFileName);
                            File.WriteAllText(LogFileName, "Recording Started at " + DateTime.Now.ToString() + "\r\n\r\n" + Output);
                            this.AnIApp.Play();
                            this.TrackChange(this.AnIApp.CurrentTrack);
                            this.iTunesRecording = true;
                        }
                        this.UpdateButtons();
                    }
                }
            }
        }

        /// <summary>
        /// Toggles Started, which gates the timer's checks; the click itself starts or stops
        /// nothing, and only logs the change and relabels the button.
        /// </summary>
        private void TimedStartStopBtn_Click(object sender, EventArgs e)
        {
            this.Started = !Started;
            string Output;
            if (Started)
            {
                Output = File.ReadAllText(LogFileName);
                File.WriteAllText(LogFileName, "Stopping\\Starting Service Started at " + DateTime.Now.ToString() + "\r\n\r\n" + Output);
                TimedStartStopBtn.Text = "Stop";
                this.UpdateButtons();
            }
            else
            {
                Output = File.ReadAllText(LogFileName);
                File.WriteAllText(LogFileName, "Stopping\\Starting Service Stopped at " + DateTime.Now.ToString() + "\r\n\r\n" + Output);
                TimedStartStopBtn.Text = "Start";
                this.UpdateButtons();
            }
        }
    }
}
