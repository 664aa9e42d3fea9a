/*
 * Loads two documents from the content database, "countryCode" and "telemapping", into in-memory
 * string dictionaries keyed by each document's property names, skipping the "type" property. Init
 * does the loading once and hooks each document's Change event, so later edits to a document are
 * merged into its dictionary again. Country entries are stored as "code - value" text and their
 * count is cached after each merge, while tele entries keep the plain value text. Until Init runs,
 * the getters see empty dictionaries and return empty lists, zero or null.
 */
using Couchbase.Lite;
using Ditty.Common.Enums;
using System;
using System.Collections.Generic;

namespace Ditty.DataAccessLayer
{
    public class CountryCodeManager
    {
        private static readonly CountryCodeManager mInstance = new CountryCodeManager();
        Dictionary<string, string> codeCountryMappingDictionary;
        Dictionary<string, string> codeTeleMappingDictionary;
        int numberOfCountries;
        /// <summary>
        /// Set before loading starts, so a second Init call returns at once even if a document was
        /// missing and nothing was loaded; loading is not retried.
        /// </summary>
        bool initialized;

        public static CountryCodeManager Instance { get { return mInstance; } }

        public CountryCodeManager()
        {
            codeCountryMappingDictionary = new Dictionary<string, string>();
            codeTeleMappingDictionary = new Dictionary<string, string>();
        }

        public void Init()
        {
            if (initialized)
            {
                return;
            }
            initialized = true;

            LoadCountryMapping();
            LoadTeleMapping();
        }

        void LoadCountryMapping()
        {
            var doc = DataAccess.Instance.CbManager.GetDocument("countryCode", DatabaseType.Content);
            if (doc == null)
            {
                return;
            }
            SetCountryMappings(doc);
            // The handler re-reads every property of the same document on each change; because
            // Init runs only once, one handler is attached per instance.
            doc.Change += (sender, e) =>
            {
                SetCountryMappings(doc);
            };
        }

        void LoadTeleMapping()
        {
            var doc = DataAccess.Instance.CbManager.GetDocument("telemapping", DatabaseType.Content);
            if (doc == null)
            {
                return;
            }
            SetTeleMappings(doc);
            doc.Change += (sender, e) =>
            {
                SetTeleMappings(doc);
            };
        }

        void SetCountryMappings(Document doc)
        {
            if (doc == null || doc.UserProperties == null)
            {
                Console.Write("MISSING: User properties in Country Mappings");
            }
            else
            {
                // Entries are only added or overwritten, never removed, so a property deleted from
                // the document stays in the dictionary.
                foreach (var item in doc.UserProperties)
                {
                    if (item.Key != "type")
                    {
                        if (!codeCountryMappingDictionary.ContainsKey(item.Key))
                        {
                            // A property "AB" with value "Name" is stored under "AB" as "AB -
                            // Name".
                            codeCountryMappingDictionary.Add(item.Key, item.Key + " - " + item.Value);
                        }
                        else
                        {
                            codeCountryMappingDictionary[item.Key] = item.Key + " - " + item.Value;
                        }

                    }
                }
            }
            LoadCountryCount();
        }

        void SetTeleMappings(Document doc)
        {
            if (doc == null || doc.UserProperties == null)
            {
                Console.Write("MISSING: User properties in Tele Mappings");
                return;
            }
            foreach (var item in doc.UserProperties)
            {
                if (item.Key != "type")
                {
                    if (!codeTeleMappingDictionary.ContainsKey(item.Key))
                    {
                        codeTeleMappingDictionary.Add(item.Key, item.Value.ToString());
                    }
                    else
                    {
                        codeTeleMappingDictionary[item.Key] = item.Value.ToString();
                    }
                }
            }
        }

        void LoadCountryCount()
        {
            numberOfCountries = 0;
            foreach (var item in codeCountryMappingDictionary.Values)
            {
                numberOfCountries++;
            }
        }

        public List<string> GetAllCountries()
        {
            // Returns a new list, so sorting it leaves the dictionary untouched; each value begins
            // with its code, so codes lead the sort.
            var list = new List<string>(codeCountryMappingDictionary.Values);
            list.Sort();
            return list;
        }

        public List<string> GetAllCodes()
        {
            var list = new List<string>(codeCountryMappingDictionary.Keys);
            list.Sort();
            return list;
        }

        public int GetCountryCount()
        {
            return numberOfCountries;
        }

        public string GetCountryForLocalCode(string local)
        {
            string value;
            // An absent key leaves value null, so null is returned; otherwise the second indexer
            // lookup returns the same formatted "code - value" string.
            codeCountryMappingDictionary.TryGetValue(local, out value);
            if (value != null)
                return codeCountryMappingDictionary[local];
            return null;
        }

        public string GetTeleForLocalCode(string local)
        {
            string value;
            codeTeleMappingDictionary.TryGetValue(local, out value);
            if (value != null)
                return codeTeleMappingDictionary[local];
            return null;
        }


    }
}
