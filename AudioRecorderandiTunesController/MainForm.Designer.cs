namespace TALTENIA.AudioRecorderandiTunesController
{
    public partial class MainForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label PcmSoundFormatsLabel;
        private System.Windows.Forms.ComboBox PcmSoundFormatsCmb;
        private System.Windows.Forms.ComboBox SoundCaptureDevicesCmb;
        private System.Windows.Forms.Label SoundCaptureDevicesLabel;
        private System.Windows.Forms.Button StartBtn;
        private System.Windows.Forms.TextBox OutputFileNameBox;
        private System.Windows.Forms.Label OutputFileLabel;
        private System.Windows.Forms.Button StopBtn;
        private System.Windows.Forms.GroupBox OutputAudioFormatGroupBox;
        private System.Windows.Forms.RadioButton OutputAudioFormatRiff;
        private System.Windows.Forms.RadioButton OutputAudioFormatPcm;
        private System.Windows.Forms.CheckBox NormaliseChk;
        private System.Windows.Forms.RadioButton OutputAudioFormatMp3;
        private Istrib.Sound.Mp3SoundCapture mp3SoundCapture;
        private System.Windows.Forms.ComboBox OutputMp3BitRateCmb;
        private System.Windows.Forms.Label OutputMp3BitRateLabel;
        private System.Windows.Forms.CheckBox ASyncStopChk;
        private iTunesLib.iTunesAppClass AnIApp;
        private System.Windows.Forms.Label DataAvailableLabel;
        private System.Windows.Forms.Label OutputFolderLabel;
        private System.Windows.Forms.TextBox OutputFolderBox;
        private bool iTunesRecording;
        private System.Windows.Forms.Button BrowseOutputFileBtn;
        private System.Windows.Forms.Button BrowseOutputFolderBtn;
        private bool ListenForiTunesEvents;
        private System.Windows.Forms.Button TimedStartStopBtn;
        private System.Windows.Forms.DateTimePicker StartTimePicker;
        private System.Windows.Forms.Label StartTimeLabel;
        private System.Windows.Forms.Label StopTimeLabel;
        private System.Windows.Forms.DateTimePicker StopTimePicker;

        private bool ASyncStop = false;

        private bool Updating = false;
        private bool Recording = false;
        private bool Saving = false;
        private bool JustSave = false;
        private System.Windows.Forms.Timer TheTimer;
        private int Checking = 0;
        private bool Started = false;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.PcmSoundFormatsLabel = new System.Windows.Forms.Label();
            this.PcmSoundFormatsCmb = new System.Windows.Forms.ComboBox();
            this.SoundCaptureDevicesCmb = new System.Windows.Forms.ComboBox();
            this.SoundCaptureDevicesLabel = new System.Windows.Forms.Label();
            this.StartBtn = new System.Windows.Forms.Button();
            this.OutputFileNameBox = new System.Windows.Forms.TextBox();
            this.OutputFileLabel = new System.Windows.Forms.Label();
            this.StopBtn = new System.Windows.Forms.Button();
            this.OutputAudioFormatGroupBox = new System.Windows.Forms.GroupBox();
            this.OutputAudioFormatMp3 = new System.Windows.Forms.RadioButton();
            this.OutputAudioFormatRiff = new System.Windows.Forms.RadioButton();
            this.OutputAudioFormatPcm = new System.Windows.Forms.RadioButton();
            this.NormaliseChk = new System.Windows.Forms.CheckBox();
            this.OutputMp3BitRateCmb = new System.Windows.Forms.ComboBox();
            this.OutputMp3BitRateLabel = new System.Windows.Forms.Label();
            this.ASyncStopChk = new System.Windows.Forms.CheckBox();
            this.DataAvailableLabel = new System.Windows.Forms.Label();
            this.OutputFolderLabel = new System.Windows.Forms.Label();
            this.OutputFolderBox = new System.Windows.Forms.TextBox();
            this.BrowseOutputFileBtn = new System.Windows.Forms.Button();
            this.BrowseOutputFolderBtn = new System.Windows.Forms.Button();
            this.mp3SoundCapture = new Istrib.Sound.Mp3SoundCapture(this.components);
            this.TimedStartStopBtn = new System.Windows.Forms.Button();
            this.TheTimer = new System.Windows.Forms.Timer(this.components);
            this.StartTimePicker = new System.Windows.Forms.DateTimePicker();
            this.StartTimeLabel = new System.Windows.Forms.Label();
            this.StopTimeLabel = new System.Windows.Forms.Label();
            this.StopTimePicker = new System.Windows.Forms.DateTimePicker();
            this.OutputAudioFormatGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // PcmSoundFormatsLabel
            // 
            this.PcmSoundFormatsLabel.AutoSize = true;
            this.PcmSoundFormatsLabel.Location = new System.Drawing.Point(12, 136);
            this.PcmSoundFormatsLabel.Name = "PcmSoundFormatsLabel";
            this.PcmSoundFormatsLabel.Size = new System.Drawing.Size(50, 13);
            this.PcmSoundFormatsLabel.TabIndex = 5;
            this.PcmSoundFormatsLabel.Text = "Sampling";
            // 
            // PcmSoundFormatsCmb
            // 
            this.PcmSoundFormatsCmb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.PcmSoundFormatsCmb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PcmSoundFormatsCmb.FormattingEnabled = true;
            this.PcmSoundFormatsCmb.Location = new System.Drawing.Point(83, 133);
            this.PcmSoundFormatsCmb.Name = "PcmSoundFormatsCmb";
            this.PcmSoundFormatsCmb.Size = new System.Drawing.Size(422, 21);
            this.PcmSoundFormatsCmb.TabIndex = 6;
            this.PcmSoundFormatsCmb.SelectedIndexChanged += new System.EventHandler(this.PcmSoundFormatsCmb_SelectedIndexChanged);
            // 
            // SoundCaptureDevicesCmb
            // 
            this.SoundCaptureDevicesCmb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.SoundCaptureDevicesCmb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SoundCaptureDevicesCmb.FormattingEnabled = true;
            this.SoundCaptureDevicesCmb.Location = new System.Drawing.Point(83, 106);
            this.SoundCaptureDevicesCmb.Name = "SoundCaptureDevicesCmb";
            this.SoundCaptureDevicesCmb.Size = new System.Drawing.Size(422, 21);
            this.SoundCaptureDevicesCmb.TabIndex = 4;
            this.SoundCaptureDevicesCmb.SelectedIndexChanged += new System.EventHandler(this.SoundCaptureDevicesCmb_SelectedIndexChanged);
            // 
            // SoundCaptureDevicesLabel
            // 
            this.SoundCaptureDevicesLabel.AutoSize = true;
            this.SoundCaptureDevicesLabel.Location = new System.Drawing.Point(12, 109);
            this.SoundCaptureDevicesLabel.Name = "SoundCaptureDevicesLabel";
            this.SoundCaptureDevicesLabel.Size = new System.Drawing.Size(41, 13);
            this.SoundCaptureDevicesLabel.TabIndex = 3;
            this.SoundCaptureDevicesLabel.Text = "Device";
            // 
            // StartBtn
            // 
            this.StartBtn.Location = new System.Drawing.Point(12, 269);
            this.StartBtn.Name = "StartBtn";
            this.StartBtn.Size = new System.Drawing.Size(75, 23);
            this.StartBtn.TabIndex = 16;
            this.StartBtn.Text = "Start";
            this.StartBtn.UseVisualStyleBackColor = true;
            this.StartBtn.Click += new System.EventHandler(this.StartBtn_Click);
            // 
            // OutputFileNameBox
            // 
            this.OutputFileNameBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.OutputFileNameBox.Location = new System.Drawing.Point(83, 189);
            this.OutputFileNameBox.Name = "OutputFileNameBox";
            this.OutputFileNameBox.Size = new System.Drawing.Size(341, 20);
            this.OutputFileNameBox.TabIndex = 10;
            this.OutputFileNameBox.TextChanged += new System.EventHandler(this.OutputFileName_TextChanged);
            // 
            // OutputFileLabel
            // 
            this.OutputFileLabel.AutoSize = true;
            this.OutputFileLabel.Location = new System.Drawing.Point(12, 192);
            this.OutputFileLabel.Name = "OutputFileLabel";
            this.OutputFileLabel.Size = new System.Drawing.Size(58, 13);
            this.OutputFileLabel.TabIndex = 9;
            this.OutputFileLabel.Text = "Output File";
            // 
            // StopBtn
            // 
            this.StopBtn.Enabled = false;
            this.StopBtn.Location = new System.Drawing.Point(93, 269);
            this.StopBtn.Name = "StopBtn";
            this.StopBtn.Size = new System.Drawing.Size(75, 23);
            this.StopBtn.TabIndex = 17;
            this.StopBtn.Text = "Stop";
            this.StopBtn.UseVisualStyleBackColor = true;
            this.StopBtn.Click += new System.EventHandler(this.StopBtn_Click);
            // 
            // OutputAudioFormatGroupBox
            // 
            this.OutputAudioFormatGroupBox.Controls.Add(this.OutputAudioFormatMp3);
            this.OutputAudioFormatGroupBox.Controls.Add(this.OutputAudioFormatRiff);
            this.OutputAudioFormatGroupBox.Controls.Add(this.OutputAudioFormatPcm);
            this.OutputAudioFormatGroupBox.Location = new System.Drawing.Point(12, 12);
            this.OutputAudioFormatGroupBox.Name = "OutputAudioFormatGroupBox";
            this.OutputAudioFormatGroupBox.Size = new System.Drawing.Size(246, 88);
            this.OutputAudioFormatGroupBox.TabIndex = 0;
            this.OutputAudioFormatGroupBox.TabStop = false;
            this.OutputAudioFormatGroupBox.Text = "Output Audio Format";
            // 
            // OutputAudioFormatMp3
            // 
            this.OutputAudioFormatMp3.AutoSize = true;
            this.OutputAudioFormatMp3.Checked = true;
            this.OutputAudioFormatMp3.Location = new System.Drawing.Point(6, 65);
            this.OutputAudioFormatMp3.Name = "OutputAudioFormatMp3";
            this.OutputAudioFormatMp3.Size = new System.Drawing.Size(47, 17);
            this.OutputAudioFormatMp3.TabIndex = 2;
            this.OutputAudioFormatMp3.TabStop = true;
            this.OutputAudioFormatMp3.Text = "MP3";
            this.OutputAudioFormatMp3.UseVisualStyleBackColor = true;
            this.OutputAudioFormatMp3.CheckedChanged += new System.EventHandler(this.OutputAudioFormatMp3_CheckedChanged);
            // 
            // OutputAudioFormatRiff
            // 
            this.OutputAudioFormatRiff.AutoSize = true;
            this.OutputAudioFormatRiff.Location = new System.Drawing.Point(6, 42);
            this.OutputAudioFormatRiff.Name = "OutputAudioFormatRiff";
            this.OutputAudioFormatRiff.Size = new System.Drawing.Size(118, 17);
            this.OutputAudioFormatRiff.TabIndex = 1;
            this.OutputAudioFormatRiff.Text = "WAV (RIFF header)";
            this.OutputAudioFormatRiff.UseVisualStyleBackColor = true;
            this.OutputAudioFormatRiff.CheckedChanged += new System.EventHandler(this.OutputAudioFormatRiff_CheckedChanged);
            // 
            // OutputAudioFormatPcm
            // 
            this.OutputAudioFormatPcm.AutoSize = true;
            this.OutputAudioFormatPcm.Location = new System.Drawing.Point(6, 19);
            this.OutputAudioFormatPcm.Name = "OutputAudioFormatPcm";
            this.OutputAudioFormatPcm.Size = new System.Drawing.Size(180, 17);
            this.OutputAudioFormatPcm.TabIndex = 0;
            this.OutputAudioFormatPcm.Text = "Raw PCM (WAV without header)";
            this.OutputAudioFormatPcm.UseVisualStyleBackColor = true;
            this.OutputAudioFormatPcm.CheckedChanged += new System.EventHandler(this.OutputAudioFormatPcm_CheckedChanged);
            // 
            // NormaliseChk
            // 
            this.NormaliseChk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.NormaliseChk.AutoSize = true;
            this.NormaliseChk.Checked = true;
            this.NormaliseChk.CheckState = System.Windows.Forms.CheckState.Checked;
            this.NormaliseChk.Location = new System.Drawing.Point(425, 12);
            this.NormaliseChk.Name = "NormaliseChk";
            this.NormaliseChk.Size = new System.Drawing.Size(72, 17);
            this.NormaliseChk.TabIndex = 1;
            this.NormaliseChk.Text = "Normalize";
            this.NormaliseChk.UseVisualStyleBackColor = true;
            this.NormaliseChk.CheckedChanged += new System.EventHandler(this.NormaliseChk_CheckedChanged);
            // 
            // OutputMp3BitRateCmb
            // 
            this.OutputMp3BitRateCmb.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.OutputMp3BitRateCmb.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.OutputMp3BitRateCmb.Enabled = false;
            this.OutputMp3BitRateCmb.FormattingEnabled = true;
            this.OutputMp3BitRateCmb.Location = new System.Drawing.Point(83, 160);
            this.OutputMp3BitRateCmb.Name = "OutputMp3BitRateCmb";
            this.OutputMp3BitRateCmb.Size = new System.Drawing.Size(422, 21);
            this.OutputMp3BitRateCmb.TabIndex = 8;
            this.OutputMp3BitRateCmb.SelectedIndexChanged += new System.EventHandler(this.OutputMp3BitRateCmb_SelectedIndexChanged);
            // 
            // OutputMp3BitRateLabel
            // 
            this.OutputMp3BitRateLabel.AutoSize = true;
            this.OutputMp3BitRateLabel.Location = new System.Drawing.Point(12, 163);
            this.OutputMp3BitRateLabel.Name = "OutputMp3BitRateLabel";
            this.OutputMp3BitRateLabel.Size = new System.Drawing.Size(62, 13);
            this.OutputMp3BitRateLabel.TabIndex = 7;
            this.OutputMp3BitRateLabel.Text = "MP3 Bitrate";
            // 
            // ASyncStopChk
            // 
            this.ASyncStopChk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ASyncStopChk.AutoSize = true;
            this.ASyncStopChk.Location = new System.Drawing.Point(425, 35);
            this.ASyncStopChk.Name = "ASyncStopChk";
            this.ASyncStopChk.Size = new System.Drawing.Size(80, 17);
            this.ASyncStopChk.TabIndex = 2;
            this.ASyncStopChk.Text = "Async Stop";
            this.ASyncStopChk.UseVisualStyleBackColor = true;
            this.ASyncStopChk.CheckedChanged += new System.EventHandler(this.asyncStopChk_CheckedChanged);
            // 
            // DataAvailableLabel
            // 
            this.DataAvailableLabel.Location = new System.Drawing.Point(12, 242);
            this.DataAvailableLabel.Name = "DataAvailableLabel";
            this.DataAvailableLabel.Size = new System.Drawing.Size(563, 24);
            this.DataAvailableLabel.TabIndex = 15;
            this.DataAvailableLabel.Text = "Data Available in ";
            this.DataAvailableLabel.Visible = false;
            // 
            // OutputFolderLabel
            // 
            this.OutputFolderLabel.AutoSize = true;
            this.OutputFolderLabel.Location = new System.Drawing.Point(12, 221);
            this.OutputFolderLabel.Name = "OutputFolderLabel";
            this.OutputFolderLabel.Size = new System.Drawing.Size(71, 13);
            this.OutputFolderLabel.TabIndex = 12;
            this.OutputFolderLabel.Text = "Output Folder";
            // 
            // OutputFolderBox
            // 
            this.OutputFolderBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.OutputFolderBox.Location = new System.Drawing.Point(83, 218);
            this.OutputFolderBox.Name = "OutputFolderBox";
            this.OutputFolderBox.Size = new System.Drawing.Size(341, 20);
            this.OutputFolderBox.TabIndex = 13;
            this.OutputFolderBox.TextChanged += new System.EventHandler(this.OutputFolderBox_TextChanged);
            // 
            // BrowseOutputFileBtn
            // 
            this.BrowseOutputFileBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BrowseOutputFileBtn.Location = new System.Drawing.Point(430, 187);
            this.BrowseOutputFileBtn.Name = "BrowseOutputFileBtn";
            this.BrowseOutputFileBtn.Size = new System.Drawing.Size(75, 23);
            this.BrowseOutputFileBtn.TabIndex = 11;
            this.BrowseOutputFileBtn.Text = "Browse...";
            this.BrowseOutputFileBtn.UseVisualStyleBackColor = true;
            this.BrowseOutputFileBtn.Click += new System.EventHandler(this.BrowseOutputFileBtn_Clicked);
            // 
            // BrowseOutputFolderBtn
            // 
            this.BrowseOutputFolderBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BrowseOutputFolderBtn.Location = new System.Drawing.Point(430, 216);
            this.BrowseOutputFolderBtn.Name = "BrowseOutputFolderBtn";
            this.BrowseOutputFolderBtn.Size = new System.Drawing.Size(75, 23);
            this.BrowseOutputFolderBtn.TabIndex = 14;
            this.BrowseOutputFolderBtn.Text = "Browse...";
            this.BrowseOutputFolderBtn.UseVisualStyleBackColor = true;
            this.BrowseOutputFolderBtn.Click += new System.EventHandler(this.BrowseOutputFolderBtn_Clicked);
            // 
            // mp3SoundCapture
            // 
            this.mp3SoundCapture.NormalizeVolume = false;
            this.mp3SoundCapture.OutputType = Istrib.Sound.Mp3SoundCapture.Outputs.PcmWavWithRiffHeader;
            this.mp3SoundCapture.UseSynchronizationContext = true;
            this.mp3SoundCapture.WaitOnStop = true;
            this.mp3SoundCapture.Starting += new System.EventHandler(this.mp3SoundCapture_Starting);
            this.mp3SoundCapture.Stopped += new System.EventHandler<Istrib.Sound.Mp3SoundCapture.StoppedEventArgs>(this.mp3SoundCapture_Stopped);
            this.mp3SoundCapture.Stopping += new System.EventHandler(this.mp3SoundCapture_Stopping);
            // 
            // TimedStartStopBtn
            // 
            this.TimedStartStopBtn.Location = new System.Drawing.Point(349, 269);
            this.TimedStartStopBtn.Name = "TimedStartStopBtn";
            this.TimedStartStopBtn.Size = new System.Drawing.Size(75, 23);
            this.TimedStartStopBtn.TabIndex = 22;
            this.TimedStartStopBtn.Text = "Start";
            this.TimedStartStopBtn.UseVisualStyleBackColor = true;
            this.TimedStartStopBtn.Click += new System.EventHandler(this.TimedStartStopBtn_Click);
            // 
            // TheTimer
            // 
            this.TheTimer.Enabled = true;
            this.TheTimer.Interval = 60000;
            this.TheTimer.Tick += new System.EventHandler(this.TheTimer_Tick);
            // 
            // StartTimePicker
            // 
            this.StartTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.StartTimePicker.Location = new System.Drawing.Point(264, 285);
            this.StartTimePicker.Name = "StartTimePicker";
            this.StartTimePicker.ShowUpDown = true;
            this.StartTimePicker.Size = new System.Drawing.Size(77, 20);
            this.StartTimePicker.TabIndex = 21;
            // 
            // StartTimeLabel
            // 
            this.StartTimeLabel.AutoSize = true;
            this.StartTimeLabel.Location = new System.Drawing.Point(197, 289);
            this.StartTimeLabel.Name = "StartTimeLabel";
            this.StartTimeLabel.Size = new System.Drawing.Size(61, 13);
            this.StartTimeLabel.TabIndex = 20;
            this.StartTimeLabel.Text = "Start Time :";
            // 
            // StopTimeLabel
            // 
            this.StopTimeLabel.AutoSize = true;
            this.StopTimeLabel.Location = new System.Drawing.Point(197, 253);
            this.StopTimeLabel.Name = "StopTimeLabel";
            this.StopTimeLabel.Size = new System.Drawing.Size(61, 13);
            this.StopTimeLabel.TabIndex = 19;
            this.StopTimeLabel.Text = "Stop Time :";
            // 
            // StopTimePicker
            // 
            this.StopTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.StopTimePicker.Location = new System.Drawing.Point(264, 249);
            this.StopTimePicker.Name = "StopTimePicker";
            this.StopTimePicker.ShowUpDown = true;
            this.StopTimePicker.Size = new System.Drawing.Size(77, 20);
            this.StopTimePicker.TabIndex = 18;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(517, 316);
            this.Controls.Add(this.TimedStartStopBtn);
            this.Controls.Add(this.StartTimePicker);
            this.Controls.Add(this.StartTimeLabel);
            this.Controls.Add(this.StopTimeLabel);
            this.Controls.Add(this.StopTimePicker);
            this.Controls.Add(this.BrowseOutputFolderBtn);
            this.Controls.Add(this.BrowseOutputFileBtn);
            this.Controls.Add(this.OutputFolderBox);
            this.Controls.Add(this.OutputFolderLabel);
            this.Controls.Add(this.DataAvailableLabel);
            this.Controls.Add(this.ASyncStopChk);
            this.Controls.Add(this.OutputMp3BitRateCmb);
            this.Controls.Add(this.OutputMp3BitRateLabel);
            this.Controls.Add(this.NormaliseChk);
            this.Controls.Add(this.OutputAudioFormatGroupBox);
            this.Controls.Add(this.StopBtn);
            this.Controls.Add(this.OutputFileLabel);
            this.Controls.Add(this.OutputFileNameBox);
            this.Controls.Add(this.StartBtn);
            this.Controls.Add(this.SoundCaptureDevicesCmb);
            this.Controls.Add(this.SoundCaptureDevicesLabel);
            this.Controls.Add(this.PcmSoundFormatsCmb);
            this.Controls.Add(this.PcmSoundFormatsLabel);
            this.Name = "MainForm";
            this.Text = "MP3 Sound Capture";
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.OutputAudioFormatGroupBox.ResumeLayout(false);
            this.OutputAudioFormatGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
