using System;
using System.Collections.Generic;
using System.Net.Http;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Database;
using Android.Graphics;
using Android.Media;
using Android.OS;
using Android.Provider;
using Android.Widget;
using Android.Text;
using Android.Bluetooth;
using Android.Telephony;
using Android.Util;
using Android.Net;
using Android.Support.V4.Content;
using Android.Text.Format;

using JimBobBennett.MvvmLight.AppCompat;

using CommonServiceLocator;
using MoonlightGames.Net;
using Ditty.Common;
using Ditty.Common.Enums;
using Ditty.DAL;
using Ditty.DL;
using Ditty.ViewModel;
using Ditty.ServiceAccessLayer;
using Ditty.SAL;
using Ditty_Droid;

namespace Ditty.Droid
{
    public class ShareVideo : IShareVideo
    {
        /// <summary>
        /// Package names used by SetSharePackage: each is compared with a resolved activity's task
        /// affinity and, when nothing matches, set directly as the intent's target package.
        /// </summary>
        const string ACTIVITY_FACEBOOK = "com.facebook.katana";
        const string ACTIVITY_TWITTER = "com.twitter.android";
        const string ACTIVITY_INSTAGRAM = "com.instagram.android";
        const string ACTIVITY_TEXT = "android.task.mms";
        const string ACTIVITY_EMAIL = "com.google.android.gm";
        const string ACTIVITY_GMAIL = "com.google.android.gm";
        /// <summary>
        /// Folder name used under DCIM for gallery copies and as the prefix of the per-account
        /// private folder; GetVideoList also skips any video whose path contains this name followed
        /// by a slash.
        /// </summary>
        const string DITTY_DIRECTORY = "Ditty";
        /// <summary>
        /// Prefix of the per-account folder that holds copies waiting for public upload.
        /// </summary>
        const string UPLOAD_DIRECTORY = "DittyUploads";

        /// <summary>
        /// Activity that was current when this object was built; share intents, the clipboard and
        /// FileProvider URIs all use it for the life of the object.
        /// </summary>
        private Context context;
        private PackageManager manager;
        /// <summary>
        /// Path of the last copy saved under DCIM by SaveVideoToDevice; while it is non-empty,
        /// later calls reuse it instead of copying again, and only Clear empties it.
        /// </summary>
        private string cameraFilePath;

        /// <summary>
        /// Holds a thumbnail bitmap only briefly inside GetThumbnailPath, where it is disposed and
        /// set back to null.
        /// </summary>
        private Bitmap dataHolder;

        /// <summary>
        /// Task of the upload started by FinishUploadPublic, null when none is running;
        /// GetUploadTask hands it out so other code can await the same upload.
        /// </summary>
        private Task<DittyVideo> uploadTask;
        private string uploadVideoName;
        /// <summary>
        /// Failure flags read through UploadFailed, SavePrivateFailed and SavePublicFailed; each is
        /// set false when its operation starts its work and true on its failure paths.
        /// </summary>
        private bool _uploadFailed;
        private bool _savePrivateFailed;
        private bool _savePublicFailed;

        /// <summary>
        /// These properties resolve their service or view model on each access rather than caching
        /// it.
        /// </summary>
        public IMessengerService MessengerService => ServiceLocator.Current.GetInstance<IMessengerService>();
        public DittyFeedViewModel DittyFeedVM => App.Locator.DittyFeed;
        public ShareViewModel ShareVM => App.Locator.Share;
        public MainPageViewModel MainFeedVM => App.Locator.MainFeed;
        public EnhanceViewModel EnhanceVM => App.Locator.Enhance;

        public ShareVideo()
        {
            // An activity must be current at construction, because the package manager is read
            // from it immediately.
            context = AppCompatActivityBase.CurrentActivity;
            manager = context.PackageManager;

            Clear();
        }

        public void Clear()
        {
            cameraFilePath = string.Empty;
        }

        /// <summary>
        /// Fills ExternalVideoList with the external MediaStore videos that are not in a Ditty
        /// folder, then calls Finish. Duration comes first from the MediaStore column in
        /// milliseconds divided by 1000 (12500 becomes 12.5 seconds), and is replaced by the file's
        /// own metadata duration when that read succeeds.
        /// </summary>
        public void GetVideoList()
        {
            ContentResolver contentResolver = context.ContentResolver;
            // The order of this array matters: the indexes below (6 for the file path, 2 title, 3
            // date modified, 1 duration) refer to positions in it, and GetInt(0) reads the id.
            string[] projection = { MediaStore.Video.Media.InterfaceConsts.Id,
                                    MediaStore.Video.Media.InterfaceConsts.Duration,
                                    MediaStore.Video.Media.InterfaceConsts.Title,
                                    MediaStore.Video.Media.InterfaceConsts.DateModified,
                                    MediaStore.Video.Media.InterfaceConsts.DisplayName,
                                    MediaStore.Video.Media.InterfaceConsts.Resolution,
                                    MediaStore.Video.Media.InterfaceConsts.Data
            };
            ICursor cursor = contentResolver.Query(MediaStore.Video.Media.ExternalContentUri, projection, null, null, null);

            // An empty result skips the loop, but the cursor is still closed and Finish is still
            // called.
            if (cursor.MoveToFirst())
            {
                bool going = true;
                while (going)
                {
                    int id = cursor.GetInt(0);
                    string path = cursor.GetString(cursor.GetColumnIndex(projection[6]));
                    string title = cursor.GetString(cursor.GetColumnIndex(projection[2]));
                    long time = cursor.GetLong(cursor.GetColumnIndex(projection[3]));

                    float duration = cursor.GetLong(cursor.GetColumnIndex(projection[1])) / 1000f;
                    string key = id.ToString();
                    // This check keeps the app's own saved copies out of the list.
                    if (path.Contains(DITTY_DIRECTORY + "/") == false)
                    {
                        try
                        {
                            // The file is opened and its descriptor passed to the retriever; any
                            // failure here, such as a missing file or no duration tag, is logged
                            // and the MediaStore duration is kept.
                            using (Java.IO.FileInputStream fs = new Java.IO.FileInputStream(path))
                            {
                                MediaMetadataRetriever retriever = new MediaMetadataRetriever();
                                try
                                {
                                    retriever.SetDataSource(fs.FD);
                                    duration = float.Parse(retriever.ExtractMetadata(MetadataKey.Duration)) / 1000f;
                                }
                                finally
                                {
                                    // Release frees the native retriever even when parsing throws.
                                    retriever.Release();
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            Locator.CrashLogService.Log("Can't find length of video file " + path + ": " + e.StackTrace);
                        }

                        // The key is the MediaStore id as text; GetThumbnailPath and
                        // GetThumbnailBitmap parse it back to a number.
                        ExternalVideoList.AddVideo(new ExternalVideo(path, title, time, duration, key));
                    }
                    going = cursor.MoveToNext();
                }
            }
            cursor.Close();
            ExternalVideoList.Finish();
        }

        /// <summary>
        /// Returns the file path of the micro thumbnail for the video whose MediaStore id is key,
        /// or an empty string when none is found. It first asks MediaStore to generate the
        /// thumbnail, then queries the external thumbnail table, then the internal one.
        /// </summary>
        public string GetThumbnailPath(string key)
        {
            ContentResolver contentResolver = context.ContentResolver;
            string[] projection = { MediaStore.Video.Media.InterfaceConsts.Data,
                                    MediaStore.Video.Thumbnails.VideoId,
                                    MediaStore.Video.Media.InterfaceConsts.Id};

            // We need to call getThumbnail in order to create a jpg thumbnail
            // if it doesn't exist.
            int id;
            if (dataHolder == null)
            {
                // A key that is not an integer skips generation, but the queries below still run
                // with it.
                if (Int32.TryParse(key, out id))
                {
                    dataHolder = MediaStore.Video.Thumbnails.GetThumbnail(contentResolver, (long)id, VideoThumbnailKind.MicroKind, null);
                    // Only the side effect of generating the thumbnail is needed, so the bitmap is
                    // released at once.
                    dataHolder.Dispose();
                    dataHolder = null;
                }
            }

            // video_id is matched against key passed as a selection argument, and only the first
            // row is read.
            var cursor = contentResolver.Query(MediaStore.Video.Thumbnails.ExternalContentUri, projection, "video_id = ?", new string[] { key }, null);
            string thumbnailPath = string.Empty;
            if (cursor.MoveToFirst())
            {
                thumbnailPath = cursor.GetString(cursor.GetColumnIndex(MediaStore.Video.Media.InterfaceConsts.Data));

            }
            cursor.Close();


            // The internal thumbnail table is tried only when the external one gave no row or an
            // empty path.
            if (string.IsNullOrEmpty(thumbnailPath))
            {
                cursor = contentResolver.Query(MediaStore.Video.Thumbnails.InternalContentUri, projection, "video_id = ?", new string[] { key }, null);
                if (cursor.MoveToFirst())
                {
                    thumbnailPath = cursor.GetString(cursor.GetColumnIndex(MediaStore.Video.Media.InterfaceConsts.Data));
                }
                cursor.Close();
            }

            return thumbnailPath;
        }

        /// <summary>
        /// Returns a micro thumbnail bitmap for the MediaStore id in key, or null when the key is
        /// not an integer or the lookup throws.
        /// </summary>
        public Bitmap GetThumbnailBitmap(string key)
        {
            ContentResolver contentResolver = context.ContentResolver;
            try
            {
                int id;
                if (Int32.TryParse(key, out id))
                {
                    return MediaStore.Video.Thumbnails.GetThumbnail(contentResolver, (long)id, VideoThumbnailKind.MicroKind, null);
                }
            }

            catch (Exception e)
            {
                Locator.CrashLogService.Log(e.Message + "\n" + e.StackTrace);
            }
            return null;
        }

        public void SetSafeImageWithThumbnail(string key)
        {
        }

        /// <summary>
        /// Inserts the current local time before the extension as
        /// _month_day_year_hour_minute_second, with the year cut to its last two digits, so
        /// "clip.mp4" becomes "clip_MM_DD_YY_HH_MM_SS.mp4" with the fields filled in. Only the text
        /// before the first dot and the piece right after it are kept, so "my.clip.mp4" yields
        /// "my_&lt;stamp&gt;.clip".
        /// </summary>
        private static string AppendTimestamp(string filename)
        {
            var current = new Time();
            current.SetToNow();

            var filenameArray = filename.Split(new[] { '.' });
            // The two-digit year is computed in C# and spliced into the format string as digits,
            // while Time.Format fills in the percent codes.
            string timestamp = current.Format("_%m_%d_" + (current.Year % 100) + "_%H_%M_%S");

            string finalName = filenameArray[0] + timestamp;

            if (filenameArray.Length > 1)
            {
                finalName = finalName + "." + filenameArray[1];
            }


            return finalName;
        }

        /// <summary>
        /// Shows the dialog on the UI thread, passing the share type as the second argument.
        /// </summary>
        private void DisplayNotAvailable(string shareType)
        {
            AppCompatDispatcherHelper.CheckBeginInvokeOnUI(() =>
            {
                Locator.DialogService.ShowMessageBox("This service is not available", shareType);
            });
        }

        /// <summary>
        /// Copies shareVideoPath into DCIM/Ditty under a timestamped name, asks the media scanner
        /// to index the copy, and returns its path. If a copy was already made since Clear, nothing
        /// is copied and the earlier path is returned whatever shareVideoPath is. Returns an empty
        /// string when the copy fails or anything throws.
        /// </summary>
        public string SaveVideoToDevice(string shareVideoPath)
        {
            try
            {
                if (string.IsNullOrEmpty(cameraFilePath) && !string.IsNullOrEmpty(shareVideoPath))
                {
                    cameraFilePath = PrepareVideoFilePath(shareVideoPath);
                    if (!string.IsNullOrEmpty(cameraFilePath))
                    {
                        if (!CopyOrShowError(shareVideoPath, cameraFilePath))
                        {
                            return string.Empty;
                        }

                        // Scanning makes the new file show up in the gallery and in MediaStore
                        // queries.
                        MediaScannerConnection.ScanFile(Android.App.Application.Context, new string[] { cameraFilePath }, null, null);
                    }
                }
            }
            catch (Exception e)
            {
                Locator.CrashLogService.Log(e.Message + "\n" + e.StackTrace);
                return string.Empty;
            }

            return cameraFilePath;
        }

        /// <summary>
        /// Writes videoBytes to a timestamped DCIM/Ditty path and indexes it; when DCIM is
        /// unavailable, nothing is written and null is returned.
        /// </summary>
        private string WriteVideoBytesToGallery(string videoName, byte [] videoBytes)
        {
            string filePath = PrepareVideoFilePath(videoName);
            if (!string.IsNullOrEmpty(filePath))
            {
                System.IO.File.WriteAllBytes(filePath, videoBytes);
                MediaScannerConnection.ScanFile(Android.App.Application.Context, new string[] { filePath }, null, null);
            }

            return filePath;
        }

        /// <summary>
        /// Builds DCIM/Ditty/&lt;name with timestamp&gt;, creating the folder and deleting any file
        /// already at that path so the following copy does not hit an existing file. Returns null
        /// when the public DCIM directory is unavailable.
        /// </summary>
        private string PrepareVideoFilePath(string shareVideoPath)
        {
            var videoName = System.IO.Path.GetFileName(shareVideoPath);
            string destPath = null;

            videoName = AppendTimestamp(videoName);

            Java.IO.File directory = Android.OS.Environment.GetExternalStoragePublicDirectory(Android.OS.Environment.DirectoryDcim);
            if (directory != null)
            {
                directory = new Java.IO.File(directory.AbsolutePath, DITTY_DIRECTORY);
                directory.Mkdirs();

                destPath = System.IO.Path.Combine(directory.AbsolutePath, videoName);
                if (System.IO.File.Exists(destPath))
                {
                    System.IO.File.Delete(destPath);
                }
            }

            return destPath;
        }

        /// <summary>
        /// Same scheme as PrepareVideoFilePath, but under destPath, which is created if it is
        /// missing.
        /// </summary>
        private string PrepareVideoPostFilePath(string shareVideoPath, string destPath)
        {
            var videoName = System.IO.Path.GetFileName(shareVideoPath);
            videoName = AppendTimestamp(videoName);

            string saveName = null;
            Java.IO.File directory = new Java.IO.File(destPath);
            if (directory != null)
            {
                directory.Mkdirs();

                saveName = System.IO.Path.Combine(directory.AbsolutePath, videoName);
                if (System.IO.File.Exists(saveName))
                {
                    System.IO.File.Delete(saveName);
                }
            }

            return saveName;
        }

        /// <summary>
        /// Destination inside the per-account private folder from GetVideoPrivatePath.
        /// </summary>
        private string PrepareVideoPrivateFilePath(string shareVideoPath)
        {
            return PrepareVideoPostFilePath(shareVideoPath, GetVideoPrivatePath());
        }

        /// <summary>
        /// Destination inside the per-account upload folder from GetVideoUploadPath.
        /// </summary>
        private string PrepareVideoUploadFilePath(string shareVideoPath)
        {
            return PrepareVideoPostFilePath(shareVideoPath, GetVideoUploadPath());
        }

        /// <summary>
        /// Returns &lt;app external files dir&gt;/&lt;basename&gt;&lt;accountId&gt;, with no
        /// separator between the two parts: basename "Ditty" with account "42" gives ".../Ditty42",
        /// and with no session just ".../Ditty". Returns empty when external files storage is
        /// unavailable, and does not create the folder.
        /// </summary>
        private string GetVideoPath(string basename)
        {
            Java.IO.File videoFileDir = Application.Context.GetExternalFilesDir(null);
            if (videoFileDir != null)
            {
                string accountId = SessionManager.Instance.UserSession != null ? SessionManager.Instance.UserSession.AccountId : string.Empty;
                videoFileDir = new Java.IO.File(videoFileDir.AbsolutePath, basename + accountId);
                return videoFileDir.AbsolutePath;
            }
            return string.Empty;
        }

        public string GetVideoPrivatePath()
        {
            return GetVideoPath(DITTY_DIRECTORY);
        }

        public string GetVideoUploadPath()
        {
            return GetVideoPath(UPLOAD_DIRECTORY);
        }

        /// <summary>
        /// Cache paths stay absolute here, so both conversions return their input unchanged.
        /// </summary>
        public string ConvertToRelativeCachePath(string abspath)
        {
            return abspath;
        }

        public string ConvertToAbsoluteCachePath(string relpath)
        {
            return relpath;
        }

        /// <summary>
        /// Writes a JPEG thumbnail at quality 90 next to filePath, named by replacing ".mp4" with
        /// ".jpg". It is taken from the sync frame nearest 1000*1000/30 = 33333 microseconds into
        /// the video. FileMode.CreateNew throws if that jpg already exists; the callers catch this
        /// and mark their save as failed. Returns the thumbnail path.
        /// </summary>
        private string PrepareVideoThumbnail(string filePath)
        {
            string thumbName = filePath.Replace(".mp4", ".jpg");

            MediaMetadataRetriever media = new MediaMetadataRetriever();
            media.SetDataSource(filePath);

            Bitmap snap = media.GetFrameAtTime(1000 * 1000 / 30, Option.ClosestSync);
            media.Release();

            FileStream stream = new FileStream(thumbName, FileMode.CreateNew);
            snap.Compress(Bitmap.CompressFormat.Jpeg, 90, stream);
            stream.Close();

            return thumbName;
        }

        /// <summary>
        /// Builds an ACTION_SEND intent for a video. Unless voting is true, the file is first
        /// copied to DCIM through SaveVideoToDevice and that copy is shared; with voting, the given
        /// path is used as it is. Returns null when there is no path to share. With addExtraHashTag
        /// the text is HTML crediting the app plus the current song's extra hashtag; otherwise it
        /// is plain text naming the feed video's creator and the signed-in user.
        /// </summary>
        private Intent SetupShareIntent(string shareVideoPath, bool addExtraHashTag = false, bool voting = false)
        {
            string userName = string.Empty;
            string commUserName = string.Empty;

            if (!voting)
            {
                shareVideoPath = SaveVideoToDevice(shareVideoPath);
            }

            if (string.IsNullOrEmpty(shareVideoPath))
            {
                return null;
            }

            Java.IO.File file = new Java.IO.File(shareVideoPath);

            Intent share = new Intent(Intent.ActionSend);
            share.SetType("video/*");

            // Either lookup can find nothing, which leaves that name empty in the message.
            var user = DittyDataDictionary.GetUserItem(SessionManager.Instance.UserSession?.AccountId);
            user?.SetCellData();
            if (user != null)
            {
                userName = user.Username;
            }

            var commUser = DittyDataDictionary.GetUserItem(ShareVM.FeedShareVideo?.CreatorId);
            commUser?.SetCellData();
            if (commUser != null)
            {
                commUserName = commUser.Username;
            }

            // The file is exposed through FileProvider with the authority
            // "<package>.fileprovider", so the receiving app gets a content URI instead of a raw
            // path; GetUriForFile throws if no provider with that authority is configured.
            Android.Net.Uri contentURI = FileProvider.GetUriForFile(context, context.ApplicationContext.PackageName + ".fileprovider", file);
            share.PutExtra(Intent.ExtraStream, contentURI);

            if (addExtraHashTag)
            {
                string htmlString;
                // An empty hashtag leaves only the credit line.
                if (Ditty.Common.DittySession.Instance.CurrentSong.ExtraHashTag != string.Empty)
                {
                    htmlString = "<p>Sent from <a href=\"http://share.example\">#Ditty</a> - " + Ditty.Common.DittySession.Instance.CurrentSong.ExtraHashTag + "</p>";
                }
                else
                {
                    htmlString = "<p>Sent from <a href=\"http://share.example\">#Ditty</a></p>";
                }
                share.PutExtra(Intent.ExtraText, Html.FromHtml(htmlString));
            }
            else
            {
                share.PutExtra(Intent.ExtraText, "Check out this ditty from @" + commUserName + ".Ditty is an app that sings your texts! Download it and follow me  @" + userName + "! http://share.example");
            }

            share.PutExtra(Intent.ExtraTitle, "Check out this ditty!");
            share.PutExtra(Intent.ExtraSubject, "Check out this ditty!");

            return share;
        }

        private Intent SetupShareIntentEmail(string shareVideoPath)
        {
            return SetupShareIntent(shareVideoPath, true);
        }

        /// <summary>
        /// Points the intent at one app. With lookup, each activity able to handle the intent is
        /// checked for a task affinity equal to activityName, and the first match's package is
        /// used; if none matches, activityName itself is set as the package. Once a package is set,
        /// QueryIntentActivities returns only activities from it, which is what ServiceAvailable
        /// relies on.
        /// </summary>
        private void SetSharePackage(Intent share, string activityName, bool lookup = false)
        {
            ResolveInfo info = null;
            if (lookup == true)
            {
                foreach (ResolveInfo result in manager.QueryIntentActivities(share, 0))
                {
                    if (result.ActivityInfo.TaskAffinity == activityName)
                    {
                        info = result;
                        break;
                    }
                }
            }
            share.SetPackage(info != null ? info.ActivityInfo.PackageName : activityName);
        }

        /// <summary>
        /// True when at least one activity can handle the intent as it stands, including any
        /// package restriction.
        /// </summary>
        private bool ServiceAvailable(Intent share)
        {
            return (manager.QueryIntentActivities(share, 0).Count > 0);
        }

        /// <summary>
        /// The share is tracked before availability is checked, so an unavailable service is still
        /// recorded. The method then launches the intent and marks the session as shared, or shows
        /// the not-available dialog.
        /// </summary>
        private void StartShare(Intent share, string name)
        {
            TrackShareSent(name);

            if (ServiceAvailable(share))
            {
                context.StartActivity(share);
                DittySession.Instance.DittyShared = true;
            }
            else
            {
                DisplayNotAvailable(name);
            }
        }

        /// <summary>
        /// Reads the whole file at videoName into memory and passes the bytes to the Messenger
        /// service on the UI thread. If reading fails, the error is logged and the call still goes
        /// ahead with null bytes; the session is marked as sent to Facebook either way.
        /// </summary>
        public void ShareMessenger(string videoName)
        {
            byte[] videoBytes = null;
            try
            {
                System.IO.Stream stream = new FileStream(videoName, FileMode.Open);
                if (stream == null)
                {
                    return;    
                }

                using (BinaryReader Reader = new BinaryReader(stream))
                {
                    // The length is cast to int, so the whole file must fit in a single int-sized
                    // read.
                    videoBytes = Reader.ReadBytes((int)stream.Length);
                }
            }
            catch(Exception e) 
            {
                Locator.CrashLogService.Log(e.Message + "\n" + e.StackTrace);
            }

            AppCompatDispatcherHelper.CheckBeginInvokeOnUI(() =>
            {
                this.MessengerService.ShareVideo(string.Empty, videoBytes);
            });
            DittySession.Instance.DittySentToFB = true;
            TrackShareSent("Messenger");
        }

        /// <summary>
        /// Twitter, Facebook and Instagram share the same flow: save a DCIM copy, build the
        /// plain-text intent, target the app, then launch it or report it unavailable.
        /// </summary>
        public void ShareTwitter(string videoName)
        {
            Intent share = SetupShareIntent(videoName);
            SetSharePackage(share, ACTIVITY_TWITTER, true);
            StartShare(share, "Twitter");
        }
        public void ShareFacebook(string videoName)
        {
            Intent share = SetupShareIntent(videoName);
            SetSharePackage(share, ACTIVITY_FACEBOOK, true);
            StartShare(share, "Facebook");
        }

        public void ShareInstagram(string videoName)
        {
            Intent share = SetupShareIntent(videoName);
            SetSharePackage(share, ACTIVITY_INSTAGRAM, true);
            StartShare(share, "Instagram");
        }

        /// <summary>
        /// SMS and email both get the HTML hashtag text instead of the plain invitation.
        /// </summary>
        public void ShareText(string videoName)
        {
            Intent share = SetupShareIntent(videoName, true);
            SetSharePackage(share, ACTIVITY_TEXT, true);
            StartShare(share, "SMS");
        }

        public void ShareEmail(string videoName)
        {
            Intent share = SetupShareIntentEmail(videoName);
            SetSharePackage(share, ACTIVITY_GMAIL, true);
            StartShare(share, "Email");
        }

        /// <summary>
        /// The saved toast is shown even when SaveVideoToDevice returned an empty path.
        /// </summary>
        public void SaveToCameraRoll(string videoName)
        {
            TrackShareSent("Camera Roll");
            SaveVideoToDevice(videoName);
            AppCompatDispatcherHelper.CheckBeginInvokeOnUI(() =>
            {
                Toast.MakeText(AppCompatActivityBase.CurrentActivity, Resource.String.message_ditty_saved_to_gallery, ToastLength.Long).Show();
            });
        }

        public void DisplayThumbnail(string videoName)
        {
        }

        /// <summary>
        /// Only saves the DCIM copy and tracks the event; no intent is started.
        /// </summary>
        public void SaveIMessages(string videoName)
        {
            TrackShareSent("IMessages");
            SaveVideoToDevice(videoName);
        }

        /// <summary>
        /// The original path, not a DCIM copy, goes to the Snapchat service.
        /// </summary>
        public void ShareSnapchat(string videoName)
        {
            TrackShareSent("Snapchat");
            Locator.SnapchatService.ShareVideo(videoName);
        }

        /// <summary>
        /// Copies videoName into the per-account private folder, writes its thumbnail, records it
        /// through DittyVideoManager, reloads it as a local document and adds it to the main feed,
        /// then increments the ditty count. Its Id is set to its VideoUrl. A failed copy or any
        /// exception sets the private-save failure flag.
        /// </summary>
        public void SavePrivate(string videoName)
        {
            try
            {
                _savePrivateFailed = false;
                if (!string.IsNullOrEmpty(videoName))
                {
                    string dstFile = PrepareVideoPrivateFilePath(videoName);
                    if (!string.IsNullOrEmpty(dstFile) && !CopyOrShowError(videoName, dstFile))
                    {
                        _savePrivateFailed = true;
                        return;
                    }

                    string thumbName = PrepareVideoThumbnail(dstFile);

                    DittyVideoManager.Instance.SavePrivateDittyVideo(dstFile, thumbName);
                    // The stored document is looked up by the relative form of the destination
                    // path given by DittyVideo.ToRelativePath.
                    var privateVideo = new DittyVideo(DataAccess.Instance.CbManager.GetLocalDoc(DittyVideo.ToRelativePath(dstFile)));
                    privateVideo.Id = privateVideo.VideoUrl;
                    MainFeedVM.AddSavedPrivateVideo(privateVideo);
                    IncrementDittyCountAndReport();

                    TrackShareSent("PrivateDitty", true);
                }
            }
            catch (Exception e)
            {
                _savePrivateFailed = true;
                Locator.CrashLogService.Log(e.Message + "\n" + e.StackTrace);
            }
        }

        /// <summary>
        /// Copies a file and returns true on success. On an IOException it removes any partial
        /// destination, logs the error, shows the out-of-room message on the UI thread and returns
        /// false. Other exception types are not caught here and reach the caller.
        /// </summary>
        private bool CopyOrShowError(string copyFromPath, string copyToPath)
        {
            try
            {
                System.IO.File.Copy(copyFromPath, copyToPath);
            }
            catch (IOException e)
            {
                try
                {
                    if (System.IO.File.Exists(copyToPath))
                    {
                        System.IO.File.Delete(copyToPath);
                    }
                }
                catch (Exception error)
                {
                    Locator.CrashLogService.Log(error.Message + "\n" + error.StackTrace);
                }
                Locator.CrashLogService.Log(e.Message + "\n" + e.StackTrace);
                AppCompatDispatcherHelper.CheckBeginInvokeOnUI(() =>
                {
                    string title = Locator.StringService.GetString("alert_not_enough_room_on_device_title");
                    string message = Locator.StringService.GetString("alert_not_enough_room_on_device_message");
                    Locator.DialogService.ShowMessage(message, title);
                });
                return false;
            }
            return true;
        }

        /// <summary>
        /// First half of a public post: copies videoName into the per-account upload folder, writes
        /// a thumbnail, and builds a local video marked Uploading, with zeroed counters and the
        /// selected GIF type. That video is handed to the feed view models as the pending upload;
        /// the network upload happens later in FinishUploadPublic. Failures set the public-save
        /// flag.
        /// </summary>
        public void UploadPublic(string videoName)
        {
            try
            {
                _savePublicFailed = false;
                if (!string.IsNullOrEmpty(videoName))
                {
                    string dstFile = PrepareVideoUploadFilePath(videoName);
                    if (!string.IsNullOrEmpty(dstFile) && !CopyOrShowError(videoName, dstFile))
                    {
                        _savePublicFailed = true;
                        return;
                    }

                    string thumbName = PrepareVideoThumbnail(dstFile);

                    var localVideo = DittyVideoManager.Instance.PreparePublicDittyVideo(dstFile, thumbName);
                    localVideo.UploadStatus = UploadStatus.Uploading;
                    localVideo.GiphyType = EnhanceVM.SelectedGifType;
                    localVideo.PlayCount = 0;
                    localVideo.LikeCount = 0;
                    localVideo.ShareCount = 0;

                    // The main feed wrapper is created if it is missing, before the pending video
                    // is set on the view models.
                    if(MainFeedVM.MainFeedListModel == null)
                    {
                        MainFeedVM.CreateWrapper();
                    }

                    localVideo.ProcessDittyComments();

                    DittyFeedVM.PendingVideoUpload = localVideo;
                    MainFeedVM.VideoToUpload = localVideo;
                }
            }
            catch (Exception e)
            {
                _savePublicFailed = true;
                Locator.CrashLogService.Log(e.Message + "\n" + e.StackTrace);
            }
        }

        /// <summary>
        /// Second half of a public post. It waits while the share page is showing, then uploads
        /// localVideo, merges the server result into it, marks it Done, and increments the ditty
        /// count. During the upload, GetUploadVideoName and GetUploadTask expose it, and uploadTask
        /// is set back to null when the upload returns. A null result or an exception sets the
        /// upload failure flag and skips the counting.
        /// </summary>
        public async Task FinishUploadPublic(DittyVideo localVideo)
        {
            try
            {
                int maxDelay = 3000; //3sec max just in case something goes wrong
                int delayTime = 500;
                int waitedTime = 0;
                bool isShareView = string.Equals(Locator.NavigationService.CurrentPageKey, "ShareView")
                    || string.Equals(Locator.NavigationService.CurrentPageKey, "ShareViewNew");
                // isShareView is read once, before the loop. On the share page the loop runs while
                // waitedTime is 0, 500, ... 3000, which is seven delays of about 3.5 seconds in
                // total; on any other page it does not run at all.
                while (isShareView && waitedTime <= maxDelay)
                {
                    await Task.Delay(delayTime);
                    waitedTime += delayTime;
                }

                uploadVideoName = localVideo.VideoUrl;

                _uploadFailed = false;
                uploadTask = DittyVideoManager.Instance.SavePublicDittyVideo(localVideo);
                DittyVideo videoResult = await uploadTask;
                _uploadFailed = videoResult == null;
                uploadTask = null;
                if (_uploadFailed == true)
                {
                    return;
                }

                // Server fields are merged into the same object the feed already shows, so the
                // pending entry updates in place.
                localVideo.SetNewData(videoResult);

                localVideo.ProcessDittyComments();

                await Task.Delay(500);

                localVideo.UploadStatus = UploadStatus.Done;

                IncrementDittyCountAndReport();
                TrackShareSent("PublicDitty", true);
            }
            catch (Exception e)
            {
                Locator.CrashLogService.Log(e.Message + "\n" + e.StackTrace);
                _uploadFailed = true;
            }

            uploadVideoName = string.Empty;
        }

        public bool UploadFailed()
        {
            return _uploadFailed;
        }

        public bool SavePrivateFailed()
        {
            return _savePrivateFailed;
        }

        public bool SavePublicFailed()
        {
            return _savePublicFailed;
        }

        /// <summary>
        /// Saves the DCIM copy and puts its FileProvider content URI on the clipboard, labelled
        /// with DITTY_DIRECTORY; does nothing more if the save returned an empty path.
        /// </summary>
        public void Copy(string videoName)
        {
            string saveName = SaveVideoToDevice(videoName);
            if (string.IsNullOrEmpty(saveName))
            {
                return;
            }

            Java.IO.File file = new Java.IO.File(saveName);

            Android.Content.ClipboardManager clipboard = (Android.Content.ClipboardManager)context.GetSystemService(Context.ClipboardService);
            Android.Net.Uri contentUri = FileProvider.GetUriForFile(context, context.ApplicationContext.PackageName + ".fileprovider", file);
            ClipData clip = ClipData.NewUri(context.ContentResolver, DITTY_DIRECTORY, contentUri);
            clipboard.PrimaryClip = clip;
            AppCompatDispatcherHelper.CheckBeginInvokeOnUI(() =>
            {
                Toast.MakeText(AppCompatActivityBase.CurrentActivity, Resource.String.message_ditty_copied, ToastLength.Long).Show();
            });
        }

        /// <summary>
        /// Opens the system chooser for the saved copy; the event is tracked even when no intent
        /// could be built.
        /// </summary>
        public void ShareToOtherApp(string videoName)
        {
            TrackShareSent("Other");
            Intent share = SetupShareIntent(videoName);
            if (share != null)
            {
                context.StartActivity(Intent.CreateChooser(share, "Share to ..."));
                DittySession.Instance.DittyShared = true;
            }
        }

        /// <summary>
        /// Shares a video already cached by DeviceCache, using the cached file directly (voting
        /// mode, so no DCIM copy) with the HTML text. Returns false when no cached file exists for
        /// the URL.
        /// </summary>
        public bool ShareVideoUrlToOtherApp(string videoUrl)
        {
            //Check if file is in cache folder
            Android.Net.Uri path = DeviceCache.CheckCache(videoUrl);
            if (path != null)
            {
                Intent share = SetupShareIntent(path.Path, true, true);
                context.StartActivity(Intent.CreateChooser(share, "Share to ..."));
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Sends an analytics event for a share or post. When a feed video is selected, the event
        /// describes that video instead. Otherwise it needs the session message, the video stitcher
        /// and a chosen category, and returns silently when one of them is missing. With post set,
        /// a shareName starting with "public" in any case gives "Ditty Post_Public", and any other
        /// name gives "Ditty Post_Private". Exceptions are reported rather than thrown.
        /// </summary>
        public void TrackShareSent(string shareName, bool post = false)
        {
            try
            {
                if (ShareVM.FeedShareVideo != null)
                {
                    TrackShareSent(shareName, ShareVM.FeedShareVideo, post);
                    return;
                }

                var opengl = Locator.OpenGLViewModel;
                string stateName = "UNKNOWN";
                if (opengl != null)
                {
                    stateName = opengl.CurrentState.ToString();
                }

                // The preview counter is reset on every call that gets this far, including calls
                // that return at the next check.
                DittySession.Instance.DittysPreviewCount = 0;
                if (DittySession.Instance.Message == null || opengl.VideoStitcher == null || DittySession.Instance.CategoryChosen == null)
                {
                    return;
                }

                var eventName = "Share Ditty";
                if (post)
                {
                    eventName = shareName.StartsWith("public", StringComparison.OrdinalIgnoreCase) ?  "Ditty Post_Public" : "Ditty Post_Private";
                }

                // The profile is saved again and the user attributes refreshed without changing
                // DittyCount; IncrementDittyCountAndReport is where it is incremented.
                if(AccountManager.Instance.PrivateProfile != null && SessionManager.Instance.UserSession != null && !String.IsNullOrEmpty(SessionManager.Instance.UserSession.AccountId))
                {
                    PrivateProfile privateProfile = AccountManager.Instance.PrivateProfile;
                    AccountManager.Instance.SetPrivateProfile(privateProfile.ToDictionary());

                    Locator.AnalyticsService.SetUserAttributes(new Dictionary<string, object> {
                        { "userId",  SessionManager.Instance.UserSession.AccountId},
                        { "DittyCount", privateProfile.DittyCount }
                    });
                }

                Dictionary<string, string> eventData = new Dictionary<string, string>
                {

                    { "Share Type", shareName},
                    { "Song Chosen", DittySession.Instance.CurrentSong.Title},
                    { "Text Length", DittySession.Instance.Message.Length.ToString()},
                    { "Number of Dittys Previewed", DittySession.Instance.DittysPreviewCount.ToString()},
                    { "DittyType", stateName},
                    { "Number of Clips", opengl.VideoStitcher.GetClipCount().ToString()},
                    { "HasImages", opengl.VideoStitcher.HasImages.ToString()},
                    { "GiphyParamSetNumber", DittySession.Instance.GiphyParamSetNumber.ToString()},
                    { "Category",  DittySession.Instance.CategoryChosen}
                };

                Locator.AnalyticsService.TrackEvent(eventName, eventData);
            }
            catch (Exception ex)
            {
                ex.WriteEx();
                Locator.CrashLogService.Report(ex);
            }
        }

        /// <summary>
        /// Builds the event for a video picked from a feed, recording which feed it came from, its
        /// song id, its text length and its type. With post set, the event becomes "Ditty
        /// Moved_Public". A null field such as Text is reported rather than thrown.
        /// </summary>
        private void TrackShareSent(string shareName, DittyVideo video, bool post)
        {
            try
            {
                var eventName = "Share Ditty";
                if (post)
                {
                    eventName = "Ditty Moved_Public";
                }

                Dictionary<string, string> eventData = new Dictionary<string, string>
                {
                    { "Feed", video.IsPrivate ? "private" : "public"},
                    { "Share Type", shareName},
                    { "Song Chosen", video.SongId},
                    { "Text Length", video.Text.Length.ToString()},
                    { "DittyType", video.DittyType}
                };

                Locator.AnalyticsService.TrackEvent(eventName, eventData);
            }
            catch (NullReferenceException ex)
            {
                ex.WriteEx();
                Locator.CrashLogService.Report(ex);
            }
            catch (Exception ex)
            {
                ex.WriteEx();
                Locator.CrashLogService.Report(ex);
            }
        }

        /// <summary>
        /// Increments the stored counter used for the rating prompt. Then, for a signed-in user
        /// with a private profile, it increments DittyCount, saves the profile and pushes the new
        /// count as user attributes. It runs after a private save and after a successful public
        /// upload.
        /// </summary>
        public void IncrementDittyCountAndReport()
        {
            DataAccess.Instance.CbManager.IncrementCount(CouchbaseConstants.SharedDittyCountForRatingPrompt);
            if (AccountManager.Instance.PrivateProfile != null && SessionManager.Instance.UserSession != null && !String.IsNullOrEmpty(SessionManager.Instance.UserSession.AccountId))
            {
                PrivateProfile privateProfile = AccountManager.Instance.PrivateProfile;
                privateProfile.DittyCount++;
                AccountManager.Instance.SetPrivateProfile(privateProfile.ToDictionary());

                Locator.AnalyticsService.SetUserAttributes(new Dictionary<string, object> {
                    { "userId",  SessionManager.Instance.UserSession.AccountId},
                    { "DittyCount", privateProfile.DittyCount.ToString() }
                });
            }
        }

        public string GetUploadVideoName()
        {
            return uploadVideoName;
        }

        public Task<DittyVideo> GetUploadTask()
        {
            return uploadTask;
        }
    }


    /// <summary>
    /// Static helpers that map a remote URL to a file in the app's external cache directory.
    /// </summary>
    public static class DeviceCache
    {
        /// <summary>
        /// Returns a URI parsed from the cached file's path when a file for objectName exists, or
        /// null otherwise. This is a plain path URI, not a FileProvider one.
        /// </summary>
        public static Android.Net.Uri CheckCache(string objectName)
        {
            string path = GetValidPath(objectName);

            if (File.Exists(path))
            {
                return Android.Net.Uri.Parse(path);
            }

            return null;
        }

        /// <summary>
        /// Downloads url fully into memory and writes it to the cache, returning a FileProvider URI
        /// for the file, or null when no bytes come back.
        /// </summary>
        public static async Task<Android.Net.Uri> DownloadFileAndCache(string url)
        {
            HttpClientWrapper client = new HttpClientWrapper();
            Task<byte[]> task = client.GetByteArrayAsync(new System.Uri(url));
            if (task != null)
            {
                byte[] bytes = await task;
                if (bytes != null)
                {
                    return CacheToDevice(url, bytes);
                }
            }

            return null;
        }

        private static string GetValidPath(string name)
        {
            name = name.Replace("https://", string.Empty);
            foreach (var c in System.IO.Path.GetInvalidFileNameChars())
            {
                name = name.Replace(c, '_');
            }
            return System.IO.Path.Combine(Application.Context.ExternalCacheDir.AbsolutePath, name);
        }

        /// <summary>
        /// Overwrites any existing cache file for the name, indexes it with the media scanner, and
        /// returns a content URI built from the current activity.
        /// </summary>
        private static Android.Net.Uri CacheToDevice(string cacheVideoName, byte [] bytes)
        {
            string destPath = GetValidPath(cacheVideoName);
            if (File.Exists(destPath))
            {
                File.Delete(destPath);
            }
            Java.IO.File file = new Java.IO.File(destPath);
            String filePath = file.AbsolutePath;
            File.WriteAllBytes(filePath, bytes);
            AppCompatActivityBase activity = AppCompatActivityBase.CurrentActivity;
            MediaScannerConnection.ScanFile(Application.Context, new string[] { filePath }, null, null);

            return FileProvider.GetUriForFile(activity, activity.ApplicationContext.PackageName + ".fileprovider", file);
        }
    }
}
