/*
 * Holds metadata for one media entry: file location, display title, timestamp, duration, thumbnail
 * key, image type and orientation, all set at construction. Afterwards only the file location,
 * duration and image type can be changed.
 */
namespace Ditty
{
    public class VideoItem
    {
        private string fileName;
        private string title;
		private long date;
		private float duration;
		private string thumbnailKey;
		private ImageType imageType;
		private int orientation;

		public VideoItem() { }

		public VideoItem(string filename, string displayName, long timestamp, float duration,
			string thumbKey = null, ImageType imageType = ImageType.None, int orientation =0)
		{
			fileName = filename;
			title = displayName;
			date = timestamp;
			this.duration = duration;
			// A null thumbnail key becomes an empty string here; the parameterless constructor
			// leaves it null.
			this.thumbnailKey = thumbKey ?? string.Empty;
			this.imageType = imageType;
			this.orientation = orientation;
		}

		public string FileUrl
		{
			get {return fileName;}
			set { fileName = value;}
		}

		public string Title
		{
			get {return title;}
		}

		public long Date
		{
			get {return date;}
		}

		public float Duration
		{
			get {return duration;}
			set { duration = value;}
		}

		public string ThumbnailKey
		{
			get {return thumbnailKey;}
		}

		public ImageType ImageType
		{
			get {return imageType;}
			set {imageType = value;}
		}

		/// <summary>
		/// Any image type other than None marks the entry as an image.
		/// </summary>
		public bool IsImage
		{
			get {return imageType != ImageType.None;}
		}

		public int Orientation
		{
			get {return orientation;}
		}

	}
}
