// Stand-in for the capture devices of the Istrib.Sound capture library, which no package registry
// serves. A capture device is hardware, so there is one plain device: its signal is the 16-bit PCM
// WAV file named by the SOUND_CAPTURE_SOURCE environment variable, looped, and silence where the
// variable is unset. Where the variable names a file that isn't there, no device is plugged in.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Istrib.Sound.Formats;

namespace Istrib.Sound
{
    public class SoundCaptureDevice
    {
        private static readonly SoundCaptureDevice[] Devices = { new SoundCaptureDevice() };

        public static IEnumerable<SoundCaptureDevice> AllAvailable
        {
            get
            {
                string source = Environment.GetEnvironmentVariable("SOUND_CAPTURE_SOURCE");
                return string.IsNullOrEmpty(source) || File.Exists(source) ? Devices : new SoundCaptureDevice[0];
            }
        }

        public override string ToString()
        {
            return "Capture source (SOUND_CAPTURE_SOURCE)";
        }

        /// <summary>
        /// Reads the source as it is when a capture starts.
        /// </summary>
        internal Signal Open()
        {
            string source = Environment.GetEnvironmentVariable("SOUND_CAPTURE_SOURCE");
            return string.IsNullOrEmpty(source) ? new Signal(new short[1], 1, 8000) : Signal.FromWav(source);
        }

        internal class Signal
        {
            private readonly short[] Samples;
            private readonly int Channels;
            private readonly int Rate;

            public Signal(short[] samples, int channels, int rate)
            {
                Samples = samples;
                Channels = channels;
                Rate = rate;
            }

            public static Signal FromWav(string path)
            {
                using (BinaryReader reader = new BinaryReader(File.OpenRead(path)))
                {
                    if (Encoding.ASCII.GetString(reader.ReadBytes(4)) != "RIFF" || Encoding.ASCII.GetString(reader.ReadBytes(8), 4, 4) != "WAVE")
                        throw new InvalidDataException(path + " is not a WAV file.");
                    int channels = 0, rate = 0, bits = 0;
                    while (true)
                    {
                        string chunk = Encoding.ASCII.GetString(reader.ReadBytes(4));
                        int size = reader.ReadInt32();
                        if (chunk == "fmt ")
                        {
                            reader.ReadInt16();
                            channels = reader.ReadInt16();
                            rate = reader.ReadInt32();
                            reader.ReadBytes(6);
                            bits = reader.ReadInt16();
                            reader.ReadBytes(size - 16 + (size & 1));
                        }
                        else if (chunk == "data")
                        {
                            if (bits != 16)
                                throw new InvalidDataException(path + " is not 16-bit PCM.");
                            byte[] data = reader.ReadBytes(size);
                            short[] samples = new short[Math.Max(data.Length / 2, channels)];
                            Buffer.BlockCopy(data, 0, samples, 0, data.Length & ~1);
                            return new Signal(samples, channels, rate);
                        }
                        else
                            reader.ReadBytes(size + (size & 1));
                    }
                }
            }

            /// <summary>
            /// The frames from firstFrame on, counted from the start of the capture, in the given
            /// format: the source looped, its rate and channels converted.
            /// </summary>
            public byte[] Read(PcmSoundFormat format, long firstFrame, int frames)
            {
                int sourceFrames = Samples.Length / Channels;
                byte[] result = new byte[frames * format.BytesPerFrame];
                int at = 0;
                for (long frame = firstFrame; frame < firstFrame + frames; frame++)
                {
                    int source = (int)(frame * Rate / format.SamplesPerSecond % sourceFrames) * Channels;
                    for (int channel = 0; channel < format.Channels; channel++)
                    {
                        int value = 0;
                        if (format.Channels == 1)
                        {
                            for (int c = 0; c < Channels; c++)
                                value += Samples[source + c];
                            value /= Channels;
                        }
                        else
                            value = Samples[source + Math.Min(channel, Channels - 1)];

                        if (format.BitsPerSample == 8)
                            result[at++] = (byte)((value >> 8) + 128);
                        else
                        {
                            result[at++] = (byte)value;
                            result[at++] = (byte)(value >> 8);
                        }
                    }
                }
                return result;
            }
        }
    }
}
