/*
 * Binds a Java class with a static logout call and a nested class of static int fields, routing
 * each access through JNI. Class references are resolved by name on each class_ref read, with the
 * lookup kept in java_class_handle. The method and field IDs used here are looked up on first use
 * and cached in static fields. The public constructor creates either a plain Java instance or, for
 * a .NET subclass, a Java peer of that subclass.
 */
using System;
using Android.Runtime;

namespace Com.Telmeria.Xamarin {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.telmeria.xamarin']/class[@name='TelmeriaCore']"
	[global::Android.Runtime.Register ("com/telmeria/xamarin/TelmeriaCore", DoNotGenerateAcw=true)]
	public class TelmeriaCore : global::Java.Lang.Object {
		/// <summary>
		/// Passed by reference to FindClass in class_ref, so the class lookup result is kept here
		/// for later reads.
		/// </summary>
		internal static IntPtr java_class_handle;
		/// <summary>
		/// Cached JNI method IDs that start at zero; id_ctor and id_logout are filled on the first
		/// use of the constructor and Logout.
		/// </summary>
		static IntPtr id_ctor;
		static IntPtr id_handlePush_Landroid_content_Context_Landroid_content_Intent_;
		static IntPtr id_handlePush_Landroid_content_Context_Landroid_os_Bundle_;
		static IntPtr id_init_I;
		static IntPtr id_install_Landroid_app_Application_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		static IntPtr id_install_Landroid_app_Application_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_Ljava_util_Map_;
		static IntPtr id_login_Ljava_lang_String_Ljava_lang_String_Ljava_lang_String_;
		static IntPtr id_logout;
		static IntPtr id_registerDeviceToken_Landroid_content_Context_Ljava_lang_String_;
		static IntPtr id_setNameAndEmail_Ljava_lang_String_Ljava_lang_String_;
		static IntPtr id_setSDKLanguage_Ljava_lang_String_;

		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("com/telmeria/xamarin/TelmeriaCore", ref java_class_handle);
			}
		}
		
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}
		
		protected override global::System.Type ThresholdType {
			get { return typeof (TelmeriaCore); }
		}
		
		/// <summary>
		/// Used by the runtime to wrap an existing Java object handle; no new Java object is
		/// created.
		/// </summary>
		protected TelmeriaCore (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.telmeria.xamarin']/class[@name='TelmeriaCore']/constructor[@name='TelmeriaCore' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public TelmeriaCore () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a Java handle is already attached, creation is skipped.
			if (Handle != IntPtr.Zero)
				return;

			try {
				// For a .NET subclass, the Java object must be an instance of the peer class
				// generated for that subclass, so it is created by type. Only an exact
				// TelmeriaCore uses the cached constructor ID of the bound class.
				if (GetType () != typeof (TelmeriaCore)) {
					SetHandle (
							JNIEnv.StartCreateInstance (GetType (), "()V"),
							JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, "()V");
					return;
				}
				if (id_ctor == IntPtr.Zero)
					id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
				SetHandle (
						JNIEnv.StartCreateInstance (class_ref, id_ctor),
						JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
			} finally {
			}
		}

		// Metadata.xml XPath method reference: path="/api/package[@name='com.telmeria.xamarin']/class[@name='TelmeriaCore']/method[@name='logout' and count(parameter)=0]"
		[Register ("logout", "()V", "")]
		public static void Logout ()
		{
			// Logout is static, so it is called on the class reference, not on an instance. Its
			// method ID is resolved once and reused.
			if (id_logout == IntPtr.Zero)
				id_logout = JNIEnv.GetStaticMethodID (class_ref, "logout", "()V");
			try {
				JNIEnv.CallStaticVoidMethod  (class_ref, id_logout);
			} finally {
			}
		}

		// Metadata.xml XPath class reference: path="/api/package[@name='com.telmeria.xamarin']/class[@name='TelmeriaCore.HSApiProviderIdentifier']"
		[global::Android.Runtime.Register ("com/telmeria/xamarin/TelmeriaCore$HSApiProviderIdentifier", DoNotGenerateAcw=true)]
		public class HSApiProviderIdentifier : global::Java.Lang.Object {


			// Metadata.xml XPath field reference: path="/api/package[@name='com.telmeria.xamarin']/class[@name='TelmeriaCore.HSApiProviderIdentifier']/field[@name='ALL']"
			[Register ("ALL")]
			public static int All {
				// Each read goes straight to the Java static field, so changes made from Java or
				// through the setter are seen at once. The field ID is looked up on the first
				// access by either getter or setter.
				get {
					if (ALL_jfieldId == IntPtr.Zero)
						ALL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ALL", "I");
					return JNIEnv.GetStaticIntField  (class_ref, ALL_jfieldId);
				}
				set  {
					if (ALL_jfieldId == IntPtr.Zero)
						ALL_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "ALL", "I");
					try {
						JNIEnv.SetStaticField (class_ref, ALL_jfieldId, value);
					} finally {
					}
				}
			}
			/// <summary>
			/// Shared by the getter and setter of All; zero means it has not been looked up yet.
			/// </summary>
			static IntPtr ALL_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.telmeria.xamarin']/class[@name='TelmeriaCore.HSApiProviderIdentifier']/field[@name='CAMPAIGNS']"
			[Register ("CAMPAIGNS")]
			public static int Campaigns {
				// Same lazy field-ID pattern as All, here for the CAMPAIGNS field.
				get {
					if (CAMPAIGNS_jfieldId == IntPtr.Zero)
						CAMPAIGNS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CAMPAIGNS", "I");
					return JNIEnv.GetStaticIntField  (class_ref, CAMPAIGNS_jfieldId);
				}
				set  {
					if (CAMPAIGNS_jfieldId == IntPtr.Zero)
						CAMPAIGNS_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "CAMPAIGNS", "I");
					try {
						JNIEnv.SetStaticField (class_ref, CAMPAIGNS_jfieldId, value);
					} finally {
					}
				}
			}
			static IntPtr CAMPAIGNS_jfieldId;

			// Metadata.xml XPath field reference: path="/api/package[@name='com.telmeria.xamarin']/class[@name='TelmeriaCore.HSApiProviderIdentifier']/field[@name='SUPPORT']"
			[Register ("SUPPORT")]
			public static int Support {
				// Same pattern again, for the SUPPORT field.
				get {
					if (SUPPORT_jfieldId == IntPtr.Zero)
						SUPPORT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SUPPORT", "I");
					return JNIEnv.GetStaticIntField  (class_ref, SUPPORT_jfieldId);
				}
				set  {
					if (SUPPORT_jfieldId == IntPtr.Zero)
						SUPPORT_jfieldId = JNIEnv.GetStaticFieldID (class_ref, "SUPPORT", "I");
					try {
						JNIEnv.SetStaticField (class_ref, SUPPORT_jfieldId, value);
					} finally {
					}
				}
			}
			static IntPtr SUPPORT_jfieldId;

			/// <summary>
			/// The nested class is a distinct Java class, named with a $ separator, so it keeps its
			/// own handle cache. Its class_ref hides the outer one inside this type, so the field
			/// accessors above resolve against the nested class.
			/// </summary>
			internal static IntPtr java_class_handle;
			internal static IntPtr class_ref {
				get {
					return JNIEnv.FindClass ("com/telmeria/xamarin/TelmeriaCore$HSApiProviderIdentifier", ref java_class_handle);
				}
			}
			
			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}
			
			protected override global::System.Type ThresholdType {
				get { return typeof (TelmeriaCore.HSApiProviderIdentifier); }
			}
			
			/// <summary>
			/// The only constructor shown here wraps an existing handle, so instances come from
			/// Java objects rather than being created from .NET.
			/// </summary>
			protected HSApiProviderIdentifier (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

		}

	}
}
