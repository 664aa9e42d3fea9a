/*
 * Registers Couchbase Lite map functions that index documents by kind, and supplies helpers that
 * read loosely typed document values. Each Init method fetches a named view from the database and
 * returns quietly if the database or the view is null. It then installs a map that skips unwanted
 * documents, emits a key and reports any exception to the crash log instead of throwing. The
 * string passed last to SetMap is the map version, and Couchbase Lite rebuilds a view's index when
 * it changes. ParserHelpers turns objects and JSON tokens into ints, bools, strings and dates with
 * fallbacks, and converts between DateTime and Unix milliseconds.
 */
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidApp = Android;
using Ditty;
using Ditty.Common;
using GalaSoft.MvvmLight.Helpers;
using Couchbase.Lite;
using Couchbase.Lite.Storage.ForestDB;
using Java.Interop;
using System;
using System.Collections.Generic;
using GalaSoft.MvvmLight.Command;
using GalaSoft.MvvmLight.Views;
using Android.Content.Res;

namespace Ditty {
    /// <summary>
    /// Each constant is the view name passed to GetView, so code that queries a view must use the
    /// same string.
    /// </summary>
    internal static class CouchbaseViews {
        public const string SONGS = "songs";
        public const string PURCHASES = "purchases";
        public const string CATEGORIES = "categories";
        public const string PURCHASED_ITEMS = "purchasedItems";
        public const string OLD_PURCHASED_DATA = "oldPurchaseData";
        public const string BUNDLES = "bundles";
        public const string DITTYVIDEOS = "dittyVideos";
        public const string ALERTS = "alerts";
        public const string TOOLTIPS = "tooltips";
        public const string COMMENTS = "comments";

        public static void InitSongs(Database database) {
            if (database == null) {
                return;
            }
            // GetView creates the named view if the database does not yet have one.
            var view = database.GetView(SONGS);
            if (view == null) {
                return;
            }
            // Rows are keyed by the song's order, so queries return songs sorted by it. For
            // example "order": "3" gives key 3, while a missing or unparsable order gives key 0.
            view.SetMap((doc, emit) => {
                try {
                    if (!doc.ContainsKey("type") || doc.ContainsKey("_deleted")) {
                        return;
                    }
                    if (doc["type"].ToString() != "song") {
                        return;
                    }
                    var _order = 0;
                    if (doc.ContainsKey("order")) {
                        // TryParse writes 0 to _order on failure, so a value like "x" also yields
                        // key 0, not an earlier value.
                        int.TryParse(doc["order"].ToString(), out _order);
                    }
                    emit(_order, null);
                } catch (Exception ex) {
                    Locator.CrashLogService.Report(ex);
                }
            }, "8");
        }

        public static void InitPurchases(Database database) {
            if (database == null) {
                return;
            }
            var view = database.GetView(PURCHASES);
            if (view == null) {
                return;
            }
            view.SetMap((doc, emit) => {
                try {
                    // Any type value is accepted here; the document only needs a purchase entry
                    // and must not be deleted.
                    if (!doc.ContainsKey("type") || doc.ContainsKey("_deleted") || !doc.ContainsKey("purchase")) {
                        return;
                    }
                    string productId = "";
                    // FromObject serializes the purchase value into a JObject, and throws if that
                    // value is not an object, for example a plain string. The exception is then
                    // caught below and the document is left out.
                    var jPurchase = Newtonsoft.Json.Linq.JObject.FromObject(doc["purchase"]);
                    // The key is the Android product id, e.g. {"android":"pack1"} emits "pack1";
                    // blank or missing ids emit nothing.
                    var platformToken = jPurchase.SelectToken("android");
                    if (platformToken != null) {
                        productId = platformToken.ToString();
                    }
                    if (!string.IsNullOrWhiteSpace(productId)) {
                        emit(productId, null);
                    }

                } catch (Exception ex) {
                    Locator.CrashLogService.Report(ex);
                }
            }, "7");
        }

        public static void InitAlerts(Database database) {
            if (database == null) {
                return;
            }
            var view = database.GetView(ALERTS);
            if (view == null) {
                return;
            }
            view.SetMap((doc, emit) => {
                try {
                    if (!doc.ContainsKey("type") || doc.ContainsKey("_deleted")) {
                        return;
                    }
                    if (doc["type"].ToString() != "alert") {
                        return;
                    }
                    // Every alert gets the same key, so the view gives no ordering and a query
                    // simply returns all alerts.
                    emit(false, null);
                } catch (Exception ex) {
                    Locator.CrashLogService.Report(ex);
                }
            }, "2");
        }
        public static void InitCategories(Database database) {
            if (database == null) {
                return;
            }
            var view = database.GetView(CATEGORIES);
            if (view == null) {
                return;
            }
            view.SetMap((doc, emit) => {
                try {
                    if (!doc.ContainsKey("type") || doc.ContainsKey("_deleted")) {
                        return;
                    }
                    if (doc["type"].ToString() != "category") {
                        return;
                    }
                    var _order = 0;
                    if (doc.ContainsKey("order")) {
                        int.TryParse(doc["order"].ToString(), out _order);
                    }
                    emit(_order, null);
                } catch (Exception ex) {
                    Locator.CrashLogService.Report(ex);
                }
            }, "1");
        }
        public static void InitOldPurchaseData(Database database) {
            if (database == null) {
                return;
            }
            var view = database.GetView(OLD_PURCHASED_DATA);
            if (view == null) {
                return;
            }
            view.SetMap((doc, emit) => {
                try {
                    if (doc.ContainsKey("_deleted")) {
                        return;
                    }
                    // Old purchase records are recognised by their capitalised Id, Price and
                    // Purchased fields rather than a type field. They are emitted whatever
                    // Purchased holds.
                    if (!doc.ContainsKey("Id") || !doc.ContainsKey("Price") || !doc.ContainsKey("Purchased")) {
                        return;
                    }
                    emit(false, null);
                } catch (Exception ex) {
                    Locator.CrashLogService.Report(ex);
                }
            }, "2");
        }
        public static void InitPurchasedItems(Database database) {
            if (database == null) {
                return;
            }
            var view = database.GetView(PURCHASED_ITEMS);
            if (view == null) {
                return;
            }
            view.SetMap((doc, emit) => {
                try {
                    if (doc.ContainsKey("_deleted")) {
                        return;
                    }
                    if (!doc.ContainsKey("Id") || !doc.ContainsKey("Price") || !doc.ContainsKey("Purchased")) {
                        return;
                    }
                    // The cast needs Purchased stored as a real boolean. A string such as "true"
                    // throws InvalidCastException, which is caught and reported, so that record is
                    // not indexed.
                    if ((bool)doc["Purchased"]) {
                        emit(false, null);
                    }
                } catch (Exception ex) {
                    Locator.CrashLogService.Report(ex);
                }
            }, "2");
        }

        public static void InitBundles(Database database) {
            if (database == null) {
                return;
            }
            var view = database.GetView(BUNDLES);
            if (view == null) {
                return;
            }
            view.SetMap((doc, emit) => {
                try {
                    if (!doc.ContainsKey("type") || doc.ContainsKey("_deleted")) {
                        return;
                    }
                    if (doc["type"].ToString() != "bundle") {
                        return;
                    }
                    var _order = 0;
                    if (doc.ContainsKey("order")) {
                        int.TryParse(doc["order"].ToString(), out _order);
                    }
                    emit(_order, null);
                } catch (Exception ex) {
                    Locator.CrashLogService.Report(ex);
                }
            }, "1");
        }

        public static void InitDittyVideos(Database database) {
            if (database == null) {
                return;
            }
            var view = database.GetView(DITTYVIDEOS);
            if (view == null) {
                return;
            }
            view.SetMap((doc, emit) => {
                try {
                    if (!doc.ContainsKey("type") || doc.ContainsKey("_deleted")) {
                        return;
                    }
                    if (doc["type"].ToString() != "ditty") {
                        return;
                    }
                    var _order = 0;
                    if (doc.ContainsKey("order")) {
                        int.TryParse(doc["order"].ToString(), out _order);
                    }
                    emit(_order, null);
                } catch (Exception ex) {
                    Locator.CrashLogService.Report(ex);
                }
            }, "1");
        }

        public static void InitTooltips(Database database) {
            if (database == null) {
                return;
            }
            var view = database.GetView(TOOLTIPS);
            if (view == null) {
                return;
            }
            view.SetMap((doc, emit) => {
                try {
                    if (!doc.ContainsKey("shown")) {
                        return;
                    }
                    if (doc["type"].ToString() == TOOLTIPS) {
                    }
                } catch (Exception ex) {
                    Locator.CrashLogService.Report(ex);
                }
            }, "1");
        }

        public static void InitComments(Database database) {
            if (database == null) {
                return;
            }
            var view = database.GetView(COMMENTS);
            if (view == null) {
                return;
            }
            view.SetMap((doc, emit) => {
                try {
                    if (!doc.ContainsKey("type") || doc.ContainsKey("_deleted")) {
                        return;
                    }
                    if (doc["type"].ToString() != "comment") {
                        return;
                    }
                    // The composite key [dittyId, createTime] sorts rows by ditty, then by
                    // creation time, so a key range on one dittyId returns that ditty's comments.
                    // Both parts are strings, so createTime sorts as text.
                    var keyValue = new List<object>();
                    // A comment lacking dittyId or createTime throws on lookup, gets reported, and
                    // is not indexed.
                    keyValue.Add(doc["dittyId"].ToString());
                    keyValue.Add(doc["createTime"].ToString());
                    emit(keyValue, null);
                } catch (Exception ex) {
                    Locator.CrashLogService.Report(ex);
                }
            }, "1");
        }
    }

    public static class ParserHelpers {
        /// <summary>
        /// Read once when the class is first used, so later changes to Config's song list version
        /// are not seen here.
        /// </summary>
        static int songListVerion = Config.Instance.SongListVersion;

        /// <summary>
        /// Returns false only when availableInVerison is present and parses above the current song
        /// list version. For example, with current version 5, a value of 6 hides the document,
        /// while 5 or "abc" (parsed as 0) keeps it.
        /// </summary>
        public static bool AvailableInVersion(Document doc) {
            if (((IDictionary<string, object>)doc.UserProperties).ContainsKey("availableInVerison") && GetIntFromObject(((IDictionary<string, object>)doc.UserProperties)["availableInVerison"], 0) > songListVerion) {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Parses the object's string form. "42" gives 42, while "4.2", "" or an overflowing number
        /// like "99999999999" give defaultVal.
        /// </summary>
        public static int GetIntFromObject(object obj, int defaultVal) {
            if (obj == null) {
                return defaultVal;
            }
            var val = obj.ToString();
            int result = defaultVal;
            if (!int.TryParse(val, out result)) {
                result = defaultVal;
            }
            return result;
        }

        /// <summary>
        /// Only null falls back to defaultVal; an empty string is returned as is.
        /// </summary>
        public static string GetStringFromObject(object obj, string defaultVal) {
            if (obj == null) {
                return defaultVal;
            }
            return obj.ToString();
        }

        /// <summary>
        /// Convert.ToBoolean accepts "true" or "false" in any case, but throws FormatException for
        /// values like "1" or "yes", so defaultVal only covers null.
        /// </summary>
        public static bool GetBoolFromObject(object obj, bool defaultVal) {
            if (obj == null) {
                return defaultVal;
            }
            return Convert.ToBoolean(obj.ToString());
        }

        /// <summary>
        /// A null object or missing property returns the fallback, DateTime.MaxValue when
        /// defaultToMaxValue is set and DateTime.MinValue otherwise. Passing false to SelectToken
        /// makes a missing path return null rather than throw.
        /// </summary>
        public static DateTime ParseDateTime(Newtonsoft.Json.Linq.JObject jObj, string property, bool defaultToMaxValue) {
            DateTime result = DateTime.MinValue;
            if (defaultToMaxValue) {
                result = DateTime.MaxValue;
            }
            if (jObj == null) {
                return result;
            }
            var token = jObj.SelectToken(property, false);
            if (token == null) {
                return result;
            }
            return ParseDateTime(token.ToString(), defaultToMaxValue);
        }
        /// <summary>
        /// An all-digit string is read as milliseconds since the Unix epoch. For example "1000"
        /// gives 1970-01-01 00:00:01 UTC, so "2020" also becomes a 1970 time rather than a year.
        /// </summary>
        public static DateTime ParseDateTime(string val, bool defaultToMaxValue) {
            var result = DateTime.MinValue;
            if (defaultToMaxValue) {
                result = DateTime.MaxValue;
            }
            if (string.IsNullOrWhiteSpace(val)) {
                return result;
            }
            DateTime resultDate;
            long longDate;
            if (long.TryParse(val, out longDate)) {
                resultDate = ParserHelpers.MsToDateTime(longDate);
            } else {
                // Other strings are parsed with invariant culture, and AdjustToUniversal converts
                // any time carrying an offset to UTC. An unparsable string returns the fallback.
                if (!DateTime.TryParse(val, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.AdjustToUniversal, out resultDate)) {
                    return result;
                }
            }
            return resultDate;
        }
        /// <summary>
        /// The result has DateTimeKind.Utc. AddMilliseconds throws ArgumentOutOfRangeException when
        /// ms lands outside DateTime's range, e.g. long.MaxValue.
        /// </summary>
        public static DateTime MsToDateTime(long ms) {
            DateTime dt = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            return dt.AddMilliseconds(ms);
        }
        /// <summary>
        /// Extension method inverse of MsToDateTime. ToUniversalTime treats Unspecified kinds as
        /// local time, and the cast truncates fractions toward zero, so dates before 1970 give
        /// negative values.
        /// </summary>
        public static long DateTimeToMs(this DateTime date) {
            var ts = date.ToUniversalTime().Subtract(new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc));
            return (long)ts.TotalMilliseconds;
        }
    }
}
