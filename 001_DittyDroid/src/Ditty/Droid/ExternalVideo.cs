namespace Ditty.Droid
{
	/// <summary>
	/// A video of the device's media store, not made by Ditty.
	/// </summary>
	public class ExternalVideo
	{
		public string Path { get; }

		public string Title { get; }

		/// <summary>
		/// Last modified, as the media store gives it.
		/// </summary>
		public long DateModified { get; }

		/// <summary>
		/// Seconds.
		/// </summary>
		public float Duration { get; }

		/// <summary>
		/// Id of the video in the media store.
		/// </summary>
		public string Key { get; }

		public ExternalVideo(string path, string title, long dateModified, float duration, string key)
		{
			Path = path;
			Title = title;
			DateModified = dateModified;
			Duration = duration;
			Key = key;
		}
	}
}
