// Stand-in for Android.Media and Android.OS (Mono.Android): a sound pool and a vibrator that
// record what they were asked to play, and the empty saved-state bundle.
using Android.Content;
using StandIn;
using System;
using System.Collections.Generic;

namespace Android.Media
{
    public enum Stream { Music = 3 }

    public class MediaPlayer { }

    public class SoundPool
    {
        readonly Dictionary<int, string> loaded = new Dictionary<int, string>();

        public SoundPool(int maxStreams, Stream streamType, int srcQuality) { }

        /// <summary>The raw resource of each sound played, in order.</summary>
        public List<string> Played { get; } = new List<string>();

        /// <summary>Loads one of the app's raw resources; the file must exist. Returns the sound's id.</summary>
        public int Load(Context context, int resId, int priority)
        {
            StandIn.Host.ResourceFile("raw", "Raw", resId);
            lock (loaded)
            {
                loaded[loaded.Count + 1] = Host.ResourceName("Raw", resId);
                return loaded.Count;
            }
        }

        /// <summary>Plays a loaded sound; as on Android, an unknown id plays nothing and returns 0.</summary>
        public int Play(int soundID, float leftVolume, float rightVolume, int priority, int loop, float rate)
        {
            lock (loaded)
            {
                if (!loaded.TryGetValue(soundID, out string name)) return 0;
                Played.Add(name);
                Host.Record("sound: " + name);
                return Played.Count;
            }
        }
    }
}

namespace Android.OS
{
    public class Bundle { }

    public class Vibrator
    {
        /// <summary>The length in milliseconds of each vibration asked for, in order.</summary>
        public List<long> Vibrations { get; } = new List<long>();

        [Obsolete("deprecated")]
        public void Vibrate(long milliseconds)
        {
            lock (Vibrations) Vibrations.Add(milliseconds);
            StandIn.Host.Record("vibrate: " + milliseconds + " ms");
        }
    }
}
