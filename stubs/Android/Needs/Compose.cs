// Stand-in for the Android members the compose screens call: the media player of song previews.
using System;

namespace Android.Media
{
	// Plays nothing: a prepared player starts and plays until it is stopped.
	public partial class MediaPlayer : Java.Lang.Object
	{
		string dataSource;
		bool prepared;

		public event EventHandler Completion { add { } remove { } }

		public bool IsPlaying { get; private set; }

		public void SetDataSource (string path) { dataSource = path; }

		public void Prepare ()
		{
			if (dataSource == null)
				throw new InvalidOperationException ("no data source");
			prepared = true;
		}

		public void Start ()
		{
			if (!prepared)
				throw new InvalidOperationException ("not prepared");
			IsPlaying = true;
		}

		public void Stop ()
		{
			IsPlaying = false;
		}

		public void Release ()
		{
			IsPlaying = false;
			prepared = false;
		}
	}
}
