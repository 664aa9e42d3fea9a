using Android.Content;
using Android.Support.V4.Content;

using Ditty.Common;

using JimBobBennett.MvvmLight.AppCompat;

namespace Ditty_Droid
{
    /// <summary>
    /// Hands a Ditty's video to the Snapchat app of the device. (The Snap Kit core binding holds only
    /// its sign-in interfaces, so the video goes by a share intent to Snapchat's package.)
    /// </summary>
    public class SnapchatService : ISnapchatService
    {
        const string ACTIVITY_SNAPCHAT = "com.snapchat.android";

        public void ShareVideo(string videoPath)
        {
            if (string.IsNullOrEmpty(videoPath))
            {
                return;
            }

            Context context = AppCompatActivityBase.CurrentActivity;
            Java.IO.File file = new Java.IO.File(videoPath);

            Intent share = new Intent(Intent.ActionSend);
            share.SetType("video/*");
            share.PutExtra(Intent.ExtraStream, FileProvider.GetUriForFile(context, context.ApplicationContext.PackageName + ".fileprovider", file));
            share.SetPackage(ACTIVITY_SNAPCHAT);
            context.StartActivity(share);
        }
    }
}
