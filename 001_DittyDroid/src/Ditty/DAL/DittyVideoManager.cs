/*
 * Manages recorded videos on local storage and their publication to the social service, as a
 * single shared instance. A recording is first saved as a local document keyed by the video's
 * relative path, and later loads, moves and deletes rebuild that key from the same path.
 * PreparePublicDittyVideo saves that document and reads it back. SavePublicDittyVideo then uploads
 * the video and thumbnail, caches the file, removes the private copy and writes a Social database
 * document under the server-assigned id. Loaded videos are registered in DittyDataDictionary and
 * returned newest first, and deletes branch on IsPrivate.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

using Ditty.Common;
using Ditty.Common.Enums;
using Ditty.SAL;
using Ditty.SAL.Social;
using Ditty.ServiceAccessLayer;
using Ditty.Utils.Time;
using Ditty.ViewModel;

using Newtonsoft.Json.Linq;

using CommonServiceLocator;

using Evvitec.Video;


namespace Ditty.DAL
{
    public class DittyVideoManager
    {
        private object accessLock = new object();

        private List<DittyVideo> dittyVideoList = new List<DittyVideo>();

        private static readonly DittyVideoManager mInstance = new DittyVideoManager();

        public static DittyVideoManager Instance => mInstance;
        #region save private video
        public void SavePrivateDittyVideo(string videoFilePath, string thumbnailFilePath)
        {
            // With no session the account is stored as an empty string rather than failing.
            var account = SessionManager.Instance.UserSession != null ? SessionManager.Instance.UserSession.AccountId : string.Empty;

            var caption = ServiceLocator.Current.GetInstance<ShareViewModel>().CaptionText;
            // A caption of hello becomes hello #ditty when the hashtag option is on.
            if (ServiceLocator.Current.GetInstance<ShareViewModel>().HashtagDittyEnabled)
            {
                caption += " #ditty";
            }
            var videoDictionary = new Dictionary<string, object>
            {
                { "videoUrl", DittyVideo.ToRelativePath(videoFilePath) },
                { "thumbnailUrl", DittyVideo.ToRelativePath(thumbnailFilePath) },
                { "filePath", DittyVideo.ToRelativePath(videoFilePath) },
                { "type", "ditty" },
                { "dittyType", Locator.OpenGLViewModel.CurrentState.ToString() },
                { "giphyType", Locator.EnhanceViewModel.SelectedGifType.ToString() },
                { "account", account },
                { "caption", caption },
                { "text", DittySession.Instance.Message },
                { "songId", DittySession.Instance.CurrentSong.DatabaseId }
            };
            // Creation and modification times share one millisecond timestamp, so a fresh video
            // has equal values.
            long time = ParserHelpers.DateTimeToMs(TimeUtils.GetUTCNowInvariant());
            videoDictionary.Add("createTime", time);
            videoDictionary.Add("modifyTime", time);
            // The key is the relative video path, the same key that PreparePublicDittyVideo,
            // LoadLocalDittyVideos and DeletePrivateDittyVideo derive from a video path.
            DataAccess.Instance.CbManager.CreateLocalDoc(DittyVideo.ToRelativePath(videoFilePath), videoDictionary);
        }
        #endregion

        #region prepare public video
        /// <summary>
        /// Saves private video to local storage as public (not really, will be when uploaded).  But we process here for real and then have this prepared for tread upload.
        /// </summary>
        /// <param name="videoFilePath">Video file path.</param>
        /// <param name="thumbnailFilePath">Thumbnail file path.</param>
        public DittyVideo PreparePublicDittyVideo(string videoFilePath, string thumbnailFilePath)
        {
            SavePrivateDittyVideo(videoFilePath, thumbnailFilePath);
            // Reads back the document just written under the same relative path. The result is
            // null if it cannot be found, so callers must handle a null return.
            Dictionary<string, object> doc = DataAccess.Instance.CbManager.GetLocalDoc(DittyVideo.ToRelativePath(videoFilePath));
            if (doc != null)
            {
                var videoItem = new DittyVideo(doc);
                return videoItem;
            }

            return null;
        }
        #endregion

        #region Move private to upload
        /// <summary>
        /// Move then delete original
        /// </summary>
        /// <param name="privateDittyVideo">Video to move</param>
        /// <param name="uploadPath">Directory to move to</param>
        public DittyVideo MovePrivateToUploadDittyVideo(DittyVideo privateDittyVideo, string uploadPath)
        {
            string videoFilePath = privateDittyVideo.FilePath;
            string thumbnailFilePath = privateDittyVideo.ThumbnailUrl;
            var videoFileName = Path.GetFileName(videoFilePath);
            var thumbnailFileName = Path.GetFileName(thumbnailFilePath);
            // File names are kept: a FilePath of /a/private/x.mp4 with uploadPath /a/upload gives
            // /a/upload/x.mp4.
            var videoTargetPath = Path.Combine(uploadPath, videoFileName);
            var thumbnailTargetPath = Path.Combine(uploadPath, thumbnailFileName);
            // Create isn't required but not harmful
            if (!Directory.Exists(uploadPath))
            {
                Directory.CreateDirectory(uploadPath);
            }
            // File.Copy without overwrite throws if a target already exists, which stops the move
            // before the private copy is deleted.
            File.Copy(videoFilePath, videoTargetPath);
            File.Copy(thumbnailFilePath, thumbnailTargetPath);
            // Deletion happens only after both copies succeed. Tracking is off, so no analytics
            // event is sent for the move.
            DeleteDittyVideo(privateDittyVideo, false);
            var newVideoItem = new DittyVideo(privateDittyVideo) { VideoUrl = videoTargetPath, ThumbnailUrl = thumbnailTargetPath };
            // The moved video gets its own local document keyed by the new path, so it is found
            // under the upload location afterwards.
            DataAccess.Instance.CbManager.CreateLocalDoc(DittyVideo.ToRelativePath(videoTargetPath), newVideoItem.ToDictionary());
            return newVideoItem;
        }
        #endregion

        #region save public
        /// <summary>
        /// this also deletes the private ditty video after a success save
        /// </summary>
        /// <returns>The public ditty video.</returns>
        /// <param name="privateDittyVideo">Private ditty video.</param>
        public async Task<DittyVideo> SavePublicDittyVideo(DittyVideo privateDittyVideo)
        {
            var videoFilePath = privateDittyVideo.VideoUrl;
            var thumbnailFilePath = privateDittyVideo.ThumbnailUrl;

            // The status is set on the caller's object so observers see progress. The files are
            // read before the try, so a read failure faults the returned task and leaves the
            // status at Uploading.
            privateDittyVideo.UploadStatus = UploadStatus.Uploading;
            byte[] videoData = File.ReadAllBytes(videoFilePath);
            byte[] imageData = File.ReadAllBytes(thumbnailFilePath);
            try
            {
                // Both uploads run at once. WhenAll keeps argument order, so results[0] is the
                // video response and results[1] is the thumbnail response.
                var results = await Task.WhenAll(
                    SocialService.Instance.PostDittyVideo(videoData, privateDittyVideo),
                    SocialService.Instance.PostThumbnail(imageData, privateDittyVideo));
                var jsonVideo = JObject.Parse(results[0]);
                var videoDittyId = jsonVideo.SelectToken("id") == null ? string.Empty : jsonVideo.SelectToken("id").ToString();
                // A response without an id counts as a failed upload, while a missing url only
                // yields an empty string.
                if (string.IsNullOrEmpty(videoDittyId))
                {
                    privateDittyVideo.UploadStatus = UploadStatus.Failed;
                    return null;
                }
                privateDittyVideo.UploadStatus = UploadStatus.Finishing;
                var videoUrl = jsonVideo.SelectToken("url") == null ? string.Empty : jsonVideo.SelectToken("url").ToString();
                var jsonImage = JObject.Parse(results[1]);
                var imageUrl = jsonImage.SelectToken("url") == null ? string.Empty : jsonImage.SelectToken("url").ToString();
                //---- create new video item for on-success
                var newVideoItem = new DittyVideo(privateDittyVideo)
                {
                    Id = videoDittyId, VideoUrl = videoUrl, ThumbnailUrl = imageUrl, IsPrivate = false,
                    CreateTime = TimeUtils.GetUTCNowInvariant(),
                    ModifyTime = TimeUtils.GetUTCNowInvariant(),
                    FilePath = privateDittyVideo.FilePath
                }; 
                // The cache copy is taken from the private VideoUrl, so it must happen before
                // DeletePrivateDittyVideo removes that file.
                var path = ServiceLocator.Current.GetInstance<IVideoService>().GetVideoPath() + "/videoCache";
                DittyVideoCacheManager.CacheDittyVideoFile(newVideoItem, path, "Main", privateDittyVideo.VideoUrl);
                DeletePrivateDittyVideo(privateDittyVideo, false);
                var account = SessionManager.Instance.UserSession != null ? SessionManager.Instance.UserSession.AccountId : string.Empty;
                newVideoItem.CreatorId = account;
                // The public document is keyed by the server id, not by a local path, so
                // DeletePublicDittyVideo can remove it by Id.
                DataAccess.Instance.CbManager.UpdateDocument(videoDittyId, newVideoItem.ToDictionary(), DatabaseType.Social);
                privateDittyVideo.UploadStatus = UploadStatus.Success;
                return newVideoItem;
            }
            catch (Exception)
            {
                // Any exception ends as Failed with null, including a JSON parse error or one
                // raised after the private files were already deleted.
                privateDittyVideo.UploadStatus = UploadStatus.Failed;
                return null;
            }
        }
        #endregion

        public List<DittyVideo> LoadPrivateDittyVideos(string privateDittyDirectory)
        {
            var list = new List<DittyVideo>();
            // A fresh list is used on each call, so results from earlier loads are not mixed in.
            return LoadLocalDittyVideos(privateDittyDirectory, list);
        }

        private List<DittyVideo> LoadLocalDittyVideos(string privateDittyDirectory, List<DittyVideo> videoList)
        {
            if (Directory.Exists(privateDittyDirectory))
            {
                // Only .mp4 files directly in the directory are considered, and files without a
                // local document are skipped.
                string[] files = Directory.GetFiles(privateDittyDirectory, "*.mp4");
                foreach (string item in files)
                {
                    Dictionary<string, object> doc = DataAccess.Instance.CbManager.GetLocalDoc(DittyVideo.ToRelativePath(item));
                    if (doc != null)
                    {
                        var videoItem = new DittyVideo(doc);
                        // The local id is the video URL. The list receives the instance held by
                        // DittyDataDictionary under that id rather than the one just built.
                        videoItem.Id = videoItem.VideoUrl;
                        DittyDataDictionary.AddDittyVideo(videoItem);
                        var dataDictionaryVideo = DittyDataDictionary.GetDittyItem(videoItem.Id);
                        AddToVideoList(videoList, dataDictionaryVideo);
                    }
                }
            }
            return videoList;
        }

        private void AddToVideoList(List<DittyVideo> list, DittyVideo video)
        {
            // Inserts before the first older item, keeping the list newest first. With times 30,
            // 20, 10, a video at 25 goes to index 1, while one at 5 finds no match and is
            // appended. Equal times go after existing ones.
            var idx = list.FindIndex((obj) =>
            {
                return video.ModifyTime > obj.ModifyTime;
            });
            if (idx >= 0)
            {
                list.Insert(idx, video);
            }
            else
            {
                list.Add(video);
            }
        }


        /// <summary>
        /// Deletes the ditty video. need to know if it is private or not in order to delete properly
        /// </summary>
        /// <param name="dittyVideo">Ditty video.</param>
        public void DeleteDittyVideo(DittyVideo dittyVideo, bool tracking = true)
        {
            // Private videos exist as local files plus a local document, while public ones exist
            // only as a Social database document keyed by Id.
            if (dittyVideo.IsPrivate)
            {
                DeletePrivateDittyVideo(dittyVideo, tracking);
                return;
            }
            DeletePublicDittyVideo(dittyVideo.Id, tracking);
        }

        public void DeletePrivateDittyVideo(DittyVideo dittyVideo, bool tracking)
        {
            // File.Delete does nothing when a file is missing, so a partly removed video still
            // gets its local document removed.
            File.Delete(dittyVideo.VideoUrl);
            File.Delete(dittyVideo.ThumbnailUrl);
            // The key is rebuilt from VideoUrl and must match the one used when the document was
            // created.
            DataAccess.Instance.CbManager.RemoveLocalDocument(DittyVideo.ToRelativePath(dittyVideo.VideoUrl));

            if (tracking == true)
            {
                Locator.AnalyticsService.TrackEvent("Delete Ditty", new Dictionary<string, string>
                {
                    { "Private", "true" },
                    { "Id", dittyVideo.Id },
                    { "Song Id", dittyVideo.SongId }
                });

            }
        }

        public void DeletePublicDittyVideo(string id, bool tracking)
        {
            // Only the database document is removed; no local or cached files are touched here.
            DataAccess.Instance.CbManager.RemoveDocument(id, DatabaseType.Social);

            if (tracking == true)
            {
                Locator.AnalyticsService.TrackEvent("Delete Ditty", new Dictionary<string, string>
                {
                    { "Private", "false" },
                    { "Id", id }
                });
            }
        }
    }
}
