/*
 * Loads the category documents from the content database's categories view into Category objects
 * by matching property names, and holds them for lookups. Init replaces the whole list under the
 * lock and then sets FirstTimeLoaded, while copies and lookups read under the same lock. Until
 * Init has run with the content database open, the list is empty and FirstTimeLoaded stays false.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Ditty.Common;

using Newtonsoft.Json.Linq;

namespace Ditty.DataAccessLayer
{
    /// <summary>
    /// The categories of songs of the content database (documents of type "category"), in their order.
    /// </summary>
    public class CategoryManager
    {
        private static readonly CategoryManager mInstance = new CategoryManager();

        public static CategoryManager Instance => mInstance;

        private readonly object accessLock = new object();

        private List<Category> categories = new List<Category>();

        /// <summary>
        /// Whether the categories were read from the database.
        /// </summary>
        public bool FirstTimeLoaded { get; private set; }

        private CategoryManager()
        {
        }

        public void Init()
        {
            var database = DataAccess.Instance.ContentDatabase;
            if (database == null)
            {
                // A closed database leaves both the earlier list and the flag as they were.
                return;
            }
            var list = new List<Category>();
            foreach (var row in database.GetView(CouchbaseViews.CATEGORIES).CreateQuery().Run())
            {
                var properties = row.Document?.UserProperties;
                if (properties == null)
                {
                    continue;
                }
                try
                {
                    // A document that can't be converted is reported and skipped, and the other
                    // categories still load.
                    list.Add(JObject.FromObject(properties).ToObject<Category>());
                }
                catch (Exception e)
                {
                    Locator.CrashLogService.Report(e);
                }
            }
            lock (accessLock)
            {
                categories = list;
            }
            // This is set even when the view returned no categories, so it tells that a read
            // happened, not that the list has entries.
            FirstTimeLoaded = true;
        }

        /// <summary>
        /// The categories, in their order.
        /// </summary>
        public List<Category> GetCategories()
        {
            lock (accessLock)
            {
                return new List<Category>(categories);
            }
        }

        public bool HasCategory(string name)
        {
            return GetCategory(name) != null;
        }

        public Category GetCategory(string name)
        {
            lock (accessLock)
            {
                // The match ignores case, so "hottest" finds "Hottest". If two categories share a
                // name, the first in view order wins.
                return categories.FirstOrDefault(c => string.Equals(c.name, name, StringComparison.OrdinalIgnoreCase));
            }
        }
    }
}
