// Stand-in for the Facebook Messenger SDK binding (Xamarin.Facebook.Messenger): the thread parameters of a reply
// (the reply context that the data layer's DittySession holds), read from an intent that Messenger opened the app
// with, and sharing a file to Messenger (an ACTION_SEND intent to Messenger's package; a reply is the activity's result).
using System.Collections.Generic;
using Android.App;
using Android.Content;

namespace Xamarin.Facebook.Messenger
{
	public partial class MessengerThreadParams
	{
		public MessengerThreadParams (string threadToken, string metadata, IList<string> participants)
		{
			ThreadToken = threadToken;
			Metadata = metadata;
			Participants = participants;
		}

		public string ThreadToken { get; }
		public string Metadata { get; }
		public IList<string> Participants { get; }
	}

	public partial class ShareToMessengerParams
	{
		internal ShareToMessengerParams (ShareToMessengerParamsBuilder builder)
		{
			Uri = builder.Uri;
			MimeType = builder.MimeType;
			MetaData = builder.MetaData;
		}

		public Android.Net.Uri Uri { get; }
		public string MimeType { get; }
		public string MetaData { get; }

		public static ShareToMessengerParamsBuilder NewBuilder (Android.Net.Uri uri, string mimeType) => new ShareToMessengerParamsBuilder (uri, mimeType);
	}

	public partial class ShareToMessengerParamsBuilder
	{
		internal ShareToMessengerParamsBuilder (Android.Net.Uri uri, string mimeType)
		{
			Uri = uri;
			MimeType = mimeType;
		}

		public Android.Net.Uri Uri { get; }
		public string MimeType { get; }
		public string MetaData { get; private set; }

		public ShareToMessengerParamsBuilder SetMetaData (string metaData) { MetaData = metaData; return this; }

		public ShareToMessengerParams Build () => new ShareToMessengerParams (this);
	}

	public static partial class MessengerUtils
	{
		const string PackageName = "com.facebook.orca";
		const string ExtraProtocolVersion = "com.facebook.orca.extra.PROTOCOL_VERSION";
		const string ExtraThreadToken = "com.facebook.orca.extra.THREAD_TOKEN";
		const string ExtraMetadata = "com.facebook.orca.extra.METADATA";
		const string ExtraParticipants = "com.facebook.orca.extra.PARTICIPANTS";
		const string CategoryPlatformThread = "com.facebook.orca.category.PLATFORM_THREAD_20150314";
		const int ProtocolVersion = 20150314;

		// The thread of a reply when Messenger opened the app; null for any other intent.
		public static MessengerThreadParams GetMessengerThreadParamsForIntent (Intent intent)
		{
			if (intent?.Categories == null || !intent.Categories.Contains (CategoryPlatformThread))
				return null;
			var participants = intent.GetStringExtra (ExtraParticipants);
			return new MessengerThreadParams (
				intent.GetStringExtra (ExtraThreadToken),
				intent.GetStringExtra (ExtraMetadata),
				string.IsNullOrEmpty (participants) ? new List<string> () : new List<string> (participants.Split (',')));
		}

		// Opens Messenger to share the file into a new thread.
		public static void ShareToMessenger (Activity activity, int requestCode, ShareToMessengerParams shareToMessengerParams)
		{
			// The intent is sent whether or not Messenger is installed, and Android throws
			// ActivityNotFoundException when it is not. The SDK first checks for Messenger and a
			// protocol it supports, and otherwise opens its store page.
			var intent = new Intent (Intent.ActionSend);
			intent.SetFlags (ActivityFlags.GrantReadUriPermission);
			intent.SetPackage (PackageName);
			intent.PutExtra (Intent.ExtraStream, shareToMessengerParams.Uri);
			intent.SetType (shareToMessengerParams.MimeType);
			intent.PutExtra (ExtraProtocolVersion, ProtocolVersion);
			intent.PutExtra (ExtraMetadata, shareToMessengerParams.MetaData);
			activity.StartActivityForResult (intent, requestCode);
		}

		// Answers the Messenger thread that opened the app: the file is the activity's result.
		public static void FinishShareToMessenger (Activity activity, ShareToMessengerParams shareToMessengerParams)
		{
			var result = new Intent ();
			result.SetFlags (ActivityFlags.GrantReadUriPermission);
			result.SetDataAndType (shareToMessengerParams.Uri, shareToMessengerParams.MimeType);
			result.PutExtra (ExtraProtocolVersion, ProtocolVersion);
			result.PutExtra (ExtraMetadata, shareToMessengerParams.MetaData);
			activity.SetResult (Result.Ok, result);
			activity.Finish ();
		}
	}
}
