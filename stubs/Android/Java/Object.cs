// Stand-in for Java.Lang.Object and the Java interop base types of Xamarin.Android: a managed
// object that owns a handle in the JNIEnv stand-in's table, so bindings can find it again.
using System;
using Android.Runtime;

namespace Java.Interop
{
	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method)]
	public sealed class JavaTypeParametersAttribute : Attribute
	{
		public JavaTypeParametersAttribute (string [] typeParameters) { TypeParameters = typeParameters; }
		public string [] TypeParameters { get; }
	}

	[AttributeUsage (AttributeTargets.Method)]
	public sealed class ExportAttribute : Attribute
	{
		public ExportAttribute () { }
		public ExportAttribute (string name) { Name = name; }
		public string Name { get; }
	}

	public static class JavaObjectExtensions
	{
		public static T JavaCast<T> (this IJavaObject instance) where T : class, IJavaObject => instance as T;
	}
}

namespace Java.Lang
{
	[Register ("java/lang/Object", DoNotGenerateAcw = true)]
	public partial class Object : IJavaObject
	{
		IntPtr handle;

		public Object ()
		{
			handle = JNIEnv.Register (this);
		}

		public Object (IntPtr handle, JniHandleOwnership transfer)
		{
			this.handle = handle == IntPtr.Zero ? JNIEnv.Register (this) : handle;
		}

		public IntPtr Handle => handle;
		protected virtual IntPtr ThresholdClass => IntPtr.Zero;
		protected virtual System.Type ThresholdType => GetType ();
		public JniHandleOwnership Ownership => JniHandleOwnership.DoNotTransfer;

		protected void SetHandle (IntPtr value, JniHandleOwnership transfer)
		{
			handle = value;
		}

		public static T GetObject<T> (IntPtr handle, JniHandleOwnership transfer) where T : class => JNIEnv.Lookup (handle) as T;
		public static T GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class => JNIEnv.Lookup (handle) as T;

		public void Dispose ()
		{
			Dispose (true);
			GC.SuppressFinalize (this);
		}

		/// <summary>
		/// Empty here, so disposing releases nothing, unlike Xamarin.Android, where it frees the
		/// object's JNI reference.
		/// </summary>
		protected virtual void Dispose (bool disposing)
		{
		}

		public virtual int GetHashCode_ () => base.GetHashCode ();

		public static implicit operator Object (string value) => value == null ? null : new String (value);
		public static implicit operator Object (int value) => new Integer (value);
		public static implicit operator Object (bool value) => new Boolean (value);
		public static explicit operator string (Object value) => value?.ToString ();
		public static explicit operator int (Object value) => ((Integer) value).IntValue ();
	}

	public sealed partial class String : Object, ICharSequence
	{
		readonly string value;
		public int Length () => value.Length;
		public char CharAt (int index) => value [index];
		public ICharSequence SubSequenceFormatted (int start, int end) => new String (value.Substring (start, end - start));
		public string SubSequence (int start, int end) => value.Substring (start, end - start);
		public String (string value) { this.value = value; }
		public override string ToString () => value;
		public override bool Equals (object obj) => obj is String s && s.value == value;
		public override int GetHashCode () => value.GetHashCode ();
	}

	public sealed partial class Integer : Object
	{
		readonly int value;
		public Integer (int value) { this.value = value; }
		public int IntValue () => value;
		public override string ToString () => value.ToString ();
		public override bool Equals (object obj) => obj is Integer i && i.value == value;
		public override int GetHashCode () => value;
	}

	public sealed partial class Boolean : Object
	{
		readonly bool value;
		public Boolean (bool value) { this.value = value; }
		public bool BooleanValue () => value;
		public override string ToString () => value ? "true" : "false";
	}

	[Register ("java/lang/Class", DoNotGenerateAcw = true)]
	public sealed partial class Class : Object
	{
		public Class (System.Type type) { Type = type; }
		public System.Type Type { get; }
		public string Name => Type.FullName;
		public static Class FromType (System.Type type) => new Class (type);
	}

	public partial class Throwable : System.Exception, IJavaObject
	{
		public Throwable () { }
		public Throwable (string message) : base (message) { }
		public Throwable (string message, System.Exception inner) : base (message, inner) { }
		/// <summary>
		/// Always zero, unlike Xamarin.Android, where a Throwable wraps a Java exception with a
		/// real handle.
		/// </summary>
		public IntPtr Handle => IntPtr.Zero;
		public virtual string LocalizedMessage => Message;
		public void PrintStackTrace () => Console.Error.WriteLine (this);
		public void Dispose () { }
	}

	public partial class Exception : Throwable
	{
		public Exception () { }
		public Exception (string message) : base (message) { }
		public Exception (string message, System.Exception inner) : base (message, inner) { }
	}
}
