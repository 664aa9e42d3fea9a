using System;
using System.Collections.Generic;
using System.Linq;

using Couchbase.Lite;

using Ditty.Common.Enums;

namespace Ditty.DAL.Couchbase
{
    /// <summary>
    /// Documents of the content and social databases, and the local documents (kept in the content
    /// database, never synced) that hold what the app remembers on the device.
    /// </summary>
    public class CouchbaseManager
    {
        const string CountKey = "count";
        const string SavedKey = "saved";

        private readonly DataAccess dataAccess;

        public CouchbaseManager(DataAccess dataAccess)
        {
            this.dataAccess = dataAccess;
        }

        private Database GetDatabase(DatabaseType type)
        {
            return type == DatabaseType.Content ? dataAccess.ContentDatabase : dataAccess.SocialDatabase;
        }

        private Database LocalDatabase => dataAccess.ContentDatabase;

        #region Documents
        /// <summary>
        /// The document of that id; a new, unsaved one if there is none yet. Null while the database is closed.
        /// </summary>
        public Document GetDocument(string id, DatabaseType type)
        {
            return GetDatabase(type)?.GetDocument(id);
        }

        /// <summary>
        /// The document of that id, or null if there is none.
        /// </summary>
        public Document GetExistingDocument(string id, DatabaseType type)
        {
            return GetDatabase(type)?.GetExistingDocument(id);
        }

        /// <summary>
        /// Saves these properties into the document (made if missing), keeping those not given.
        /// </summary>
        public void UpdateDocument(string id, Dictionary<string, object> properties, DatabaseType type)
        {
            var doc = GetDocument(id, type);
            if (doc == null)
            {
                throw new InvalidOperationException(type + " database is not open");
            }
            doc.Update(revision =>
            {
                var userProperties = revision.UserProperties;
                foreach (var property in properties)
                {
                    userProperties[property.Key] = property.Value;
                }
                revision.SetUserProperties(userProperties);
                return true;
            });
        }

        public void RemoveDocument(string id, DatabaseType type)
        {
            GetExistingDocument(id, type)?.Delete();
        }
        #endregion

        #region Local documents
        public Dictionary<string, object> GetLocalDoc(string id)
        {
            var doc = LocalDatabase?.GetExistingLocalDocument(id);
            return doc == null ? null : new Dictionary<string, object>(doc);
        }

        public void CreateLocalDoc(string id, Dictionary<string, object> properties)
        {
            LocalDatabase?.PutLocalDocument(id, properties);
        }

        /// <summary>
        /// Remembers that something was done, as a local document of that id.
        /// </summary>
        public void SaveLocalDoc(string id)
        {
            CreateLocalDoc(id, new Dictionary<string, object> { { SavedKey, true } });
        }

        public void RemoveLocalDocument(string id)
        {
            LocalDatabase?.DeleteLocalDocument(id);
        }

        public bool DocExist(string id, bool isLocal)
        {
            if (isLocal)
            {
                return GetLocalDoc(id) != null;
            }
            return GetExistingDocument(id, DatabaseType.Content) != null;
        }

        /// <summary>
        /// The count kept in a local document (0 if none).
        /// </summary>
        public int GetCountFromLocalDoc(string id)
        {
            var doc = GetLocalDoc(id);
            if (doc == null || !doc.ContainsKey(CountKey))
            {
                return 0;
            }
            return ParserHelpers.GetIntFromObject(doc[CountKey], 0);
        }

        public void ResetCount(string id)
        {
            CreateLocalDoc(id, new Dictionary<string, object> { { CountKey, 0 } });
        }

        public void IncrementCount(string id)
        {
            CreateLocalDoc(id, new Dictionary<string, object> { { CountKey, GetCountFromLocalDoc(id) + 1 } });
        }
        #endregion
    }
}
