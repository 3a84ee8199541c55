/*
 * Lets unit tests reach the private members of the recorder's main form through reflection.
 * MainForm_Accessor wraps a form instance in a PrivateObject and exposes each private method as a
 * public method. Each of these methods packs its arguments into matching arrays of declared types
 * and values and forwards them through Invoke. Each private field is exposed as a property that
 * reads and writes it through GetField and SetField. A test first gets an accessor, either from
 * AttachShadow with a live form or from the constructor with a PrivateObject it built itself, and
 * then calls members on it. Arguments that are themselves shadows are swapped for the objects they
 * wrap before forwarding, and the nested SetfileTXTBoxTextCallback applies the same scheme to a
 * type nested inside the form.
 */
namespace AudioRecorderandiTunesController
{
    using System;
    using Microsoft.VisualStudio.TestTools.UnitTesting;
    using CollectionAssert=Microsoft.VisualStudio.TestTools.UnitTesting.CollectionAssert;
    using Assert=Microsoft.VisualStudio.TestTools.UnitTesting.Assert;
    using Istrib.Sound;
    using Istrib.Sound.Formats;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using System.ComponentModel;
    using iTunesLib;
    
    
    /// <summary>
    ///This proxy class can be used to perform white-box testing of non-public members and types in:
    ///Assembly: AudioRecorderandiTunesController, Version=1.0.0.0, Culture=neutral, PublicKeyToken=50984506b7a8df6c
    ///Class: AudioRecorderandiTunesController.MainForm
    ///</summary>
    [Shadowing("TALTENIA.AudioRecorderandiTunesController.MainForm")]
    public class MainForm_Accessor : BaseShadow
    {
        
        /// <summary>
        /// Holds the reflection description of the form's type. It is static, so one value serves
        /// every AttachShadow call and the ShadowedType property. The nested callback class
        /// declares its own field with this name for its own type.
        /// </summary>
        protected static PrivateType m_privateType;
        
        /// <summary>
        /// Runs once, before any static member is read or any accessor is created, so m_privateType
        /// is set before AttachShadow or ShadowedType can hand it out.
        /// </summary>
        static MainForm_Accessor()
        {
            // Finds the type by the assembly's display name and the form's full type name. Both
            // strings must match the built assembly exactly, namespace prefix included, because
            // the compiler checks nothing here.
            m_privateType = new PrivateType("AudioRecorderandiTunesController, Version=1.0.0.0, Culture=neutral, " +
                    "PublicKeyToken=50984506b7a8df6c", "TALTENIA.AudioRecorderandiTunesController.MainForm");
        }

        /// <summary>
        /// Wraps whatever PrivateObject the caller built. The base class keeps it as
        /// m_privateObject, and every forwarding member below runs against it. It must therefore
        /// wrap a form instance, or the name lookups below find nothing to call.
        /// </summary>
        public MainForm_Accessor(PrivateObject privateObject)
            : 
                base(privateObject)
        {
        }

        /// <summary>
        /// Exposes the resolved form type, so a test can, for example, build its own PrivateObject
        /// or reach static members of the form through PrivateType.
        /// </summary>
        public static PrivateType ShadowedType
        {
            get
            {
                return m_privateType;
            }
        }

        /// <summary>
        /// Pairs a live instance with m_privateType, so that member lookups run against the form's
        /// declared type and not the instance's runtime type.
        /// </summary>
        public static MainForm_Accessor AttachShadow(object instanceToShadow)
        {
            return new AudioRecorderandiTunesController.MainForm_Accessor(new PrivateObject(instanceToShadow, m_privateType));
        }
        
        /// <summary>
        /// The number after the @ in each Shadowing name equals the member's parameter count, here
        /// one bool. The one-entry type array matters because Form also has a public parameterless
        /// Dispose. Only the typeof(bool) entry makes Invoke pick the protected Dispose(bool)
        /// overload.
        /// </summary>
        [Shadowing("Dispose@1")]
        public void Dispose(bool disposing)
        {
            Type[] paramTypes = new Type[1];
            paramTypes[0] = typeof(bool);
            object[] paramValues = new object[1];
            paramValues[0] = disposing;
            m_privateObject.Invoke("Dispose", paramTypes, paramValues);
        }
        
        /// <summary>
        /// Empty arrays, not null, select the parameterless overload. Every zero-argument method
        /// below forwards the same way.
        /// </summary>
        [Shadowing("InitializeComponent@0")]
        public void InitializeComponent()
        {
            Type[] paramTypes = new Type[0];
            object[] paramValues = new object[0];
            m_privateObject.Invoke("InitializeComponent", paramTypes, paramValues);
        }

        /// <summary>
        /// Runs synchronously on the test's own thread, like every forwarded call here. Nothing is
        /// passed in, so any state the method needs must already be on the form.
        /// </summary>
        [Shadowing("LoadEvents@0")]
        public void LoadEvents()
        {
            Type[] paramTypes = new Type[0];
            object[] paramValues = new object[0];
            m_privateObject.Invoke("LoadEvents", paramTypes, paramValues);
        }
        
        /// <summary>
        /// The two type entries describe the handler's declared signature, not the runtime types of
        /// the arguments. So EventArgs.Empty, or an instance of a derived args class, still matches
        /// typeof(EventArgs).
        /// </summary>
        [Shadowing("Form1_Load@2")]
        public void Form1_Load(object sender, EventArgs e)
        {
            Type[] paramTypes = new Type[2];
            paramTypes[0] = typeof(object);
            paramTypes[1] = typeof(EventArgs);
            object[] paramValues = new object[2];
            // A null sender stays null. An object whose type is BaseShadow or derives from it is
            // replaced by its Target, and anything else passes through unchanged. For example,
            // handing in another MainForm_Accessor delivers the MainForm it wraps, so a cast to a
            // form or control type inside the handler can succeed. Every sender below goes through
            // this same step.
            paramValues[0] = ((sender) != null 
                        ? ((object.ReferenceEquals(sender.GetType(), typeof(BaseShadow)) 
                            || sender.GetType().IsSubclassOf(typeof(BaseShadow))) 
                            ? ((BaseShadow)(sender)).Target 
                            : sender)
                        : sender);
            // Event args are never unwrapped; e goes through as given, null included.
            paramValues[1] = e;
            m_privateObject.Invoke("Form1_Load", paramTypes, paramValues);
        }
        
        /// <summary>
        /// Shares Form1_Load's signature, so only the method name string tells the two apart. Each
        /// is reached through its own Invoke call.
        /// </summary>
        [Shadowing("OnLoadSetup@2")]
        public void OnLoadSetup(object sender, EventArgs e)
        {
            Type[] paramTypes = new Type[2];
            paramTypes[0] = typeof(object);
            paramTypes[1] = typeof(EventArgs);
            object[] paramValues = new object[2];
            paramValues[0] = ((sender) != null 
                        ? ((object.ReferenceEquals(sender.GetType(), typeof(BaseShadow)) 
                            || sender.GetType().IsSubclassOf(typeof(BaseShadow))) 
                            ? ((BaseShadow)(sender)).Target 
                            : sender)
                        : sender);
            paramValues[1] = e;
            m_privateObject.Invoke("OnLoadSetup", paramTypes, paramValues);
        }
        
        /// <summary>
        /// The declared type is the generic interface, so a List or an array of PcmSoundFormat can
        /// be passed as the value while lookup still matches the parameter. The collection
        /// reference goes through without unwrapping, and null passes as null.
        /// </summary>
        [Shadowing("LoadAvailableFormats@1")]
        public void LoadAvailableFormats(IEnumerable<PcmSoundFormat> formats)
        {
            Type[] paramTypes = new Type[1];
            paramTypes[0] = typeof(IEnumerable<PcmSoundFormat>);
            object[] paramValues = new object[1];
            paramValues[0] = formats;
            m_privateObject.Invoke("LoadAvailableFormats", paramTypes, paramValues);
        }
        
        /// <summary>
        /// Takes no arguments, so whatever it reads must already be on the form before the call.
        /// </summary>
        [Shadowing("LoadAvailableBitRates@0")]
        public void LoadAvailableBitRates()
        {
            Type[] paramTypes = new Type[0];
            object[] paramValues = new object[0];
            m_privateObject.Invoke("LoadAvailableBitRates", paramTypes, paramValues);
        }
        
        /// <summary>
        /// Calls the click handler directly. No check of the button's Enabled or Visible state
        /// happens on the way in. A test may pass the startBtn property value or null as sender.
        /// </summary>
        [Shadowing("startBtn_Click@2")]
        public void startBtn_Click(object sender, EventArgs e)
        {
            Type[] paramTypes = new Type[2];
            paramTypes[0] = typeof(object);
            paramTypes[1] = typeof(EventArgs);
            object[] paramValues = new object[2];
            paramValues[0] = ((sender) != null 
                        ? ((object.ReferenceEquals(sender.GetType(), typeof(BaseShadow)) 
                            || sender.GetType().IsSubclassOf(typeof(BaseShadow))) 
                            ? ((BaseShadow)(sender)).Target 
                            : sender)
                        : sender);
            paramValues[1] = e;
            m_privateObject.Invoke("startBtn_Click", paramTypes, paramValues);
        }
        
        /// <summary>
        /// Counterpart of startBtn_Click. The accessor enforces no order between the two, so a stop
        /// before any start reaches the form just as it is called.
        /// </summary>
        [Shadowing("stopBtn_Click@2")]
        public void stopBtn_Click(object sender, EventArgs e)
        {
            Type[] paramTypes = new Type[2];
            paramTypes[0] = typeof(object);
            paramTypes[1] = typeof(EventArgs);
            object[] paramValues = new object[2];
            paramValues[0] = ((sender) != null 
                        ? ((object.ReferenceEquals(sender.GetType(), typeof(BaseShadow)) 
                            || sender.GetType().IsSubclassOf(typeof(BaseShadow))) 
                            ? ((BaseShadow)(sender)).Target 
                            : sender)
                        : sender);
            paramValues[1] = e;
            m_privateObject.Invoke("stopBtn_Click", paramTypes, paramValues);
        }
        
        /// <summary>
        /// Calling the handler does not change mp3Rd.Checked. A test that needs the radio state and
        /// the handler's effect to agree sets the control through the mp3Rd property first.
        /// </summary>
        [Shadowing("mp3Rd_CheckedChanged@2")]
        public void mp3Rd_CheckedChanged(object sender, EventArgs e)
        {
            Type[] paramTypes = new Type[2];
            paramTypes[0] = typeof(object);
            paramTypes[1] = typeof(EventArgs);
            object[] paramValues = new object[2];
            paramValues[0] = ((sender) != null 
                        ? ((object.ReferenceEquals(sender.GetType(), typeof(BaseShadow)) 
                            || sender.GetType().IsSubclassOf(typeof(BaseShadow))) 
                            ? ((BaseShadow)(sender)).Target 
                            : sender)
                        : sender);
            paramValues[1] = e;
            m_privateObject.Invoke("mp3Rd_CheckedChanged", paramTypes, paramValues);
        }
        
        /// <summary>
        /// Zero-argument forward. The test chooses when to call it relative to the radio handler
        /// above.
        /// </summary>
        [Shadowing("ChangeToMP3@0")]
        public void ChangeToMP3()
        {
            Type[] paramTypes = new Type[0];
            object[] paramValues = new object[0];
            m_privateObject.Invoke("ChangeToMP3", paramTypes, paramValues);
        }
        
        /// <summary>
        /// Lets a test run the form's reaction to a capture start without starting a capture. The
        /// mp3SoundCapture property value or null serves as sender.
        /// </summary>
        [Shadowing("mp3SoundCapture_Starting@2")]
        public void mp3SoundCapture_Starting(object sender, EventArgs e)
        {
            Type[] paramTypes = new Type[2];
            paramTypes[0] = typeof(object);
            paramTypes[1] = typeof(EventArgs);
            object[] paramValues = new object[2];
            paramValues[0] = ((sender) != null 
                        ? ((object.ReferenceEquals(sender.GetType(), typeof(BaseShadow)) 
                            || sender.GetType().IsSubclassOf(typeof(BaseShadow))) 
                            ? ((BaseShadow)(sender)).Target 
                            : sender)
                        : sender);
            paramValues[1] = e;
            m_privateObject.Invoke("mp3SoundCapture_Starting", paramTypes, paramValues);
        }
        
        /// <summary>
        /// Same forwarding as the Starting handler, for the stopping notification.
        /// </summary>
        [Shadowing("mp3SoundCapture_Stopping@2")]
        public void mp3SoundCapture_Stopping(object sender, EventArgs e)
        {
            Type[] paramTypes = new Type[2];
            paramTypes[0] = typeof(object);
            paramTypes[1] = typeof(EventArgs);
            object[] paramValues = new object[2];
            paramValues[0] = ((sender) != null 
                        ? ((object.ReferenceEquals(sender.GetType(), typeof(BaseShadow)) 
                            || sender.GetType().IsSubclassOf(typeof(BaseShadow))) 
                            ? ((BaseShadow)(sender)).Target 
                            : sender)
                        : sender);
            paramValues[1] = e;
            m_privateObject.Invoke("mp3SoundCapture_Stopping", paramTypes, paramValues);
        }
        
        /// <summary>
        /// The second declared type is the capture library's nested StoppedEventArgs, not plain
        /// EventArgs. Lookup matches only if the form's handler declares exactly that type.
        /// </summary>
        [Shadowing("mp3SoundCapture_Stopped@2")]
        public void mp3SoundCapture_Stopped(object sender, Mp3SoundCapture.StoppedEventArgs e)
        {
            Type[] paramTypes = new Type[2];
            paramTypes[0] = typeof(object);
            paramTypes[1] = typeof(Mp3SoundCapture.StoppedEventArgs);
            object[] paramValues = new object[2];
            paramValues[0] = ((sender) != null 
                        ? ((object.ReferenceEquals(sender.GetType(), typeof(BaseShadow)) 
                            || sender.GetType().IsSubclassOf(typeof(BaseShadow))) 
                            ? ((BaseShadow)(sender)).Target 
                            : sender)
                        : sender);
            paramValues[1] = e;
            m_privateObject.Invoke("mp3SoundCapture_Stopped", paramTypes, paramValues);
        }
        
        /// <summary>
        /// A LinkLabelLinkClickedEventArgs can be built from a LinkLabel.Link for the call; the
        /// args object is forwarded without inspection.
        /// </summary>
        [Shadowing("browseBtn_LinkClicked@2")]
        public void browseBtn_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Type[] paramTypes = new Type[2];
            paramTypes[0] = typeof(object);
            paramTypes[1] = typeof(LinkLabelLinkClickedEventArgs);
            object[] paramValues = new object[2];
            paramValues[0] = ((sender) != null 
                        ? ((object.ReferenceEquals(sender.GetType(), typeof(BaseShadow)) 
                            || sender.GetType().IsSubclassOf(typeof(BaseShadow))) 
                            ? ((BaseShadow)(sender)).Target 
                            : sender)
                        : sender);
            paramValues[1] = e;
            m_privateObject.Invoke("browseBtn_LinkClicked", paramTypes, paramValues);
        }
        
        /// <summary>
        /// Zero-argument forward. Any dialog it opens appears on the calling test thread.
        /// </summary>
        [Shadowing("OpenSaveFileDialog@0")]
        public void OpenSaveFileDialog()
        {
            Type[] paramTypes = new Type[0];
            object[] paramValues = new object[0];
            m_privateObject.Invoke("OpenSaveFileDialog", paramTypes, paramValues);
        }
        
        /// <summary>
        /// Calling the handler leaves formatsCmb.SelectedIndex untouched. Set the combo box through
        /// its property first if the handler reads the selection.
        /// </summary>
        [Shadowing("formatsCmb_SelectedIndexChanged@2")]
        public void formatsCmb_SelectedIndexChanged(object sender, EventArgs e)
        {
            Type[] paramTypes = new Type[2];
            paramTypes[0] = typeof(object);
            paramTypes[1] = typeof(EventArgs);
            object[] paramValues = new object[2];
            paramValues[0] = ((sender) != null 
                        ? ((object.ReferenceEquals(sender.GetType(), typeof(BaseShadow)) 
                            || sender.GetType().IsSubclassOf(typeof(BaseShadow))) 
                            ? ((BaseShadow)(sender)).Target 
                            : sender)
                        : sender);
            paramValues[1] = e;
            m_privateObject.Invoke("formatsCmb_SelectedIndexChanged", paramTypes, paramValues);
        }
        
        /// <summary>
        /// Forwards to the form's own start routine, separately from the button handler. A test can
        /// drive recording without simulating a click.
        /// </summary>
        [Shadowing("StartRecording@0")]
        public void StartRecording()
        {
            Type[] paramTypes = new Type[0];
            object[] paramValues = new object[0];
            m_privateObject.Invoke("StartRecording", paramTypes, paramValues);
        }
        
        /// <summary>
        /// Separate from stopBtn_Click; each name string resolves to its own method.
        /// </summary>
        [Shadowing("Stop@0")]
        public void Stop()
        {
            Type[] paramTypes = new Type[0];
            object[] paramValues = new object[0];
            m_privateObject.Invoke("Stop", paramTypes, paramValues);
        }
        
        /// <summary>
        /// The parameter is declared as object and named iTrack. It goes through the same
        /// unwrapping as senders, so a shadow passed as the track arrives as its Target, and null
        /// stays null.
        /// </summary>
        [Shadowing("AnIApp_OnPlayerStopEvent@1")]
        public void AnIApp_OnPlayerStopEvent(object iTrack)
        {
            Type[] paramTypes = new Type[1];
            paramTypes[0] = typeof(object);
            object[] paramValues = new object[1];
            paramValues[0] = ((iTrack) != null 
                        ? ((object.ReferenceEquals(iTrack.GetType(), typeof(BaseShadow)) 
                            || iTrack.GetType().IsSubclassOf(typeof(BaseShadow))) 
                            ? ((BaseShadow)(iTrack)).Target 
                            : iTrack)
                        : iTrack);
            m_privateObject.Invoke("AnIApp_OnPlayerStopEvent", paramTypes, paramValues);
        }
        
        /// <summary>
        /// Same single-object forwarding as the stop event, for the track-changed notification.
        /// </summary>
        [Shadowing("AnIApp_OnPlayerPlayingTrackChangedEvent@1")]
        public void AnIApp_OnPlayerPlayingTrackChangedEvent(object iTrack)
        {
            Type[] paramTypes = new Type[1];
            paramTypes[0] = typeof(object);
            object[] paramValues = new object[1];
            paramValues[0] = ((iTrack) != null 
                        ? ((object.ReferenceEquals(iTrack.GetType(), typeof(BaseShadow)) 
                            || iTrack.GetType().IsSubclassOf(typeof(BaseShadow))) 
                            ? ((BaseShadow)(iTrack)).Target 
                            : iTrack)
                        : iTrack);
            m_privateObject.Invoke("AnIApp_OnPlayerPlayingTrackChangedEvent", paramTypes, paramValues);
        }
        
        /// <summary>
        /// Lets a test run the track-change routine directly with any object, or null, standing in
        /// for the track.
        /// </summary>
        [Shadowing("TrackChange@1")]
        public void TrackChange(object iTrack)
        {
            Type[] paramTypes = new Type[1];
            paramTypes[0] = typeof(object);
            object[] paramValues = new object[1];
            paramValues[0] = ((iTrack) != null 
                        ? ((object.ReferenceEquals(iTrack.GetType(), typeof(BaseShadow)) 
                            || iTrack.GetType().IsSubclassOf(typeof(BaseShadow))) 
                            ? ((BaseShadow)(iTrack)).Target 
                            : iTrack)
                        : iTrack);
            m_privateObject.Invoke("TrackChange", paramTypes, paramValues);
        }
        
        /// <summary>
        /// Same single-object forwarding as the other player events.
        /// </summary>
        [Shadowing("AnIApp_OnPlayerPlayEvent@1")]
        public void AnIApp_OnPlayerPlayEvent(object iTrack)
        {
            Type[] paramTypes = new Type[1];
            paramTypes[0] = typeof(object);
            object[] paramValues = new object[1];
            paramValues[0] = ((iTrack) != null 
                        ? ((object.ReferenceEquals(iTrack.GetType(), typeof(BaseShadow)) 
                            || iTrack.GetType().IsSubclassOf(typeof(BaseShadow))) 
                            ? ((BaseShadow)(iTrack)).Target 
                            : iTrack)
                        : iTrack);
            m_privateObject.Invoke("AnIApp_OnPlayerPlayEvent", paramTypes, paramValues);
        }
        
        /// <summary>
        /// A different name from browseBtn_LinkClicked, so each reaches its own handler even though
        /// the signatures match.
        /// </summary>
        [Shadowing("BrowseLinkLabel_LinkClicked@2")]
        public void BrowseLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Type[] paramTypes = new Type[2];
            paramTypes[0] = typeof(object);
            paramTypes[1] = typeof(LinkLabelLinkClickedEventArgs);
            object[] paramValues = new object[2];
            paramValues[0] = ((sender) != null 
                        ? ((object.ReferenceEquals(sender.GetType(), typeof(BaseShadow)) 
                            || sender.GetType().IsSubclassOf(typeof(BaseShadow))) 
                            ? ((BaseShadow)(sender)).Target 
                            : sender)
                        : sender);
            paramValues[1] = e;
            m_privateObject.Invoke("BrowseLinkLabel_LinkClicked", paramTypes, paramValues);
        }
        
        /// <summary>
        /// The string goes through untouched. A string can never be a BaseShadow, so no unwrapping
        /// step is needed. The nested callback type below takes the same string parameter.
        /// </summary>
        [Shadowing("SetfileTXTBoxText@1")]
        public void SetfileTXTBoxText(string AValue)
        {
            Type[] paramTypes = new Type[1];
            paramTypes[0] = typeof(string);
            object[] paramValues = new object[1];
            paramValues[0] = AValue;
            m_privateObject.Invoke("SetfileTXTBoxText", paramTypes, paramValues);
        }
        
        /// <summary>
        /// This handler and BaseURLBox_TextChanged_1 differ only in name, and each is forwarded to
        /// its own method.
        /// </summary>
        [Shadowing("BaseURLBox_TextChanged@2")]
        public void BaseURLBox_TextChanged(object sender, EventArgs e)
        {
            Type[] paramTypes = new Type[2];
            paramTypes[0] = typeof(object);
            paramTypes[1] = typeof(EventArgs);
            object[] paramValues = new object[2];
            paramValues[0] = ((sender) != null 
                        ? ((object.ReferenceEquals(sender.GetType(), typeof(BaseShadow)) 
                            || sender.GetType().IsSubclassOf(typeof(BaseShadow))) 
                            ? ((BaseShadow)(sender)).Target 
                            : sender)
                        : sender);
            paramValues[1] = e;
            m_privateObject.Invoke("BaseURLBox_TextChanged", paramTypes, paramValues);
        }
        
        /// <summary>
        /// Calling the handler does not change devicesCmb's selection. Set the combo box first if
        /// the handler reads it.
        /// </summary>
        [Shadowing("devicesCmb_SelectedIndexChanged@2")]
        public void devicesCmb_SelectedIndexChanged(object sender, EventArgs e)
        {
            Type[] paramTypes = new Type[2];
            paramTypes[0] = typeof(object);
            paramTypes[1] = typeof(EventArgs);
            object[] paramValues = new object[2];
            paramValues[0] = ((sender) != null 
                        ? ((object.ReferenceEquals(sender.GetType(), typeof(BaseShadow)) 
                            || sender.GetType().IsSubclassOf(typeof(BaseShadow))) 
                            ? ((BaseShadow)(sender)).Target 
                            : sender)
                        : sender);
            paramValues[1] = e;
            m_privateObject.Invoke("devicesCmb_SelectedIndexChanged", paramTypes, paramValues);
        }
        
        /// <summary>
        /// As with mp3Rd, invoking the handler leaves riffRd.Checked unchanged.
        /// </summary>
        [Shadowing("riffRd_CheckedChanged@2")]
        public void riffRd_CheckedChanged(object sender, EventArgs e)
        {
            Type[] paramTypes = new Type[2];
            paramTypes[0] = typeof(object);
            paramTypes[1] = typeof(EventArgs);
            object[] paramValues = new object[2];
            paramValues[0] = ((sender) != null 
                        ? ((object.ReferenceEquals(sender.GetType(), typeof(BaseShadow)) 
                            || sender.GetType().IsSubclassOf(typeof(BaseShadow))) 
                            ? ((BaseShadow)(sender)).Target 
                            : sender)
                        : sender);
            paramValues[1] = e;
            m_privateObject.Invoke("riffRd_CheckedChanged", paramTypes, paramValues);
        }
        
        /// <summary>
        /// As with mp3Rd, invoking the handler leaves rawPcmRd.Checked unchanged.
        /// </summary>
        [Shadowing("rawPcmRd_CheckedChanged@2")]
        public void rawPcmRd_CheckedChanged(object sender, EventArgs e)
        {
            Type[] paramTypes = new Type[2];
            paramTypes[0] = typeof(object);
            paramTypes[1] = typeof(EventArgs);
            object[] paramValues = new object[2];
            paramValues[0] = ((sender) != null 
                        ? ((object.ReferenceEquals(sender.GetType(), typeof(BaseShadow)) 
                            || sender.GetType().IsSubclassOf(typeof(BaseShadow))) 
                            ? ((BaseShadow)(sender)).Target 
                            : sender)
                        : sender);
            paramValues[1] = e;
            m_privateObject.Invoke("rawPcmRd_CheckedChanged", paramTypes, paramValues);
        }
        
        /// <summary>
        /// Calling the handler does not alter fileTxt.Text. Set the text box through its property
        /// first if the handler reads it.
        /// </summary>
        [Shadowing("fileTxt_TextChanged@2")]
        public void fileTxt_TextChanged(object sender, EventArgs e)
        {
            Type[] paramTypes = new Type[2];
            paramTypes[0] = typeof(object);
            paramTypes[1] = typeof(EventArgs);
            object[] paramValues = new object[2];
            paramValues[0] = ((sender) != null 
                        ? ((object.ReferenceEquals(sender.GetType(), typeof(BaseShadow)) 
                            || sender.GetType().IsSubclassOf(typeof(BaseShadow))) 
                            ? ((BaseShadow)(sender)).Target 
                            : sender)
                        : sender);
            paramValues[1] = e;
            m_privateObject.Invoke("fileTxt_TextChanged", paramTypes, paramValues);
        }
        
        /// <summary>
        /// Calling the handler leaves bitRateCmb's selection unchanged.
        /// </summary>
        [Shadowing("bitRateCmb_SelectedIndexChanged@2")]
        public void bitRateCmb_SelectedIndexChanged(object sender, EventArgs e)
        {
            Type[] paramTypes = new Type[2];
            paramTypes[0] = typeof(object);
            paramTypes[1] = typeof(EventArgs);
            object[] paramValues = new object[2];
            paramValues[0] = ((sender) != null 
                        ? ((object.ReferenceEquals(sender.GetType(), typeof(BaseShadow)) 
                            || sender.GetType().IsSubclassOf(typeof(BaseShadow))) 
                            ? ((BaseShadow)(sender)).Target 
                            : sender)
                        : sender);
            paramValues[1] = e;
            m_privateObject.Invoke("bitRateCmb_SelectedIndexChanged", paramTypes, paramValues);
        }
        
        /// <summary>
        /// Calling the handler leaves asyncStopChk.Checked unchanged.
        /// </summary>
        [Shadowing("asyncStopChk_CheckedChanged@2")]
        public void asyncStopChk_CheckedChanged(object sender, EventArgs e)
        {
            Type[] paramTypes = new Type[2];
            paramTypes[0] = typeof(object);
            paramTypes[1] = typeof(EventArgs);
            object[] paramValues = new object[2];
            paramValues[0] = ((sender) != null 
                        ? ((object.ReferenceEquals(sender.GetType(), typeof(BaseShadow)) 
                            || sender.GetType().IsSubclassOf(typeof(BaseShadow))) 
                            ? ((BaseShadow)(sender)).Target 
                            : sender)
                        : sender);
            paramValues[1] = e;
            m_privateObject.Invoke("asyncStopChk_CheckedChanged", paramTypes, paramValues);
        }
        
        /// <summary>
        /// The suffixed variant of BaseURLBox_TextChanged, forwarded under its own name.
        /// </summary>
        [Shadowing("BaseURLBox_TextChanged_1@2")]
        public void BaseURLBox_TextChanged_1(object sender, EventArgs e)
        {
            Type[] paramTypes = new Type[2];
            paramTypes[0] = typeof(object);
            paramTypes[1] = typeof(EventArgs);
            object[] paramValues = new object[2];
            paramValues[0] = ((sender) != null 
                        ? ((object.ReferenceEquals(sender.GetType(), typeof(BaseShadow)) 
                            || sender.GetType().IsSubclassOf(typeof(BaseShadow))) 
                            ? ((BaseShadow)(sender)).Target 
                            : sender)
                        : sender);
            paramValues[1] = e;
            m_privateObject.Invoke("BaseURLBox_TextChanged_1", paramTypes, paramValues);
        }
        
        /// <summary>
        /// Properties from here on read and write the form's fields by name. The name string is
        /// checked only at run time, so renaming a field in the form breaks its property when a
        /// test uses it, not when the tests compile.
        /// </summary>
        [Shadowing("components")]
        public IContainer components
        {
            get
            {
                // The object from GetField is cast to the property's type. A field that holds null
                // comes back as null.
                return ((IContainer)(m_privateObject.GetField("components")));
            }
            set
            {
                // SetField replaces only the reference stored in the form's field.
                m_privateObject.SetField("components", value);
            }
        }
        
        [Shadowing("label1")]
        public Label label1
        {
            get
            {
                return ((Label)(m_privateObject.GetField("label1")));
            }
            set
            {
                m_privateObject.SetField("label1", value);
            }
        }
        
        [Shadowing("formatsCmb")]
        public ComboBox formatsCmb
        {
            get
            {
                return ((ComboBox)(m_privateObject.GetField("formatsCmb")));
            }
            set
            {
                m_privateObject.SetField("formatsCmb", value);
            }
        }
        
        [Shadowing("devicesCmb")]
        public ComboBox devicesCmb
        {
            get
            {
                return ((ComboBox)(m_privateObject.GetField("devicesCmb")));
            }
            set
            {
                m_privateObject.SetField("devicesCmb", value);
            }
        }
        
        [Shadowing("label2")]
        public Label label2
        {
            get
            {
                return ((Label)(m_privateObject.GetField("label2")));
            }
            set
            {
                m_privateObject.SetField("label2", value);
            }
        }
        
        /// <summary>
        /// Returns the form's own Button instance, so a test can read its Enabled or Text after
        /// calling the handlers above.
        /// </summary>
        [Shadowing("startBtn")]
        public Button startBtn
        {
            get
            {
                return ((Button)(m_privateObject.GetField("startBtn")));
            }
            set
            {
                m_privateObject.SetField("startBtn", value);
            }
        }
        
        /// <summary>
        /// Gives the form's actual TextBox. Setting its Text before calling fileTxt_TextChanged
        /// lets the handler see the value the test intends.
        /// </summary>
        [Shadowing("fileTxt")]
        public TextBox fileTxt
        {
            get
            {
                return ((TextBox)(m_privateObject.GetField("fileTxt")));
            }
            set
            {
                m_privateObject.SetField("fileTxt", value);
            }
        }
        
        [Shadowing("fileLbl")]
        public Label fileLbl
        {
            get
            {
                return ((Label)(m_privateObject.GetField("fileLbl")));
            }
            set
            {
                m_privateObject.SetField("fileLbl", value);
            }
        }
        
        [Shadowing("stopBtn")]
        public Button stopBtn
        {
            get
            {
                return ((Button)(m_privateObject.GetField("stopBtn")));
            }
            set
            {
                m_privateObject.SetField("stopBtn", value);
            }
        }
        
        [Shadowing("groupBox1")]
        public GroupBox groupBox1
        {
            get
            {
                return ((GroupBox)(m_privateObject.GetField("groupBox1")));
            }
            set
            {
                m_privateObject.SetField("groupBox1", value);
            }
        }
        
        [Shadowing("riffRd")]
        public RadioButton riffRd
        {
            get
            {
                return ((RadioButton)(m_privateObject.GetField("riffRd")));
            }
            set
            {
                m_privateObject.SetField("riffRd", value);
            }
        }
        
        [Shadowing("rawPcmRd")]
        public RadioButton rawPcmRd
        {
            get
            {
                return ((RadioButton)(m_privateObject.GetField("rawPcmRd")));
            }
            set
            {
                m_privateObject.SetField("rawPcmRd", value);
            }
        }
        
        [Shadowing("normalizeChk")]
        public CheckBox normalizeChk
        {
            get
            {
                return ((CheckBox)(m_privateObject.GetField("normalizeChk")));
            }
            set
            {
                m_privateObject.SetField("normalizeChk", value);
            }
        }
        
        [Shadowing("mp3Rd")]
        public RadioButton mp3Rd
        {
            get
            {
                return ((RadioButton)(m_privateObject.GetField("mp3Rd")));
            }
            set
            {
                m_privateObject.SetField("mp3Rd", value);
            }
        }
        
        /// <summary>
        /// Gives the form's capture object itself, which a test can pass as sender to the capture
        /// handlers above.
        /// </summary>
        [Shadowing("mp3SoundCapture")]
        public Mp3SoundCapture mp3SoundCapture
        {
            get
            {
                return ((Mp3SoundCapture)(m_privateObject.GetField("mp3SoundCapture")));
            }
            set
            {
                m_privateObject.SetField("mp3SoundCapture", value);
            }
        }
        
        [Shadowing("bitRateCmb")]
        public ComboBox bitRateCmb
        {
            get
            {
                return ((ComboBox)(m_privateObject.GetField("bitRateCmb")));
            }
            set
            {
                m_privateObject.SetField("bitRateCmb", value);
            }
        }
        
        [Shadowing("label3")]
        public Label label3
        {
            get
            {
                return ((Label)(m_privateObject.GetField("label3")));
            }
            set
            {
                m_privateObject.SetField("label3", value);
            }
        }
        
        [Shadowing("asyncStopChk")]
        public CheckBox asyncStopChk
        {
            get
            {
                return ((CheckBox)(m_privateObject.GetField("asyncStopChk")));
            }
            set
            {
                m_privateObject.SetField("asyncStopChk", value);
            }
        }
        
        [Shadowing("dataAvailableLbl")]
        public Label dataAvailableLbl
        {
            get
            {
                return ((Label)(m_privateObject.GetField("dataAvailableLbl")));
            }
            set
            {
                m_privateObject.SetField("dataAvailableLbl", value);
            }
        }
        
        [Shadowing("browseBtn")]
        public LinkLabel browseBtn
        {
            get
            {
                return ((LinkLabel)(m_privateObject.GetField("browseBtn")));
            }
            set
            {
                m_privateObject.SetField("browseBtn", value);
            }
        }
        
        [Shadowing("saveFileDialog")]
        public SaveFileDialog saveFileDialog
        {
            get
            {
                return ((SaveFileDialog)(m_privateObject.GetField("saveFileDialog")));
            }
            set
            {
                m_privateObject.SetField("saveFileDialog", value);
            }
        }
        
        [Shadowing("label4")]
        public Label label4
        {
            get
            {
                return ((Label)(m_privateObject.GetField("label4")));
            }
            set
            {
                m_privateObject.SetField("label4", value);
            }
        }
        
        [Shadowing("BaseURLBox")]
        public TextBox BaseURLBox
        {
            get
            {
                return ((TextBox)(m_privateObject.GetField("BaseURLBox")));
            }
            set
            {
                m_privateObject.SetField("BaseURLBox", value);
            }
        }
        
        [Shadowing("BrowseLinkLabel")]
        public LinkLabel BrowseLinkLabel
        {
            get
            {
                return ((LinkLabel)(m_privateObject.GetField("BrowseLinkLabel")));
            }
            set
            {
                m_privateObject.SetField("BrowseLinkLabel", value);
            }
        }
        
        /// <summary>
        /// Reads or replaces the player application object the form keeps. The player event methods
        /// above receive their track objects separately.
        /// </summary>
        [Shadowing("AnIApp")]
        public iTunesAppClass AnIApp
        {
            get
            {
                return ((iTunesAppClass)(m_privateObject.GetField("AnIApp")));
            }
            set
            {
                m_privateObject.SetField("AnIApp", value);
            }
        }
        
        /// <summary>
        /// A reference-typed field, so the getter can return null if the form has not assigned it
        /// yet.
        /// </summary>
        [Shadowing("BaseURL")]
        public string BaseURL
        {
            get
            {
                return ((string)(m_privateObject.GetField("BaseURL")));
            }
            set
            {
                m_privateObject.SetField("BaseURL", value);
            }
        }
        
        /// <summary>
        /// Holds a SoundCaptureDevice, and the cast requires the stored object to be one.
        /// </summary>
        [Shadowing("SelectedItem")]
        public SoundCaptureDevice SelectedItem
        {
            get
            {
                return ((SoundCaptureDevice)(m_privateObject.GetField("SelectedItem")));
            }
            set
            {
                m_privateObject.SetField("SelectedItem", value);
            }
        }
        
        /// <summary>
        /// A value-type field, so GetField returns it boxed and the cast unboxes a copy. Changing
        /// the form's flag therefore needs the setter, not a change to a local copy.
        /// </summary>
        [Shadowing("MP3")]
        public bool MP3
        {
            get
            {
                return ((bool)(m_privateObject.GetField("MP3")));
            }
            set
            {
                m_privateObject.SetField("MP3", value);
            }
        }
        
        /// <summary>
        /// Same boxed-copy reading as MP3.
        /// </summary>
        [Shadowing("Pcm")]
        public bool Pcm
        {
            get
            {
                return ((bool)(m_privateObject.GetField("Pcm")));
            }
            set
            {
                m_privateObject.SetField("Pcm", value);
            }
        }
        
        /// <summary>
        /// A plain string field, separate from the fileTxt control's Text; reading one does not
        /// read the other.
        /// </summary>
        [Shadowing("fileTxtText")]
        public string fileTxtText
        {
            get
            {
                return ((string)(m_privateObject.GetField("fileTxtText")));
            }
            set
            {
                m_privateObject.SetField("fileTxtText", value);
            }
        }
        
        /// <summary>
        /// Reads the field as PcmSoundFormat, the element type taken by LoadAvailableFormats above.
        /// </summary>
        [Shadowing("TheFormat")]
        public PcmSoundFormat TheFormat
        {
            get
            {
                return ((PcmSoundFormat)(m_privateObject.GetField("TheFormat")));
            }
            set
            {
                m_privateObject.SetField("TheFormat", value);
            }
        }
        
        /// <summary>
        /// The cast requires the stored value to be an Mp3BitRate.
        /// </summary>
        [Shadowing("TheBitRate")]
        public Mp3BitRate TheBitRate
        {
            get
            {
                return ((Mp3BitRate)(m_privateObject.GetField("TheBitRate")));
            }
            set
            {
                m_privateObject.SetField("TheBitRate", value);
            }
        }
        
        /// <summary>
        /// A bool field, separate from the asyncStopChk control's Checked state; the same
        /// boxed-copy reading as MP3 applies.
        /// </summary>
        [Shadowing("ASyncStopChecked")]
        public bool ASyncStopChecked
        {
            get
            {
                return ((bool)(m_privateObject.GetField("ASyncStopChecked")));
            }
            set
            {
                m_privateObject.SetField("ASyncStopChecked", value);
            }
        }
        
        /// <summary>
        ///This proxy class can be used to perform white-box testing of non-public members and types in:
        ///Assembly: AudioRecorderandiTunesController, Version=1.0.0.0, Culture=neutral, PublicKeyToken=50984506b7a8df6c
        ///Class: AudioRecorderandiTunesController.MainForm+SetfileTXTBoxTextCallback
        ///</summary>
        [Shadowing("TALTENIA.AudioRecorderandiTunesController.MainForm+SetfileTXTBoxTextCallback")]
        public class SetfileTXTBoxTextCallback : BaseShadow
        {
            
            /// <summary>
            /// A separate static field with the same name as the outer class's. Inside this nested
            /// class the simple name m_privateType binds to this field. So AttachShadow below wraps
            /// instances as the callback type, not as the form.
            /// </summary>
            protected static PrivateType m_privateType;
            
            /// <summary>
            /// Runs once, before this nested class's own statics or constructor are used. It is
            /// independent of the outer class's static constructor.
            /// </summary>
            static SetfileTXTBoxTextCallback()
            {
                // The + in the type name is the reflection notation for a type nested inside
                // MainForm.
                m_privateType = new PrivateType("AudioRecorderandiTunesController, Version=1.0.0.0, Culture=ne" +
                        "utral, PublicKeyToken=50984506b7a8df6c", "TALTENIA.AudioRecorderandiTunesController.MainForm+SetfileTXTBoxTextCallback");
            }

            /// <summary>
            /// Expects a PrivateObject that wraps an instance of the callback type, not of the
            /// form.
            /// </summary>
            public SetfileTXTBoxTextCallback(PrivateObject privateObject)
                : 
                    base(privateObject)
            {
            }

            public static PrivateType ShadowedType
            {
                get
                {
                    return m_privateType;
                }
            }

            /// <summary>
            /// The fully qualified return type names this nested accessor, because the outer
            /// class's AttachShadow returns MainForm_Accessor instead.
            /// </summary>
            public static MainForm_Accessor.SetfileTXTBoxTextCallback AttachShadow(object instanceToShadow)
            {
                return new AudioRecorderandiTunesController.MainForm_Accessor.SetfileTXTBoxTextCallback(new PrivateObject(instanceToShadow, m_privateType));
            }
            
            /// <summary>
            /// Synchronous forward: passes the string and returns when the wrapped Invoke returns.
            /// </summary>
            [Shadowing("Invoke@1")]
            public virtual void Invoke(string AValue)
            {
                Type[] paramTypes = new Type[1];
                paramTypes[0] = typeof(string);
                object[] paramValues = new object[1];
                paramValues[0] = AValue;
                m_privateObject.Invoke("Invoke", paramTypes, paramValues);
            }
            
            /// <summary>
            /// Forwards to the wrapped BeginInvoke with the string, an AsyncCallback and a state
            /// object, in that order. The IAsyncResult it returns is what EndInvoke below takes.
            /// </summary>
            [Shadowing("BeginInvoke@3")]
            public virtual IAsyncResult BeginInvoke(string AValue, AsyncCallback callback, object @object)
            {
                Type[] paramTypes = new Type[3];
                paramTypes[0] = typeof(string);
                paramTypes[1] = typeof(AsyncCallback);
                paramTypes[2] = typeof(object);
                object[] paramValues = new object[3];
                paramValues[0] = AValue;
                paramValues[1] = callback;
                // Only the state object is unwrapped, by the same rule as event senders. The
                // callback delegate passes as given.
                paramValues[2] = ((@object) != null 
                            ? ((object.ReferenceEquals(@object.GetType(), typeof(BaseShadow)) 
                                || @object.GetType().IsSubclassOf(typeof(BaseShadow))) 
                                ? ((BaseShadow)(@object)).Target 
                                : @object)
                            : @object);
                // The wrapped call's result comes back as object and is cast to IAsyncResult for
                // the caller.
                return ((IAsyncResult)(m_privateObject.Invoke("BeginInvoke", paramTypes, paramValues)));
            }
            
            /// <summary>
            /// Takes the IAsyncResult from BeginInvoke above and forwards it unchanged. Nothing is
            /// returned because the wrapped call has no result value.
            /// </summary>
            [Shadowing("EndInvoke@1")]
            public virtual void EndInvoke(IAsyncResult result)
            {
                Type[] paramTypes = new Type[1];
                paramTypes[0] = typeof(IAsyncResult);
                object[] paramValues = new object[1];
                paramValues[0] = result;
                m_privateObject.Invoke("EndInvoke", paramTypes, paramValues);
            }
        }
    }
}
