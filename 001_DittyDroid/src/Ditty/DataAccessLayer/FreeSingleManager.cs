using System;
using System.Collections.Generic;

using Couchbase.Lite;

using Ditty.Common;
using Ditty.Common.Enums;

using Newtonsoft.Json.Linq;

namespace Ditty.DataAccessLayer
{
    /// <summary>
    /// The free singles of the week: the "freeSingles" document of the content database lists them
    /// ("singles": songId, adId, start, end, displayString), each a song given away for a while.
    /// </summary>
    public class FreeSingleManager
    {
        const string FreeSinglesDocId = "freeSingles";
        const string KeySingles = "singles";
        const string KeySongId = "songId";

        private static readonly FreeSingleManager mInstance = new FreeSingleManager();

        public static FreeSingleManager Instance => mInstance;

        private readonly object accessLock = new object();

        private List<SingleOfTheWeek> singles = new List<SingleOfTheWeek>();

        private Document singlesDoc;

        private FreeSingleManager()
        {
        }

        /// <summary>
        /// Reads the singles; false while the content database does not have them yet.
        /// </summary>
        public bool Init()
        {
            var doc = DataAccess.Instance.CbManager.GetExistingDocument(FreeSinglesDocId, DatabaseType.Content);
            if (doc == null)
            {
                return false;
            }
            if (singlesDoc != doc)
            {
                singlesDoc = doc;
                doc.Change += (sender, e) => LoadSingles(doc);
            }
            LoadSingles(doc);
            return true;
        }

        void LoadSingles(Document doc)
        {
            var list = new List<SingleOfTheWeek>();
            var properties = doc.UserProperties;
            var entries = properties != null && properties.ContainsKey(KeySingles) ? properties[KeySingles] as JArray : null;
            if (entries != null)
            {
                foreach (var entry in entries)
                {
                    var song = SongManager.Instance.GetSongByID(entry.Value<string>(KeySongId));
                    if (song != null)
                    {
                        list.Add(new SingleOfTheWeek(entry, song));
                    }
                }
            }
            lock (accessLock)
            {
                singles = list;
            }
        }

        public List<SingleOfTheWeek> GetSinglesList()
        {
            lock (accessLock)
            {
                return new List<SingleOfTheWeek>(singles);
            }
        }
    }
}
