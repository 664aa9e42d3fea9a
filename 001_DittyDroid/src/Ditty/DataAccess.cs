using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

using Couchbase.Lite;
using Couchbase.Lite.Storage.ForestDB;

using Ditty.Common;
using Ditty.DAL.Couchbase;
using Ditty.SAL;

namespace Ditty
{
    /// <summary>
    /// The app's two Couchbase Lite databases: "content" (songs, categories, bundles, free singles, country codes;
    /// pulled from the server, plus the store's products and the local documents kept on the device) and
    /// "social" (the signed in user's profiles and dittys, pushed to and pulled from the server).
    /// </summary>
    public class DataAccess
    {
        const string SocialDbName = "social";
        const string TooltipsDocId = "tooltips";
        const string SessionHeader = "X-Ditty-Session";

        private static readonly DataAccess mInstance = new DataAccess();

        public static DataAccess Instance => mInstance;

        private Manager manager;
        private Replication contentPull;
        private Replication socialPull;
        private Replication socialPush;
        private string cdnUrl;
        private string contentDatabasePath;
        private readonly object accessLock = new object();

        /// <summary>
        /// Called once, when the content database has been opened and synced with the server.
        /// </summary>
        public Action dataBaseReady;

        /// <summary>
        /// Called each time the sync of the social database has brought in what the server had.
        /// </summary>
        public Action socialSyncIdleEvent;

        public CouchbaseManager CbManager { get; private set; }

        public bool DbReady { get; private set; }

        public bool SocialDbReady => SocialDatabase != null;

        internal Database ContentDatabase { get; private set; }

        internal Database SocialDatabase { get; private set; }

        private DataAccess()
        {
            CbManager = new CouchbaseManager(this);
        }

        #region Init
        /// <summary>
        /// Opens the content database in the folder and pulls it from the server; calls dataBaseReady when done.
        /// </summary>
        public void InitContentDatabase(string path, string dbName, string url, string cdnUrl)
        {
            lock (accessLock)
            {
                var databasePath = Path.Combine(path, dbName);
                if (ContentDatabase != null && databasePath == contentDatabasePath)
                {
                    // Opened by an earlier start of the app in this process.
                    if (DbReady)
                    {
                        Task.Run(() => dataBaseReady?.Invoke());
                    }
                    return;
                }
                if (ContentDatabase != null)
                {
                    CloseDatabases();
                }
                contentDatabasePath = databasePath;
                this.cdnUrl = cdnUrl;
                Plugin.Register();
                manager = new Manager(new DirectoryInfo(path), ManagerOptions.Default);
                ContentDatabase = manager.GetDatabase(dbName);

                CouchbaseViews.InitSongs(ContentDatabase);
                CouchbaseViews.InitPurchases(ContentDatabase);
                CouchbaseViews.InitCategories(ContentDatabase);
                CouchbaseViews.InitBundles(ContentDatabase);
                CouchbaseViews.InitAlerts(ContentDatabase);
                CouchbaseViews.InitOldPurchaseData(ContentDatabase);
                CouchbaseViews.InitPurchasedItems(ContentDatabase);
                CouchbaseViews.InitTooltips(ContentDatabase);

                contentPull = ContentDatabase.CreatePullReplication(new Uri(url));
                contentPull.Changed += ContentReplicationChanged;
                contentPull.Start();
            }
        }

        void CloseDatabases()
        {
            contentPull?.Stop();
            socialPull?.Stop();
            socialPush?.Stop();
            contentPull = socialPull = socialPush = null;
            manager.Close();
            ContentDatabase = null;
            SocialDatabase = null;
            DbReady = false;
        }

        void ContentReplicationChanged(object sender, ReplicationChangeEventArgs e)
        {
            if (e.Status != ReplicationStatus.Stopped || DbReady || e.Source != contentPull)
            {
                return;
            }
            if (e.Source.LastError != null)
            {
                Console.WriteLine("Content database sync failed: " + e.Source.LastError.Message);
            }
            DbReady = true;
            dataBaseReady?.Invoke();
        }

        /// <summary>
        /// Opens the user's social database and syncs it with the server, both ways, as long as it is open.
        /// </summary>
        public void InitSocialDatabase(string accountId, string sessionId, string url)
        {
            lock (accessLock)
            {
                if (SocialDatabase != null || manager == null || string.IsNullOrEmpty(sessionId))
                {
                    return;
                }
                SocialDatabase = manager.GetDatabase(SocialDbName);
                CouchbaseViews.InitDittyVideos(SocialDatabase);
                CouchbaseViews.InitComments(SocialDatabase);

                var headers = new Dictionary<string, string> { { SessionHeader, sessionId } };
                socialPull = SocialDatabase.CreatePullReplication(new Uri(url));
                socialPull.Continuous = true;
                socialPull.Headers = headers;
                socialPull.Changed += SocialReplicationChanged;
                socialPush = SocialDatabase.CreatePushReplication(new Uri(url));
                socialPush.Continuous = true;
                socialPush.Headers = headers;
                socialPull.Start();
                socialPush.Start();
            }
        }

        void SocialReplicationChanged(object sender, ReplicationChangeEventArgs e)
        {
            if (e.Status == ReplicationStatus.Idle)
            {
                socialSyncIdleEvent?.Invoke();
            }
        }

        /// <summary>
        /// Stops the social sync and deletes the signed out user's social database.
        /// </summary>
        public void CloseSocialDatabase()
        {
            lock (accessLock)
            {
                socialPull?.Stop();
                socialPush?.Stop();
                socialPull = null;
                socialPush = null;
                SocialDatabase?.Delete();
                SocialDatabase = null;
            }
        }

        /// <summary>
        /// Syncs the databases with the server again.
        /// </summary>
        public void Refresh()
        {
            lock (accessLock)
            {
                contentPull?.Restart();
                socialPull?.Restart();
                socialPush?.Restart();
            }
        }
        #endregion

        #region Content
        /// <summary>
        /// The body of an attachment of a content document; fetched from the CDN when the device lacks it.
        /// </summary>
        public async Task<Stream> GetAttachmentStream(string documentId, string attachmentName)
        {
            if (string.IsNullOrEmpty(documentId))
            {
                return null;
            }
            var attachment = ContentDatabase?.GetExistingDocument(documentId)?.CurrentRevision?.GetAttachment(attachmentName);
            var stream = attachment?.ContentStream;
            if (stream != null)
            {
                return stream;
            }
            if (string.IsNullOrEmpty(cdnUrl))
            {
                return null;
            }
            try
            {
                var url = new Uri(cdnUrl.TrimEnd('/') + "/" + Uri.EscapeDataString(documentId) + "/" + Uri.EscapeDataString(attachmentName));
                return new MemoryStream(await new HttpClientWrapper().GetByteArrayAsync(url));
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// The song document of that id, if the song is available in this version of the app.
        /// </summary>
        public Document GetSongDocument(string id)
        {
            var doc = ContentDatabase?.GetExistingDocument(id);
            if (doc == null || !IsSong(doc) || !ParserHelpers.AvailableInVersion(doc))
            {
                return null;
            }
            return doc;
        }

        /// <summary>
        /// The song documents of those ids, in that order, leaving out those missing.
        /// </summary>
        public List<Document> GetSongsFromList(List<string> songIds)
        {
            var list = new List<Document>();
            if (songIds == null)
            {
                return list;
            }
            foreach (var id in songIds)
            {
                var doc = GetSongDocument(id);
                if (doc != null && !list.Any(d => d.Id == doc.Id))
                {
                    list.Add(doc);
                }
            }
            return list;
        }

        /// <summary>
        /// The documents sold in the store (songs and bundles with a product).
        /// </summary>
        public List<Document> GetPurchases()
        {
            var list = new List<Document>();
            if (ContentDatabase == null)
            {
                return list;
            }
            foreach (var row in ContentDatabase.GetView(CouchbaseViews.PURCHASES).CreateQuery().Run())
            {
                var doc = row.Document;
                if (doc != null && !list.Any(d => d.Id == doc.Id))
                {
                    list.Add(doc);
                }
            }
            return list;
        }

        /// <summary>
        /// The song documents the user owns: bought alone or in a bundle.
        /// </summary>
        public List<Document> GetPurchasedSongs()
        {
            var list = new List<Document>();
            if (ContentDatabase == null)
            {
                return list;
            }
            var productIds = new List<object>();
            foreach (var row in ContentDatabase.GetView(CouchbaseViews.PURCHASED_ITEMS).CreateQuery().Run())
            {
                var productId = row.Document?.GetProperty("Id");
                if (productId != null)
                {
                    productIds.Add(productId.ToString());
                }
            }
            if (productIds.Count == 0)
            {
                return list;
            }
            var query = ContentDatabase.GetView(CouchbaseViews.PURCHASES).CreateQuery();
            query.Keys = productIds;
            foreach (var row in query.Run())
            {
                var doc = row.Document;
                if (doc == null)
                {
                    continue;
                }
                var songs = IsSong(doc) ? new List<Document> { doc } : GetSongsFromList(GetSongIds(doc));
                foreach (var song in songs)
                {
                    if (ParserHelpers.AvailableInVersion(song) && !list.Any(d => d.Id == song.Id))
                    {
                        list.Add(song);
                    }
                }
            }
            return list;
        }

        static bool IsSong(Document doc)
        {
            return "song".Equals(doc.GetProperty("type")?.ToString());
        }

        static List<string> GetSongIds(Document doc)
        {
            var songNames = doc.GetProperty("songNames") as Newtonsoft.Json.Linq.JArray;
            return songNames == null ? new List<string>() : songNames.Select(t => t.ToString()).ToList();
        }
        #endregion

        #region Tooltips
        /// <summary>
        /// Which tooltips were shown, by name (a local document).
        /// </summary>
        public Dictionary<string, object> GetTooltipsDictionary()
        {
            return CbManager.GetLocalDoc(TooltipsDocId) ?? new Dictionary<string, object>();
        }

        public void SaveTooltipsDictionary(Dictionary<string, object> tooltips)
        {
            CbManager.CreateLocalDoc(TooltipsDocId, tooltips);
        }
        #endregion
    }
}
