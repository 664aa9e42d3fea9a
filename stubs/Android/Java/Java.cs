// Stand-in for the Java class library parts the app uses (java.lang, java.io, java.nio, java.util):
// boxed values, char sequences, Runnable and Thread (a managed thread), Math, the exceptions, reflection
// over managed fields; File over the local file system and file streams; buffers over arrays.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Java.Lang
{
	public partial interface ICharSequence : Android.Runtime.IJavaObject
	{
		int Length ();
		char CharAt (int index);
		ICharSequence SubSequenceFormatted (int start, int end);
		string ToString ();
	}

	public partial class Object
	{
		public static explicit operator float (Object value) => ((Float) value).FloatValue ();
		public Class Class => Class.FromType (GetType ());
		public static Object FromArray<T> (T [] value) => new JavaArray (value);
		public T [] ToArray<T> () => this is JavaArray a ? a.Items.Cast<T> ().ToArray () : new T [0];
		public virtual string ToString_ () => ToString ();
		/// <summary>
		/// Notify, NotifyAll and Wait take the monitor themselves, so calling them without holding
		/// it works here, unlike Java, which throws IllegalMonitorStateException.
		/// </summary>
		public void Notify () { lock (this) System.Threading.Monitor.Pulse (this); }
		public void NotifyAll () { lock (this) System.Threading.Monitor.PulseAll (this); }
		public void Wait () { lock (this) System.Threading.Monitor.Wait (this); }
		/// <summary>
		/// A timeout of 0 makes Monitor.Wait return at once, unlike Java, where wait(0) waits until
		/// notified.
		/// </summary>
		public void Wait (long millis) { lock (this) System.Threading.Monitor.Wait (this, (int) millis); }
	}

	// A Java array of objects, as Object.FromArray makes it.
	sealed class JavaArray : Object
	{
		public JavaArray (Array items) { Items = items; }
		public Array Items { get; }
	}

	public sealed partial class Float : Object
	{
		readonly float value;
		public Float (float value) { this.value = value; }
		public float FloatValue () => value;
		public override string ToString () => value.ToString (System.Globalization.CultureInfo.InvariantCulture);
	}

	public sealed partial class Long : Object
	{
		readonly long value;
		public Long (long value) { this.value = value; }
		public long LongValue () => value;
		public override string ToString () => value.ToString ();
	}

	public sealed partial class Double : Object
	{
		readonly double value;
		public Double (double value) { this.value = value; }
		public double DoubleValue () => value;
		public override string ToString () => value.ToString (System.Globalization.CultureInfo.InvariantCulture);
	}

	public static partial class JavaSystem
	{
		public static long CurrentTimeMillis () => DateTimeOffset.UtcNow.ToUnixTimeMilliseconds ();
		public static long NanoTime () => System.Diagnostics.Stopwatch.GetTimestamp () * (1000000000L / System.Diagnostics.Stopwatch.Frequency);
		/// <summary>
		/// Only line.separator has a value, and it is always "\n"; every other property name gives
		/// null, unlike Java, which defines many system properties.
		/// </summary>
		public static string GetProperty (string name) => name == "line.separator" ? "\n" : null;
		public static void Gc () => GC.Collect ();
	}

	public static partial class Math
	{
		public static double Hypot (double x, double y) => System.Math.Sqrt (x * x + y * y);
		public static double Abs (double a) => System.Math.Abs (a);
		public static float Abs (float a) => System.Math.Abs (a);
		public static int Abs (int a) => System.Math.Abs (a);
		public static long Abs (long a) => System.Math.Abs (a);
		public static double Sqrt (double a) => System.Math.Sqrt (a);
		public static double Pow (double a, double b) => System.Math.Pow (a, b);
		public static double Floor (double a) => System.Math.Floor (a);
		public static double Ceil (double a) => System.Math.Ceiling (a);
		public static long Round (double a) => (long) System.Math.Floor (a + 0.5);
		public static int Round (float a) => (int) System.Math.Floor (a + 0.5f);
		public static int Max (int a, int b) => System.Math.Max (a, b);
		public static float Max (float a, float b) => System.Math.Max (a, b);
		public static double Max (double a, double b) => System.Math.Max (a, b);
		public static long Max (long a, long b) => System.Math.Max (a, b);
		public static int Min (int a, int b) => System.Math.Min (a, b);
		public static float Min (float a, float b) => System.Math.Min (a, b);
		public static double Min (double a, double b) => System.Math.Min (a, b);
		public static long Min (long a, long b) => System.Math.Min (a, b);
		public static double Sin (double a) => System.Math.Sin (a);
		public static double Cos (double a) => System.Math.Cos (a);
		public static double Atan2 (double y, double x) => System.Math.Atan2 (y, x);
		public static double ToRadians (double angdeg) => angdeg * System.Math.PI / 180;
		public static double ToDegrees (double angrad) => angrad * 180 / System.Math.PI;
		public const double Pi = System.Math.PI;
		public const double E = System.Math.E;
		public static double Random () => System.Random.Shared.NextDouble ();
	}

	public partial interface IRunnable : Android.Runtime.IJavaObject { void Run (); }

	public sealed partial class Runnable : Object, IRunnable
	{
		readonly Action handler;
		public Runnable (Action handler) { this.handler = handler; }
		public void Run () => handler?.Invoke ();
	}

	// A Java thread: runs its runnable on a managed thread.
	public partial class Thread : Object, IRunnable
	{
		readonly IRunnable target;
		System.Threading.Thread thread;
		public Thread () { }
		public Thread (IRunnable runnable) { target = runnable; }
		public Thread (Action runHandler) { target = new Runnable (runHandler); }
		public Thread (IRunnable runnable, string threadName) : this (runnable) { Name = threadName; }
		public string Name { get; set; }
		public bool IsAlive => thread?.IsAlive ?? false;
		public bool Daemon { get; set; }
		public int Priority { get; set; }
		public virtual void Run () => target?.Run ();
		/// <summary>
		/// Always starts a background thread, so Daemon is ignored and no thread keeps the process
		/// alive as in Java; a second Start begins another run instead of throwing.
		/// </summary>
		public void Start () { thread = new System.Threading.Thread (Run) { IsBackground = true, Name = Name }; thread.Start (); }
		public void Join () => thread?.Join ();
		public void Join (long millis) => thread?.Join ((int) millis);
		public void Interrupt () => thread?.Interrupt ();
		public static void Sleep (long millis) => System.Threading.Thread.Sleep ((int) millis);
		/// <summary>
		/// Returns a fresh object carrying only the name, unlike Java, which returns the same
		/// Thread object for the running thread.
		/// </summary>
		public static Thread CurrentThread () => new Thread { Name = System.Threading.Thread.CurrentThread.Name };
	}

	public partial class RuntimeException : Exception
	{
		public RuntimeException () { }
		public RuntimeException (string message) : base (message) { }
		public RuntimeException (string message, Throwable cause) : base (message, cause) { }
	}

	public partial class IllegalStateException : RuntimeException
	{
		public IllegalStateException () { }
		public IllegalStateException (string message) : base (message) { }
	}

	public partial class IllegalArgumentException : RuntimeException
	{
		public IllegalArgumentException () { }
		public IllegalArgumentException (string message) : base (message) { }
	}

	public partial class IndexOutOfBoundsException : RuntimeException
	{
		public IndexOutOfBoundsException () { }
		public IndexOutOfBoundsException (string message) : base (message) { }
	}

	public partial class NullPointerException : RuntimeException
	{
		public NullPointerException () { }
		public NullPointerException (string message) : base (message) { }
	}

	public partial class UnsupportedOperationException : RuntimeException
	{
		public UnsupportedOperationException () { }
		public UnsupportedOperationException (string message) : base (message) { }
	}

	public partial class InterruptedException : Exception
	{
		public InterruptedException () { }
		public InterruptedException (string message) : base (message) { }
	}

	public partial class ReflectiveOperationException : Exception
	{
		public ReflectiveOperationException () { }
		public ReflectiveOperationException (string message) : base (message) { }
	}

	public partial class NoSuchFieldException : ReflectiveOperationException
	{
		public NoSuchFieldException (string message) : base (message) { }
	}

	public partial class IllegalAccessException : ReflectiveOperationException
	{
		public IllegalAccessException (string message) : base (message) { }
	}

	public partial class Package : Object
	{
		internal Package (string name) { Name = name; }
		public string Name { get; }
	}

	public sealed partial class Class
	{
		public string SimpleName => Type.Name;
		public string CanonicalName => Type.FullName;
		public Package Package => new Package (Type.Namespace?.ToLowerInvariant () ?? "");

		// The managed field of that name (Java's fields are the stand-in's managed fields).
		public Java.Lang.Reflect.Field GetDeclaredField (string name)
		{
			// Walks up through base types, unlike Java's getDeclaredField, which looks only in the
			// class itself and throws for inherited fields.
			for (var t = Type; t != null; t = t.BaseType) {
				var f = t.GetField (name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.DeclaredOnly);
				if (f != null)
					return new Java.Lang.Reflect.Field (f);
			}
			throw new NoSuchFieldException (name);
		}
	}
}

namespace Java.Lang.Reflect
{
	public sealed partial class Field : Java.Lang.Object
	{
		readonly global::System.Reflection.FieldInfo info;
		internal Field (global::System.Reflection.FieldInfo info) { this.info = info; }
		/// <summary>
		/// Ignored: Get and Set reach private fields whatever its value, unlike Java, which throws
		/// IllegalAccessException until access is granted.
		/// </summary>
		public bool Accessible { get; set; }
		public string Name => ((global::System.Reflection.MemberInfo) info).Name;
		/// <summary>
		/// A field whose value is no Java.Lang.Object, such as an int, reads as null, where Java
		/// boxes it.
		/// </summary>
		public Java.Lang.Object Get (Java.Lang.Object obj) => info.GetValue (obj) as Java.Lang.Object;
		public void Set (Java.Lang.Object obj, Java.Lang.Object value) => info.SetValue (obj, value);
	}
}

namespace Java.IO
{
	public partial interface ISerializable : Android.Runtime.IJavaObject { }
	public partial interface ICloseable : Android.Runtime.IJavaObject { void Close (); }

	public partial class IOException : Java.Lang.Exception
	{
		public IOException () { }
		public IOException (string message) : base (message) { }
		public IOException (string message, Java.Lang.Throwable cause) : base (message, cause) { }
	}

	public partial class FileNotFoundException : IOException
	{
		public FileNotFoundException () { }
		public FileNotFoundException (string message) : base (message) { }
	}

	public partial class File : Java.Lang.Object, ISerializable
	{
		readonly string path;
		public File (string path) { this.path = path; }
		public long Length () => System.IO.File.Exists (path) ? new System.IO.FileInfo (path).Length : 0;
		public static readonly string Separator = "/";
		public static readonly char SeparatorChar = '/';
		public static readonly string PathSeparator = ":";

		public File (File parent, string child) : this (System.IO.Path.Combine (parent.path, child)) { }
		public File (string parent, string child) : this (System.IO.Path.Combine (parent ?? "", child)) { }
		public File (Java.Net.URI uri) : this (uri.Path) { }

		public string Path => path;
		public string AbsolutePath => System.IO.Path.GetFullPath (path);
		public string CanonicalPath => AbsolutePath;
		public File AbsoluteFile => new File (AbsolutePath);
		public string Name => System.IO.Path.GetFileName (path.TrimEnd ('/'));
		/// <summary>
		/// Built from the absolute path, so a bare name such as "a.txt" has the current directory
		/// as parent, where Java returns null.
		/// </summary>
		public string Parent => System.IO.Path.GetDirectoryName (AbsolutePath);
		public File ParentFile => Parent == null ? null : new File (Parent);
		public bool Exists () => System.IO.File.Exists (path) || System.IO.Directory.Exists (path);
		public bool IsDirectory => System.IO.Directory.Exists (path);
		public bool IsFile => System.IO.File.Exists (path);
		public bool CanRead () => Exists ();
		/// <summary>
		/// Always true, unlike Java, which checks the file's permissions.
		/// </summary>
		public bool CanWrite () => true;
		public long LastModified () => Exists () ? new DateTimeOffset (System.IO.File.GetLastWriteTimeUtc (path)).ToUnixTimeMilliseconds () : 0;
		/// <summary>
		/// Directory.CreateDirectory also creates missing parents, so Mkdir succeeds where Java's
		/// mkdir returns false.
		/// </summary>
		public bool Mkdir () { if (Exists ()) return false; System.IO.Directory.CreateDirectory (path); return true; }
		public bool Mkdirs () => Mkdir ();
		/// <summary>
		/// Returns false for directories, which Java can rename, and overwrites an existing
		/// destination.
		/// </summary>
		public bool RenameTo (File dest) { if (!IsFile) return false; System.IO.File.Move (path, dest.path, true); return true; }
		public void DeleteOnExit () { }
		public Android.Net.Uri ToURI_ () => Android.Net.Uri.FromFile (this);

		public bool CreateNewFile ()
		{
			if (Exists ())
				return false;
			System.IO.File.Create (path).Dispose ();
			return true;
		}

		public bool Delete ()
		{
			if (System.IO.File.Exists (path)) { System.IO.File.Delete (path); return true; }
			if (System.IO.Directory.Exists (path) && !System.IO.Directory.EnumerateFileSystemEntries (path).Any ()) { System.IO.Directory.Delete (path); return true; }
			return false;
		}

		public File [] ListFiles () => IsDirectory ? System.IO.Directory.GetFileSystemEntries (path).Select (p => new File (p)).ToArray () : null;
		public string [] List () => IsDirectory ? System.IO.Directory.GetFileSystemEntries (path).Select (System.IO.Path.GetFileName).ToArray () : null;
		public override string ToString () => path;
		public override bool Equals (object obj) => obj is File f && f.path == path;
		public override int GetHashCode () => path.GetHashCode ();
	}

	public sealed partial class FileDescriptor : Java.Lang.Object
	{
		internal FileDescriptor (System.IO.Stream stream) { Stream = stream; }
		internal System.IO.Stream Stream { get; }
		internal FileDescriptor (System.IO.Stream stream, string path) : this (stream) { Path = path; }
		internal string Path { get; }
		public bool Valid () => Stream.CanRead || Stream.CanWrite;
	}

	public partial class FileInputStream : Java.Lang.Object
	{
		readonly System.IO.FileStream stream;
		public FileInputStream (string name)
		{
			stream = new System.IO.FileStream (name, System.IO.FileMode.Open, System.IO.FileAccess.Read);
			FD = new FileDescriptor (stream, name);
		}
		public FileDescriptor FD { get; }
		public virtual void Close () => stream.Dispose ();
		public FileInputStream (File file) : this (file.AbsolutePath) { }
		public int Read (byte [] b) => stream.Read (b, 0, b.Length);
		public int Read (byte [] b, int off, int len) => stream.Read (b, off, len);
		public int Available () => (int) (stream.Length - stream.Position);
	}

	public partial class FileOutputStream : Java.Lang.Object
	{
		readonly System.IO.FileStream stream;
		public FileOutputStream (string name) : this (name, false) { }
		public FileOutputStream (string name, bool append) { stream = new System.IO.FileStream (name, append ? System.IO.FileMode.Append : System.IO.FileMode.Create, System.IO.FileAccess.Write); FD = new FileDescriptor (stream, name); }
		public FileOutputStream (File file) : this (file.AbsolutePath) { }
		public FileOutputStream (File file, bool append) : this (file.AbsolutePath, append) { }
		public FileDescriptor FD { get; }
		public void Write (byte [] b) => stream.Write (b, 0, b.Length);
		public void Write (byte [] b, int off, int len) => stream.Write (b, off, len);
		public void Write (int b) => stream.WriteByte ((byte) b);
		public void Flush () => stream.Flush ();
		public virtual void Close () => stream.Dispose ();
	}
}

namespace Java.Net
{
	public partial class URI : Java.Lang.Object
	{
		readonly System.Uri uri;
		public URI (string str) { uri = new System.Uri (str, UriKind.RelativeOrAbsolute); }
		public string Path => uri.IsAbsoluteUri ? uri.LocalPath : uri.OriginalString;
		public override string ToString () => uri.OriginalString;
	}

	public partial class URL : Java.Lang.Object
	{
		readonly string spec;
		public URL (string spec) { this.spec = spec; }
		public override string ToString () => spec;
	}
}

namespace Java.Nio
{
	public sealed partial class ByteOrder : Java.Lang.Object
	{
		ByteOrder () { }
		public static ByteOrder BigEndian { get; } = new ByteOrder ();
		public static ByteOrder LittleEndian { get; } = new ByteOrder ();
		/// <summary>
		/// Fixed at little-endian, unlike Java, which reports the platform's order.
		/// </summary>
		public static ByteOrder NativeOrder () => LittleEndian;
	}

	// A buffer's position, limit and capacity, as java.nio.Buffer keeps them.
	public abstract partial class Buffer : Java.Lang.Object
	{
		int position, limit;
		protected Buffer (int capacity) { Capacity_ = limit = capacity; }
		internal int Capacity_ { get; }
		public int Capacity () => Capacity_;
		public int Remaining () => limit - position;
		public bool HasRemaining => position < limit;
		/// <summary>
		/// Neither setter checks its range, where Java throws IllegalArgumentException for a
		/// position past the limit or a limit past the capacity.
		/// </summary>
		internal int Pos { get => position; set => position = value; }
		internal int Lim { get => limit; set { limit = value; if (position > limit) position = limit; } }
		public Buffer Rewind_ () { position = 0; return this; }
	}

	public partial class ByteBuffer : Buffer
	{
		readonly byte [] data;
		ByteBuffer (byte [] data) : base (data.Length) { this.data = data; }
		ByteBuffer (int capacity) : this (new byte [capacity]) { }
		public static ByteBuffer Allocate (int capacity) => new ByteBuffer (capacity);
		public static ByteBuffer AllocateDirect (int capacity) => new ByteBuffer (capacity);
		public static ByteBuffer Wrap (byte [] array) => new ByteBuffer (array);
		internal byte [] Data => data;
		public ByteBuffer Position (int newPosition) { Pos = newPosition; return this; }
		public int Position () => Pos;
		public ByteBuffer Limit (int newLimit) { Lim = newLimit; return this; }
		public int Limit () => Lim;
		public ByteBuffer Clear () { Pos = 0; Lim = Capacity_; return this; }
		public ByteBuffer Flip () { Lim = Pos; Pos = 0; return this; }
		public ByteBuffer Rewind () { Pos = 0; return this; }
		/// <summary>
		/// The order is ignored, unlike Java, where it sets the byte order of the buffer.
		/// </summary>
		public ByteBuffer Order (ByteOrder bo) => this;
		public bool HasArray => true;
		public byte [] ToArray () => data;
		public ByteBuffer Get (byte [] dst) => Get (dst, 0, dst.Length);
		/// <summary>
		/// Checks only the array bounds, so reading past the limit succeeds, where Java throws
		/// BufferUnderflowException; Put likewise skips BufferOverflowException.
		/// </summary>
		public ByteBuffer Get (byte [] dst, int offset, int length) { Array.Copy (data, Pos, dst, offset, length); Pos += length; return this; }
		public ByteBuffer Put (byte [] src) => Put (src, 0, src.Length);
		public ByteBuffer Put (byte [] src, int offset, int length) { Array.Copy (src, offset, data, Pos, length); Pos += length; return this; }
		public ByteBuffer Put (ByteBuffer src) { var n = src.Remaining (); Array.Copy (src.data, src.Pos, data, Pos, n); src.Pos += n; Pos += n; return this; }
		/// <summary>
		/// Returns a new, zeroed buffer that shares no bytes with this one, unlike Java's view over
		/// the same content.
		/// </summary>
		public FloatBuffer AsFloatBuffer () => FloatBuffer.Allocate (Remaining () / 4);
		public ShortBuffer AsShortBuffer () => ShortBuffer.Allocate (Remaining () / 2);
		public IntBuffer AsIntBuffer () => IntBuffer.Allocate (Remaining () / 4);
	}

	public partial class FloatBuffer : Buffer
	{
		readonly float [] array;
		FloatBuffer (float [] array) : base (array.Length) { this.array = array; }
		public static FloatBuffer Wrap (float [] array) => new FloatBuffer (array);
		public static FloatBuffer Allocate (int capacity) => new FloatBuffer (new float [capacity]);
		/// <summary>
		/// Copies only what fits yet advances the position by the whole source length, where Java
		/// throws BufferOverflowException; ShortBuffer.Put does the same.
		/// </summary>
		public FloatBuffer Put (float [] src) { Array.Copy (src, 0, array, Pos, Math.Min (src.Length, array.Length - Pos)); Pos += src.Length; return this; }
		public FloatBuffer Position (int newPosition) { Pos = newPosition; return this; }
		public int Position () => Pos;
		public float Get (int index) => array [index];
	}

	public partial class IntBuffer : Buffer
	{
		readonly int [] array;
		IntBuffer (int [] array) : base (array.Length) { this.array = array; }
		public static IntBuffer Wrap (int [] array) => new IntBuffer (array);
		public static IntBuffer Allocate (int capacity) => new IntBuffer (new int [capacity]);
		public IntBuffer Position (int newPosition) { Pos = newPosition; return this; }
		public int Position () => Pos;
		public int Get (int index) => array [index];
	}

	public partial class ShortBuffer : Buffer
	{
		readonly short [] array;
		ShortBuffer (short [] array) : base (array.Length) { this.array = array; }
		public static ShortBuffer Wrap (short [] array) => new ShortBuffer (array);
		public static ShortBuffer Allocate (int capacity) => new ShortBuffer (new short [capacity]);
		public ShortBuffer Put (short [] src) { Array.Copy (src, 0, array, Pos, Math.Min (src.Length, array.Length - Pos)); Pos += src.Length; return this; }
		public ShortBuffer Position (int newPosition) { Pos = newPosition; return this; }
	}
}

namespace Java.Util
{
	public partial class ArrayList : Java.Lang.Object
	{
		public ArrayList () { }
	}

	public sealed partial class Locale : Java.Lang.Object
	{
		readonly System.Globalization.CultureInfo culture;
		Locale (System.Globalization.CultureInfo culture) { this.culture = culture; }
		public Locale (string language) : this (new System.Globalization.CultureInfo (language)) { }
		public Locale (string language, string country) : this (new System.Globalization.CultureInfo (language + "-" + country)) { }
		public static Locale Default => new Locale (System.Globalization.CultureInfo.CurrentCulture.Name == "" ? new System.Globalization.CultureInfo ("en-US") : System.Globalization.CultureInfo.CurrentCulture);
		public static Locale Us { get; } = new Locale (new System.Globalization.CultureInfo ("en-US"));
		public static Locale English { get; } = new Locale (new System.Globalization.CultureInfo ("en"));
		public string Language => culture.TwoLetterISOLanguageName;
		public string Country => culture.Name.Contains ('-') ? culture.Name.Substring (culture.Name.IndexOf ('-') + 1) : "";
		public string DisplayCountry => Country.Length == 2 ? new System.Globalization.RegionInfo (Country).EnglishName : "";
		public string DisplayLanguage => culture.EnglishName;
		public string ISO3Country => Country.Length == 2 ? new System.Globalization.RegionInfo (Country).ThreeLetterISORegionName : "";
		public static Locale [] GetAvailableLocales () => System.Globalization.CultureInfo.GetCultures (System.Globalization.CultureTypes.SpecificCultures).Select (c => new Locale (c)).ToArray ();
		public static string [] GetISOCountries () => System.Globalization.CultureInfo.GetCultures (System.Globalization.CultureTypes.SpecificCultures).Select (c => { try { return new System.Globalization.RegionInfo (c.Name).TwoLetterISORegionName; } catch (ArgumentException) { return null; } }).Where (r => r != null && r.Length == 2).Distinct ().OrderBy (r => r).ToArray ();
		public override string ToString () => culture.Name.Replace ('-', '_');
	}

	public partial class Date : Java.Lang.Object
	{
		public Date () : this (Java.Lang.JavaSystem.CurrentTimeMillis ()) { }
		public Date (long date) { Time = date; }
		public long Time { get; set; }
	}
}
