/*
 * Reads the bundle documents through the content database's bundles view into SongBundle objects
 * and keeps them in memory for lookups. Init builds a fresh list and swaps it in under the lock,
 * so readers see either the old list or the whole new one. Nothing is loaded until Init runs while
 * the content database is open. Readers get copies, so callers can't change the shared list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Ditty.Common;

using Newtonsoft.Json.Linq;

namespace Ditty.DataAccessLayer
{
    /// <summary>
    /// The bundles of songs sold in the shop (documents of type "bundle" of the content database), in their order.
    /// </summary>
    public class BundleManager
    {
        private static readonly BundleManager mInstance = new BundleManager();

        public static BundleManager Instance => mInstance;

        private readonly object accessLock = new object();

        private List<SongBundle> bundles = new List<SongBundle>();

        private BundleManager()
        {
        }

        public void Init()
        {
            var database = DataAccess.Instance.ContentDatabase;
            if (database == null)
            {
                // With no database open, the list from the previous Init, or the empty starting
                // one, stays in place.
                return;
            }
            var list = new List<SongBundle>();
            foreach (var row in database.GetView(CouchbaseViews.BUNDLES).CreateQuery().Run())
            {
                var doc = row.Document;
                if (doc?.UserProperties == null || !ParserHelpers.AvailableInVersion(doc))
                {
                    continue;
                }
                try
                {
                    // Properties are mapped onto SongBundle by name through a JObject. A document
                    // that fails to convert is reported and left out, so one bad bundle doesn't
                    // stop the rest from loading.
                    var bundle = JObject.FromObject(doc.UserProperties).ToObject<SongBundle>();
                    if (string.IsNullOrEmpty(bundle.id))
                    {
                        // A bundle whose properties carry no id takes the document's id, and
                        // GetSongBundleByID matches on that id.
                        bundle.id = doc.Id;
                    }
                    list.Add(bundle);
                }
                catch (Exception e)
                {
                    Locator.CrashLogService.Report(e);
                }
            }
            lock (accessLock)
            {
                bundles = list;
            }
        }

        /// <summary>
        /// The bundles, in their order.
        /// </summary>
        public List<SongBundle> GetSongBundles()
        {
            lock (accessLock)
            {
                return new List<SongBundle>(bundles);
            }
        }

        public SongBundle GetSongBundleByID(string id)
        {
            lock (accessLock)
            {
                return bundles.FirstOrDefault(b => b.id == id);
            }
        }
    }
}
