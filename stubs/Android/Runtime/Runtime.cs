// Stand-in for Android.Runtime's ResourceIdManager and Extensions. The resource designer classes call
// UpdateIdValues before they read ids; the stand-in's ids are the constants compiled into the designer,
// so there is nothing to update. JavaCast is a plain managed cast, as every object here is managed.
namespace Android.Runtime
{
	public static partial class ResourceIdManager
	{
		public static void UpdateIdValues () { }
	}

	public static partial class Extensions
	{
		/// <summary>
		/// A type that does not match gives null here, where Xamarin.Android's JavaCast throws
		/// InvalidCastException.
		/// </summary>
		public static TResult JavaCast<TResult> (this IJavaObject instance) where TResult : class, IJavaObject => instance as TResult;
	}
}
