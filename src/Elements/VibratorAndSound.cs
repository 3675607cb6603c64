/*
 * Button feedback plus a few saved settings for one activity. click plays a sound from a shared
 * SoundPool and vibrates, each only when its stored preference differs from the switch-off
 * drawable id. Settings are read from the default shared preferences and written through one
 * editor, with Apply saving asynchronously.
 */
using Android.App;
using Android.Content;
using Android.Media;
using Android.OS;
using Android.Preferences;
using Plugin.Connectivity;
using System;
using System.Threading.Tasks;

namespace IxmeTra.Elements
{
    public class VibratorAndSound
    {
		private Activity context;

		/// <summary>
		/// Pool.Play uses this id, so it has to refer to a sound loaded into Pool.
		/// </summary>
		public static int soundID = 0;
		private ISharedPreferences sharedPreferences;
        private ISharedPreferencesEditor editor;

        /// <summary>
        /// A single stream means the pool plays at most one sound at a time.
        /// </summary>
        public static SoundPool Pool = new SoundPool(1, Android.Media.Stream.Music, 0);
        private MediaPlayer mediaPlayer;
		private Vibrator myVibrator;

		[Obsolete]
        public VibratorAndSound(Activity context)
        {
			this.context = context;
			this.sharedPreferences = PreferenceManager.GetDefaultSharedPreferences(context);
			this.editor = this.sharedPreferences.Edit();
			myVibrator = context.GetSystemService(Context.VibratorService) as Vibrator;
        }

		[Obsolete]
		public void click()
        {
			sound();
			vibrator();
		}

		[Obsolete]
		public void vibrator()
		{
			new Task(() =>
			{
				// The preference holds a drawable id for the switch state. A missing key reads as
				// off, so vibration needs setVibrator to have stored another id.
				if (getVibrator() != Resource.Drawable.btn_switch_off)
				{
					myVibrator.Vibrate(100);
				}
			}).Start();
		}

		[Obsolete]
		public void sound()
		{
			new Task(() =>
			{
				if (getSound() != Resource.Drawable.btn_switch_off)
				{
					// Full left and right volume, priority 1, no loop, normal rate.
					Pool.Play(soundID, 1, 1, 1, 0, 1f);
				}
			}).Start();
		}

		public int getSound()
		{
			return sharedPreferences.GetInt("Sound", Resource.Drawable.btn_switch_off);
		}

		public void setSound(int value)
		{
			editor.PutInt("Sound", value);
			editor.Apply();
		}

		public int getVibrator()
        {
			return sharedPreferences.GetInt("Vibrator", Resource.Drawable.btn_switch_off);
		}

		public void setVibrator(int value)
		{
			editor.PutInt("Vibrator", value);
			editor.Apply();
		}

		public bool isUpdateData()
        {
			return sharedPreferences.GetBoolean("UpdateData", false);
        }

		public void setUpdateData(bool value)
        {
			editor.PutBoolean("UpdateData", value);
			editor.Apply();
		}
	}
}
