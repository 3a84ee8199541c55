/*
 * Audio output formats with explicit codes one to three; zero names none.
 */
namespace TALTENIA.AudioRecorderandiTunesController
{
    public enum AudioFormat
    {
        PCMWavNoHeader = 0x01,
        WAVWithRiffHeader = 0x02,
        MP3 = 0x03
    }
}
