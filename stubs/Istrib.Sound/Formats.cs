// Stand-in for the sound formats of the Istrib.Sound capture library, which no package registry
// serves: the PCM formats a capture device records in, the PCM formats the MP3 encoder takes and
// the MP3 bit rates each of them can be encoded at.
using System.Collections.Generic;
using System.Linq;

namespace Istrib.Sound.Formats
{
    public class PcmSoundFormat
    {
        private static readonly PcmSoundFormat[] Standard =
            (from rate in new[] { 8000, 11025, 12000, 16000, 22050, 24000, 32000, 44100, 48000 }
             from bits in new[] { 8, 16 }
             from channels in new[] { 1, 2 }
             select new PcmSoundFormat(rate, bits, channels)).ToArray();

        public static readonly PcmSoundFormat Pcm44kHz16bitStereo = Standard.First(f => f.SamplesPerSecond == 44100 && f.BitsPerSample == 16 && f.Channels == 2);

        private PcmSoundFormat(int samplesPerSecond, int bitsPerSample, int channels)
        {
            SamplesPerSecond = samplesPerSecond;
            BitsPerSample = bitsPerSample;
            Channels = channels;
        }

        public int SamplesPerSecond { get; private set; }
        public int BitsPerSample { get; private set; }
        public int Channels { get; private set; }

        internal int BytesPerFrame
        {
            get { return BitsPerSample / 8 * Channels; }
        }

        public static IEnumerable<PcmSoundFormat> StandardFormats
        {
            get { return Standard; }
        }

        /// <summary>
        /// MPEG-1 takes 32 to 48 kHz, MPEG-2 and 2.5 the lower rates, each with its own bit rates.
        /// The encoder takes 16-bit samples only.
        /// </summary>
        public IEnumerable<Mp3BitRate> GetCompatibleMp3BitRates()
        {
            if (BitsPerSample != 16)
                return new Mp3BitRate[0];
            if (SamplesPerSecond >= 32000)
                return Mp3BitRate.All.Where(b => b.KilobitsPerSecond >= 32 && b.KilobitsPerSecond != 144);
            if (SamplesPerSecond < 16000)
                return Mp3BitRate.All.Where(b => b.KilobitsPerSecond <= 64);
            return Mp3BitRate.All.Where(b => b.KilobitsPerSecond <= 160);
        }

        public override string ToString()
        {
            return SamplesPerSecond + " Hz, " + BitsPerSample + " bit, " + (Channels == 1 ? "mono" : "stereo");
        }
    }

    public static class Mp3SoundFormat
    {
        public static IEnumerable<PcmSoundFormat> AllSourceFormats
        {
            get { return PcmSoundFormat.StandardFormats.Where(f => f.GetCompatibleMp3BitRates().Any()); }
        }
    }

    public class Mp3BitRate
    {
        internal static readonly Mp3BitRate[] All =
            new[] { 8, 16, 24, 32, 40, 48, 56, 64, 80, 96, 112, 128, 144, 160, 192, 224, 256, 320 }.Select(k => new Mp3BitRate(k)).ToArray();

        public static readonly Mp3BitRate BitRate192 = All.First(b => b.KilobitsPerSecond == 192);

        private Mp3BitRate(int kilobitsPerSecond)
        {
            KilobitsPerSecond = kilobitsPerSecond;
        }

        public int KilobitsPerSecond { get; private set; }

        public override string ToString()
        {
            return KilobitsPerSecond + " kbit/s";
        }
    }
}
