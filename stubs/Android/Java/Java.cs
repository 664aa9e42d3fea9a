// Stand-in for the Java class library parts the app uses (java.lang, java.io, java.nio, java.util).
using System;

namespace Java.Lang
{
	public partial class Object
	{
		public static explicit operator float (Object value) => ((Float) value).FloatValue ();
	}

	public sealed partial class Float : Object
	{
		readonly float value;
		public Float (float value) { this.value = value; }
		public float FloatValue () => value;
		public override string ToString () => value.ToString (System.Globalization.CultureInfo.InvariantCulture);
	}

	public static partial class JavaSystem
	{
		public static long CurrentTimeMillis () => DateTimeOffset.UtcNow.ToUnixTimeMilliseconds ();
	}
}

namespace Java.IO
{
	public partial class File : Java.Lang.Object
	{
		readonly string path;
		public File (string path) { this.path = path; }
		public long Length () => System.IO.File.Exists (path) ? new System.IO.FileInfo (path).Length : 0;
	}

	public sealed partial class FileDescriptor : Java.Lang.Object
	{
		internal FileDescriptor (System.IO.Stream stream) { Stream = stream; }
		internal System.IO.Stream Stream { get; }
	}

	public partial class FileInputStream : Java.Lang.Object
	{
		readonly System.IO.FileStream stream;
		public FileInputStream (string name)
		{
			stream = new System.IO.FileStream (name, System.IO.FileMode.Open, System.IO.FileAccess.Read);
			FD = new FileDescriptor (stream);
		}
		public FileDescriptor FD { get; }
		public virtual void Close () => stream.Dispose ();
	}
}

namespace Java.Nio
{
	public partial class ByteBuffer : Java.Lang.Object
	{
		readonly byte [] data;
		int position, limit;
		ByteBuffer (int capacity) { data = new byte [capacity]; limit = capacity; }
		public static ByteBuffer Allocate (int capacity) => new ByteBuffer (capacity);
		public ByteBuffer Position (int newPosition) { position = newPosition; return this; }
		public ByteBuffer Limit (int newLimit) { limit = newLimit; if (position > limit) position = limit; return this; }
	}
}

namespace Java.Util
{
	// The app imports java.util; no member of it is called yet.
	public partial class ArrayList : Java.Lang.Object
	{
		public ArrayList () { }
	}
}
