// Stand-in for Xamarin.Android's Java interop layer (Android.Runtime: Register, JNIEnv, JValue,
// JniHandleOwnership, JavaList/JavaDictionary, TypeManager). There is no Java VM here: every
// managed Java.Lang.Object gets a handle from a table, and JNI calls accept their arguments
// and answer the default value, as a device with the native library absent would leave them.
using System;
using System.Collections.Generic;

namespace Android.Runtime
{
	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Enum | AttributeTargets.Struct, AllowMultiple = false)]
	public sealed class RegisterAttribute : Attribute
	{
		public RegisterAttribute (string name) { Name = name; }
		public RegisterAttribute (string name, string signature, string connector) : this (name) { Signature = signature; Connector = connector; }
		public string Name { get; }
		public string Signature { get; set; }
		public string Connector { get; set; }
		public bool DoNotGenerateAcw { get; set; }
		public int ApiSince { get; set; }
	}

	[AttributeUsage (AttributeTargets.All)]
	public sealed class PreserveAttribute : Attribute
	{
		public bool AllMembers { get; set; }
		public bool Conditional { get; set; }
	}

	[AttributeUsage (AttributeTargets.Parameter | AttributeTargets.ReturnValue | AttributeTargets.Property | AttributeTargets.Field)]
	public sealed class GeneratedEnumAttribute : Attribute { }

	public enum JniHandleOwnership { DoNotTransfer = 0, TransferLocalRef = 1, TransferGlobalRef = 2, DoNotRegister = 16 }

	public interface IJavaObject : IDisposable
	{
		IntPtr Handle { get; }
	}

	public struct JValue
	{
		public static readonly JValue Zero = new JValue ();
		readonly long j;
		readonly double d;
		public JValue (bool value) { j = value ? 1 : 0; d = 0; }
		public JValue (sbyte value) { j = value; d = 0; }
		public JValue (char value) { j = value; d = 0; }
		public JValue (short value) { j = value; d = 0; }
		public JValue (int value) { j = value; d = 0; }
		public JValue (long value) { j = value; d = 0; }
		public JValue (float value) { j = 0; d = value; }
		public JValue (double value) { j = 0; d = value; }
		public JValue (IntPtr value) { j = (long) value; d = 0; }
		public JValue (IJavaObject value) { j = value == null ? 0 : (long) value.Handle; d = 0; }
	}

	public static class JNINativeWrapper
	{
		/// <summary>
		/// Returns the delegate unchanged, where Xamarin.Android wraps it so that managed
		/// exceptions are marshaled back to Java.
		/// </summary>
		public static Delegate CreateDelegate (Delegate dlg) => dlg;
	}

	public static class JNIEnv
	{
		static readonly Dictionary<IntPtr, object> objects = new Dictionary<IntPtr, object> ();
		static readonly Dictionary<string, IntPtr> classes = new Dictionary<string, IntPtr> ();
		static long next = 1;

		internal static IntPtr Register (object value)
		{
			lock (objects) {
				var handle = new IntPtr (next++);
				objects [handle] = value;
				return handle;
			}
		}

		internal static object Lookup (IntPtr handle)
		{
			lock (objects)
				return handle != IntPtr.Zero && objects.TryGetValue (handle, out var o) ? o : null;
		}

		internal static void Forget (IntPtr handle)
		{
			lock (objects)
				objects.Remove (handle);
		}

		public static IntPtr FindClass (string name)
		{
			lock (classes) {
				// Any name gets a handle, registered on first use and reused after that, whereas a
				// real JVM throws for a class it cannot find.
				if (!classes.TryGetValue (name, out var h))
					classes [name] = h = Register (name);
				return h;
			}
		}

		public static IntPtr FindClass (string name, ref IntPtr cache)
		{
			if (cache == IntPtr.Zero)
				cache = FindClass (name);
			return cache;
		}

		public static IntPtr FindClass (Type type) => FindClass (type.FullName);
		public static IntPtr GetObjectClass (IntPtr handle) => FindClass ((Lookup (handle)?.GetType () ?? typeof (object)).FullName);
		public static string GetClassNameFromInstance (IntPtr handle) => (Lookup (handle)?.GetType () ?? typeof (object)).FullName;
		/// <summary>
		/// True for any nonzero handle whatever the class, unlike JNI, which checks the object's
		/// type against the class.
		/// </summary>
		public static bool IsInstanceOf (IntPtr handle, IntPtr klass) => handle != IntPtr.Zero;
		/// <summary>
		/// Gives back the same handle instead of a new global reference, and the two delete methods
		/// below do nothing, so no reference is ever freed.
		/// </summary>
		public static IntPtr NewGlobalRef (IntPtr handle) => handle;
		public static void DeleteGlobalRef (IntPtr handle) { }
		public static void DeleteLocalRef (IntPtr handle) { }
		/// <summary>
		/// The class is ignored, so an equal name and signature give the same ID on every class,
		/// and an unknown method never throws NoSuchMethodError.
		/// </summary>
		public static IntPtr GetMethodID (IntPtr klass, string name, string signature) => FindClass (name + signature);
		public static IntPtr GetStaticMethodID (IntPtr klass, string name, string signature) => FindClass (name + signature);
		public static IntPtr GetFieldID (IntPtr klass, string name, string signature) => FindClass (name + signature);
		public static IntPtr GetStaticFieldID (IntPtr klass, string name, string signature) => FindClass (name + signature);

		/// <summary>
		/// Creates no Java object: every StartCreateInstance and Call overload answers zero, false
		/// or nothing.
		/// </summary>
		public static IntPtr StartCreateInstance (string jniClassName, string signature, params JValue [] args) => IntPtr.Zero;
		public static IntPtr StartCreateInstance (Type type, string signature, params JValue [] args) => IntPtr.Zero;
		public static unsafe IntPtr StartCreateInstance (Type type, string signature, JValue* args) => IntPtr.Zero;
		public static IntPtr StartCreateInstance (IntPtr klass, IntPtr ctor, params JValue [] args) => IntPtr.Zero;
		public static unsafe IntPtr StartCreateInstance (IntPtr klass, IntPtr ctor, JValue* args) => IntPtr.Zero;
		public static void FinishCreateInstance (IntPtr instance, string signature, params JValue [] args) { }
		public static unsafe void FinishCreateInstance (IntPtr instance, string signature, JValue* args) { }
		public static void FinishCreateInstance (IntPtr instance, IntPtr klass, IntPtr ctor, params JValue [] args) { }
		public static unsafe void FinishCreateInstance (IntPtr instance, IntPtr klass, IntPtr ctor, JValue* args) { }

		public static void CallVoidMethod (IntPtr instance, IntPtr method, params JValue [] args) { }
		public static unsafe void CallVoidMethod (IntPtr instance, IntPtr method, JValue* args) { }
		public static void CallStaticVoidMethod (IntPtr klass, IntPtr method, params JValue [] args) { }
		public static unsafe void CallStaticVoidMethod (IntPtr klass, IntPtr method, JValue* args) { }
		public static bool CallStaticBooleanMethod (IntPtr klass, IntPtr method, params JValue [] args) => false;
		public static unsafe bool CallStaticBooleanMethod (IntPtr klass, IntPtr method, JValue* args) => false;
		public static IntPtr CallStaticObjectMethod (IntPtr klass, IntPtr method, params JValue [] args) => IntPtr.Zero;
		public static unsafe IntPtr CallStaticObjectMethod (IntPtr klass, IntPtr method, JValue* args) => IntPtr.Zero;

		public static int GetStaticIntField (IntPtr klass, IntPtr field) => 0;
		public static IntPtr GetObjectField (IntPtr instance, IntPtr field) => IntPtr.Zero;
		public static void SetStaticField (IntPtr klass, IntPtr field, int value) { }
		public static void SetStaticField (IntPtr klass, IntPtr field, IntPtr value) { }
		public static void SetField (IntPtr instance, IntPtr field, IntPtr value) { }
		public static void SetField (IntPtr instance, IntPtr field, int value) { }
		public static void SetField (IntPtr instance, IntPtr field, bool value) { }

		/// <summary>
		/// Only handles made by NewString give a string back; any other handle gives null, where
		/// Xamarin.Android reads the Java string.
		/// </summary>
		public static string GetString (IntPtr handle, JniHandleOwnership transfer) => Lookup (handle) as string;
		public static IntPtr NewString (string value) => value == null ? IntPtr.Zero : Register (value);
		public static IntPtr ToLocalJniHandle (IJavaObject value) => value == null ? IntPtr.Zero : value.Handle;
	}

	public class JavaList<T> : List<T>
	{
		public static IList<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer) => JNIEnv.Lookup (handle) as IList<T>;
	}

	public class JavaDictionary<TKey, TValue> : Dictionary<TKey, TValue>
	{
		public static IDictionary<TKey, TValue> FromJniHandle (IntPtr handle, JniHandleOwnership transfer) => JNIEnv.Lookup (handle) as IDictionary<TKey, TValue>;
	}

	public static class TypeManager
	{
		static readonly Dictionary<string, Type> types = new Dictionary<string, Type> ();

		public static void RegisterPackages (string [] packages, Converter<string, Type> [] lookups) { }

		public static string LookupTypeMapping (string [] mappings, string javaType)
		{
			foreach (var m in mappings) {
				var parts = m.Split (':');
				if (parts.Length == 2 && parts [0] == javaType)
					return parts [1];
			}
			return null;
		}
	}
}
