/*
 * Exposes the static members of the Java class com/leanplum/Leanplum to C# through JNI. Every
 * member follows the same pattern. On first use it looks up a JNI field or method ID against
 * class_ref and caches it in a static IntPtr. It then makes the static JNI call and turns the
 * result into a managed value or wrapper. class_ref resolves the Java class through
 * JNIEnv.FindClass, which keeps the handle in java_class_handle so later lookups reuse it. Managed
 * instances are made only through the protected constructor, when the runtime wraps a Java
 * reference it already holds.
 */
using System;
using System.Collections.Generic;

using Android.Runtime;

namespace Com.Leanplum
{
	/// <summary>
	/// Register maps this C# type to the Java class name, and DoNotGenerateAcw=true means no
	/// Android callable wrapper is emitted for it, so calls go straight to the existing Java class.
	/// </summary>
	[Android.Runtime.Register ("com/leanplum/Leanplum", DoNotGenerateAcw=true)]
	public class Leanplum : Java.Lang.Object
	{
		/// <summary>
		/// As a C# const this value is copied into calling code when it is compiled and is never
		/// read from Java at runtime, so it must be kept equal to the Java PURCHASE_EVENT_NAME by
		/// hand.
		/// </summary>
		[Android.Runtime.Register ("PURCHASE_EVENT_NAME")]
		public const string PurchaseEventName = "Purchase";

		/// <summary>
		/// JNI field IDs for the two static int fields below; each stays IntPtr.Zero until its
		/// property is first read or written.
		/// </summary>
		static IntPtr ACTION_KIND_ACTION_jfieldId;
		static IntPtr ACTION_KIND_MESSAGE_jfieldId;

		/// <summary>
		/// Passed by ref to FindClass, which fills it on the first lookup and hands the stored
		/// handle back on later calls.
		/// </summary>
		internal static IntPtr java_class_handle;

		/// <summary>
		/// Cached JNI method IDs, one for each Java static method wrapped below; each is zero until
		/// the member that uses it runs once, and is then reused for every later call.
		/// </summary>
		static IntPtr id_getContext;
		static IntPtr id_hasStarted;
		static IntPtr id_hasStartedAndRegisteredAsDeveloper;
		static IntPtr id_isInterfaceEditingEnabled;
		static IntPtr id_isLocationCollectionEnabled;
		static IntPtr id_isResourceSyncingEnabled;
		static IntPtr id_isScreenTrackingEnabled;
		static IntPtr id_isTestModeEnabled;
		static IntPtr id_allowInterfaceEditing;
		static IntPtr id_disableLocationCollection;
		static IntPtr id_enableTestMode;
		static IntPtr id_enableVerboseLoggingInDevelopmentMode;
		static IntPtr id_forceContentUpdate;
		static IntPtr id_messageMetadata;
		static IntPtr id_newsfeed;
		static IntPtr id_pauseState;
		static IntPtr id_resumeState;
		static IntPtr id_syncResources;
		static IntPtr id_syncResourcesAsync;
		static IntPtr id_trackAllAppScreens;
		static IntPtr id_variants;

		/// <summary>
		/// Called by the runtime to wrap an existing Java reference; transfer tells the base class
		/// whether the wrapper takes over, copies or leaves alone the incoming reference.
		/// </summary>
		protected Leanplum (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Reads and writes go straight to the Java static field on every access, so nothing is
		/// cached but the field ID; "I" is the JNI type signature for int.
		/// </summary>
		[Android.Runtime.Register ("ACTION_KIND_ACTION")]
		public static int ActionKindAction {
			get {
				// Zero marks an unresolved ID, so the lookup happens only on the first access and
				// the cached ID is used from then on.
				if (ACTION_KIND_ACTION_jfieldId == IntPtr.Zero)
					ACTION_KIND_ACTION_jfieldId = Android.Runtime.JNIEnv.GetStaticFieldID (class_ref, "ACTION_KIND_ACTION", "I");
				return Android.Runtime.JNIEnv.GetStaticIntField (class_ref, ACTION_KIND_ACTION_jfieldId);
			}
			// Writes into the Java static field itself, so the new value is also what Java code
			// and later getter calls see.
			set {
				if (ACTION_KIND_ACTION_jfieldId == IntPtr.Zero)
					ACTION_KIND_ACTION_jfieldId = Android.Runtime.JNIEnv.GetStaticFieldID (class_ref, "ACTION_KIND_ACTION", "I");
				try {
					Android.Runtime.JNIEnv.SetStaticField (class_ref, ACTION_KIND_ACTION_jfieldId, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Mirrors ActionKindAction for the Java field ACTION_KIND_MESSAGE, with its own cached
		/// field ID.
		/// </summary>
		[Android.Runtime.Register ("ACTION_KIND_MESSAGE")]
		public static int ActionKindMessage {
			get {
				if (ACTION_KIND_MESSAGE_jfieldId == IntPtr.Zero)
					ACTION_KIND_MESSAGE_jfieldId = Android.Runtime.JNIEnv.GetStaticFieldID (class_ref, "ACTION_KIND_MESSAGE", "I");
				return Android.Runtime.JNIEnv.GetStaticIntField (class_ref, ACTION_KIND_MESSAGE_jfieldId);
			}
			set {
				if (ACTION_KIND_MESSAGE_jfieldId == IntPtr.Zero)
					ACTION_KIND_MESSAGE_jfieldId = Android.Runtime.JNIEnv.GetStaticFieldID (class_ref, "ACTION_KIND_MESSAGE", "I");
				try {
					Android.Runtime.JNIEnv.SetStaticField (class_ref, ACTION_KIND_MESSAGE_jfieldId, value);
				} finally {
				}
			}
		}

		/// <summary>
		/// Evaluated on every member call; after the first FindClass the handle kept in
		/// java_class_handle is returned, so repeated lookups stay cheap.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return Android.Runtime.JNIEnv.FindClass ("com/leanplum/Leanplum", ref java_class_handle);
			}
		}

		/// <summary>
		/// Tells the Java.Lang.Object base class which Java class this wrapper binds.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		/// <summary>
		/// Managed counterpart of ThresholdClass; both must name the same binding.
		/// </summary>
		protected override Type ThresholdType {
			get { return typeof (Leanplum); }
		}

		/// <summary>
		/// The signature "()Landroid/content/Context;" means no arguments and a Context result;
		/// TransferLocalRef hands the returned local reference to the managed wrapper, which then
		/// owns and releases it.
		/// </summary>
		public static Android.Content.Context Context {
			[Android.Runtime.Register ("getContext", "()Landroid/content/Context;", "GetGetContextHandler")]
			get {
				if (id_getContext == IntPtr.Zero)
					id_getContext = Android.Runtime.JNIEnv.GetStaticMethodID (class_ref, "getContext", "()Landroid/content/Context;");
				try {
					return Java.Lang.Object.GetObject<Android.Content.Context> (Android.Runtime.JNIEnv.CallStaticObjectMethod (class_ref, id_getContext), JniHandleOwnership.TransferLocalRef);
				} finally {
				}
			}
		}

		/// <summary>
		/// "()Z" is a no-argument method returning a Java boolean, and the value is fetched fresh
		/// from Java on each read.
		/// </summary>
		public static bool HasStarted {
			[Android.Runtime.Register ("hasStarted", "()Z", "GetHasStartedHandler")]
			get {
				if (id_hasStarted == IntPtr.Zero)
					id_hasStarted = Android.Runtime.JNIEnv.GetStaticMethodID (class_ref, "hasStarted", "()Z");
				try {
					return Android.Runtime.JNIEnv.CallStaticBooleanMethod (class_ref, id_hasStarted);
				} finally {
				}
			}
		}

		/// <summary>
		/// Queried from Java on each read, as with HasStarted; this wrapper keeps no flag of its
		/// own.
		/// </summary>
		public static bool HasStartedAndRegisteredAsDeveloper {
			[Android.Runtime.Register ("hasStartedAndRegisteredAsDeveloper", "()Z", "GetHasStartedAndRegisteredAsDeveloperHandler")]
			get {
				if (id_hasStartedAndRegisteredAsDeveloper == IntPtr.Zero)
					id_hasStartedAndRegisteredAsDeveloper = Android.Runtime.JNIEnv.GetStaticMethodID (class_ref, "hasStartedAndRegisteredAsDeveloper", "()Z");
				try {
					return Android.Runtime.JNIEnv.CallStaticBooleanMethod (class_ref, id_hasStartedAndRegisteredAsDeveloper);
				} finally {
				}
			}
		}

		public static bool IsInterfaceEditingEnabled {
			[Android.Runtime.Register ("isInterfaceEditingEnabled", "()Z", "GetIsInterfaceEditingEnabledHandler")]
			get {
				if (id_isInterfaceEditingEnabled == IntPtr.Zero)
					id_isInterfaceEditingEnabled = Android.Runtime.JNIEnv.GetStaticMethodID (class_ref, "isInterfaceEditingEnabled", "()Z");
				try {
					return Android.Runtime.JNIEnv.CallStaticBooleanMethod (class_ref, id_isInterfaceEditingEnabled);
				} finally {
				}
			}
		}

		public static bool IsLocationCollectionEnabled {
			[Android.Runtime.Register ("isLocationCollectionEnabled", "()Z", "GetIsLocationCollectionEnabledHandler")]
			get {
				if (id_isLocationCollectionEnabled == IntPtr.Zero)
					id_isLocationCollectionEnabled = Android.Runtime.JNIEnv.GetStaticMethodID (class_ref, "isLocationCollectionEnabled", "()Z");
				try {
					return Android.Runtime.JNIEnv.CallStaticBooleanMethod (class_ref, id_isLocationCollectionEnabled);
				} finally {
				}
			}
		}

		public static bool IsResourceSyncingEnabled {
			[Android.Runtime.Register ("isResourceSyncingEnabled", "()Z", "GetIsResourceSyncingEnabledHandler")]
			get {
				if (id_isResourceSyncingEnabled == IntPtr.Zero)
					id_isResourceSyncingEnabled = Android.Runtime.JNIEnv.GetStaticMethodID (class_ref, "isResourceSyncingEnabled", "()Z");
				try {
					return Android.Runtime.JNIEnv.CallStaticBooleanMethod (class_ref, id_isResourceSyncingEnabled);
				} finally {
				}
			}
		}

		/// <summary>
		/// Same lazy ID lookup and fresh boolean call as the other is-properties.
		/// </summary>
		public static bool IsScreenTrackingEnabled
		{
			[Android.Runtime.Register ("isScreenTrackingEnabled", "()Z", "GetIsScreenTrackingEnabledHandler")]
			get {
				if (id_isScreenTrackingEnabled == IntPtr.Zero)
					id_isScreenTrackingEnabled = Android.Runtime.JNIEnv.GetStaticMethodID (class_ref, "isScreenTrackingEnabled", "()Z");
				try {
					return Android.Runtime.JNIEnv.CallStaticBooleanMethod  (class_ref, id_isScreenTrackingEnabled);
				} finally {
				}
			}
		}

		public static bool IsTestModeEnabled {
			[Android.Runtime.Register ("isTestModeEnabled", "()Z", "GetIsTestModeEnabledHandler")]
			get {
				if (id_isTestModeEnabled == IntPtr.Zero)
					id_isTestModeEnabled = Android.Runtime.JNIEnv.GetStaticMethodID (class_ref, "isTestModeEnabled", "()Z");
				try {
					return Android.Runtime.JNIEnv.CallStaticBooleanMethod (class_ref, id_isTestModeEnabled);
				} finally {
				}
			}
		}

		/// <summary>
		/// "()V" means no arguments and no return value; the empty third Register argument means no
		/// connector, since a static method cannot be overridden from C#.
		/// </summary>
		[Android.Runtime.Register ("allowInterfaceEditing", "()V", "")]
		public static void AllowInterfaceEditing ()
		{
			if (id_allowInterfaceEditing == IntPtr.Zero)
				id_allowInterfaceEditing = Android.Runtime.JNIEnv.GetStaticMethodID (class_ref, "allowInterfaceEditing", "()V");
			try {
				Android.Runtime.JNIEnv.CallStaticVoidMethod (class_ref, id_allowInterfaceEditing);
			} finally {
			}
		}

		/// <summary>
		/// Forwards straight to Java; IsLocationCollectionEnabled reads the resulting state back
		/// from the same class.
		/// </summary>
		[Android.Runtime.Register ("disableLocationCollection", "()V", "")]
		public static void DisableLocationCollection ()
		{
			if (id_disableLocationCollection == IntPtr.Zero)
				id_disableLocationCollection = Android.Runtime.JNIEnv.GetStaticMethodID (class_ref, "disableLocationCollection", "()V");
			try {
				Android.Runtime.JNIEnv.CallStaticVoidMethod (class_ref, id_disableLocationCollection);
			} finally {
			}
		}

		/// <summary>
		/// Forwards to Java; IsTestModeEnabled reports the state afterwards by calling Java again.
		/// </summary>
		[Android.Runtime.Register ("enableTestMode", "()V", "")]
		public static void EnableTestMode ()
		{
			if (id_enableTestMode == IntPtr.Zero)
				id_enableTestMode = Android.Runtime.JNIEnv.GetStaticMethodID (class_ref, "enableTestMode", "()V");
			try {
				Android.Runtime.JNIEnv.CallStaticVoidMethod (class_ref, id_enableTestMode);
			} finally {
			}
		}

		[Android.Runtime.Register ("enableVerboseLoggingInDevelopmentMode", "()V", "")]
		public static void EnableVerboseLoggingInDevelopmentMode ()
		{
			if (id_enableVerboseLoggingInDevelopmentMode == IntPtr.Zero)
				id_enableVerboseLoggingInDevelopmentMode = Android.Runtime.JNIEnv.GetStaticMethodID (class_ref, "enableVerboseLoggingInDevelopmentMode", "()V");
			try {
				Android.Runtime.JNIEnv.CallStaticVoidMethod (class_ref, id_enableVerboseLoggingInDevelopmentMode);
			} finally {
			}
		}

		/// <summary>
		/// Forwards the call with no arguments; this wrapper neither waits for nor reports the
		/// result of the update.
		/// </summary>
		[Android.Runtime.Register ("forceContentUpdate", "()V", "")]
		public static void ForceContentUpdate ()
		{
			if (id_forceContentUpdate == IntPtr.Zero)
				id_forceContentUpdate = Android.Runtime.JNIEnv.GetStaticMethodID (class_ref, "forceContentUpdate", "()V");
			try {
				Android.Runtime.JNIEnv.CallStaticVoidMethod (class_ref, id_forceContentUpdate);
			} finally {
			}
		}

		/// <summary>
		/// The java.util.Map result is wrapped in a JavaDictionary with string keys and Java object
		/// values, and that wrapper takes ownership of the local reference.
		/// </summary>
		[Android.Runtime.Register ("messageMetadata", "()Ljava/util/Map;", "")]
		public static IDictionary<string, Java.Lang.Object> MessageMetadata ()
		{
			if (id_messageMetadata == IntPtr.Zero)
				id_messageMetadata = Android.Runtime.JNIEnv.GetStaticMethodID (class_ref, "messageMetadata", "()Ljava/util/Map;");
			try {
				return Android.Runtime.JavaDictionary<string, Java.Lang.Object>.FromJniHandle (Android.Runtime.JNIEnv.CallStaticObjectMethod (class_ref, id_messageMetadata), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Wraps the returned com/leanplum/Newsfeed object, owning its local reference in the same
		/// way as the Context getter.
		/// </summary>
		[Android.Runtime.Register ("newsfeed", "()Lcom/leanplum/Newsfeed;", "")]
		public static Newsfeed Newsfeed ()
		{
			if (id_newsfeed == IntPtr.Zero)
				id_newsfeed = Android.Runtime.JNIEnv.GetStaticMethodID (class_ref, "newsfeed", "()Lcom/leanplum/Newsfeed;");
			try {
				return Java.Lang.Object.GetObject<Newsfeed> (Android.Runtime.JNIEnv.CallStaticObjectMethod (class_ref, id_newsfeed), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Forwards to the Java pauseState; any state it changes lives on the Java side, and
		/// ResumeState is the matching call exposed here.
		/// </summary>
		[Android.Runtime.Register ("pauseState", "()V", "")]
		public static void PauseState ()
		{
			if (id_pauseState == IntPtr.Zero)
				id_pauseState = Android.Runtime.JNIEnv.GetStaticMethodID (class_ref, "pauseState", "()V");
			try {
				Android.Runtime.JNIEnv.CallStaticVoidMethod (class_ref, id_pauseState);
			} finally {
			}
		}

		[Android.Runtime.Register ("resumeState", "()V", "")]
		public static void ResumeState ()
		{
			if (id_resumeState == IntPtr.Zero)
				id_resumeState = Android.Runtime.JNIEnv.GetStaticMethodID (class_ref, "resumeState", "()V");
			try {
				Android.Runtime.JNIEnv.CallStaticVoidMethod (class_ref, id_resumeState);
			} finally {
			}
		}

		/// <summary>
		/// Both sync calls forward in the same way; this wrapper adds no threading, so whether
		/// either call blocks is decided entirely in Java.
		/// </summary>
		[Android.Runtime.Register ("syncResources", "()V", "")]
		public static void SyncResources ()
		{
			if (id_syncResources == IntPtr.Zero)
				id_syncResources = Android.Runtime.JNIEnv.GetStaticMethodID (class_ref, "syncResources", "()V");
			try {
				Android.Runtime.JNIEnv.CallStaticVoidMethod (class_ref, id_syncResources);
			} finally {
			}
		}

		[Android.Runtime.Register ("syncResourcesAsync", "()V", "")]
		public static void SyncResourcesAsync ()
		{
			if (id_syncResourcesAsync == IntPtr.Zero)
				id_syncResourcesAsync = Android.Runtime.JNIEnv.GetStaticMethodID (class_ref, "syncResourcesAsync", "()V");
			try {
				Android.Runtime.JNIEnv.CallStaticVoidMethod (class_ref, id_syncResourcesAsync);
			} finally {
			}
		}

		/// <summary>
		/// RegisterAttribute is the full name of the same Register attribute used on the other
		/// members, so the binding behaves the same.
		/// </summary>
		[Android.Runtime.RegisterAttribute("trackAllAppScreens", "()V", "")]
		public static void TrackAllAppScreens() {
			if (id_trackAllAppScreens == System.IntPtr.Zero)
				id_trackAllAppScreens = Android.Runtime.JNIEnv.GetStaticMethodID (class_ref, "trackAllAppScreens", "()V");
			try {

				Android.Runtime.JNIEnv.CallStaticVoidMethod (class_ref, id_trackAllAppScreens);
			} finally {
			}
		}

		/// <summary>
		/// The java.util.List result becomes a JavaList whose elements are exposed as string-keyed
		/// dictionaries; ownership of the list reference passes to the JavaList.
		/// </summary>
		[Android.Runtime.Register ("variants", "()Ljava/util/List;", "")]
		public static IList<IDictionary<string, Java.Lang.Object>> Variants ()
		{
			if (id_variants == IntPtr.Zero)
				id_variants = Android.Runtime.JNIEnv.GetStaticMethodID (class_ref, "variants", "()Ljava/util/List;");
			try {
				return Android.Runtime.JavaList<IDictionary<string, Java.Lang.Object>>.FromJniHandle (Android.Runtime.JNIEnv.CallStaticObjectMethod (class_ref, id_variants), JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}
	}
}
