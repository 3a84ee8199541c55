// Stand-in for iTunesLib, the iTunes player's COM library. The player is a host program that is
// not here: this one plays nothing. It reads its library from the text file named by the
// ITUNES_PLAYLIST environment variable (one track a line: Artist, Album and Name separated by
// tabs) and raises the player's events as its Play, Stop and NextTrack are called, or as the
// lines "play", "stop" and "next" arrive on standard input.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace iTunesLib
{
    public interface IITTrack
    {
        string Name { get; }
        string Album { get; }
        string Artist { get; }
    }

    public delegate void TrackEventHandler(object iTrack);

    public class iTunesAppClass
    {
        private class Track : IITTrack
        {
            public string Name { get; set; }
            public string Album { get; set; }
            public string Artist { get; set; }
        }

        private readonly List<Track> Tracks = new List<Track>();
        private int Position;
        private bool Playing;

        public event TrackEventHandler OnPlayerPlayEvent;
        public event TrackEventHandler OnPlayerStopEvent;
        // Declared for the program to attach to; this player never changes a playing track.
        public event TrackEventHandler OnPlayerPlayingTrackChangedEvent;

        /// <summary>
        /// Throws where the playlist file is missing, as creating the player does where it is not
        /// installed.
        /// </summary>
        public iTunesAppClass()
        {
            string playlist = Environment.GetEnvironmentVariable("ITUNES_PLAYLIST");
            if (playlist == null || !File.Exists(playlist))
                throw new FileNotFoundException("No player library: set ITUNES_PLAYLIST to a playlist file.", playlist);

            foreach (string line in File.ReadAllLines(playlist))
            {
                string[] fields = line.Split('\t');
                if (fields.Length == 3)
                    Tracks.Add(new Track { Artist = fields[0], Album = fields[1], Name = fields[2] });
            }

            SynchronizationContext context = SynchronizationContext.Current ?? new SynchronizationContext();
            Thread buttons = new Thread(() => PressButtons(context));
            buttons.IsBackground = true;
            buttons.Start();
        }

        public IITTrack CurrentTrack
        {
            get { return Tracks.Count > 0 ? Tracks[Position] : null; }
        }

        public void Play()
        {
            if (!Playing)
            {
                Playing = true;
                Raise(OnPlayerPlayEvent);
            }
        }

        public void Stop()
        {
            if (Playing)
            {
                Playing = false;
                Raise(OnPlayerStopEvent);
            }
        }

        /// <summary>
        /// Between tracks the player stops the one it leaves and plays the next.
        /// </summary>
        public void NextTrack()
        {
            bool wasPlaying = Playing;
            Stop();
            Position = Tracks.Count > 0 ? (Position + 1) % Tracks.Count : 0;
            if (wasPlaying)
                Play();
        }

        private void Raise(TrackEventHandler handler)
        {
            if (handler != null)
                handler(CurrentTrack);
        }

        private void PressButtons(SynchronizationContext context)
        {
            string line;
            while ((line = Console.In.ReadLine()) != null)
            {
                switch (line.Trim())
                {
                    case "play": context.Post(_ => Play(), null); break;
                    case "stop": context.Post(_ => Stop(), null); break;
                    case "next": context.Post(_ => NextTrack(), null); break;
                }
            }
        }
    }
}
