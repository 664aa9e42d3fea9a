/*
 * Product purchasing that takes each product's id from the "android" key of its purchase JSON and
 * hands every store operation to the PurchaseManager singleton. Connect starts a background task
 * that connects with the current activity and loads initial data. Only if connecting succeeds does
 * it gather ids from the stored purchase documents and request their inventory. Per-product
 * queries all go through GetProductId, and an empty id makes a product count as free, not owned,
 * not buyable and priced as an empty string. The events are forwarded, so subscribers attach
 * straight to PurchaseManager's events.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

using Couchbase.Lite;

using static Ditty.Common.Locator;

using Newtonsoft.Json.Linq;

using JimBobBennett.MvvmLight.AppCompat;
using Ditty.Utils;
using Ditty_Droid;

namespace Ditty.Droid
{
    public class PurchaseHandler_Android : IPurchaseHandler
    {
        public PurchaseHandler_Android()
        {
        }

        /// <summary>
        /// Each document's "purchase" property is read as JSON. Only documents whose "android"
        /// token exists and is non-empty contribute an id. For example, three documents where one
        /// lacks the token send two ids to GetInventory.
        /// </summary>
        public async override Task SetPurchaseList(List<Document> list)
        {
            var ids = new List<string>();

            foreach (var doc in list)
            {
                JObject obj = JObject.FromObject(doc.UserProperties["purchase"]);
                var token = obj.SelectToken("android");
                if (token != null)
                {
                    var id = token.ToString();

                    if (!string.IsNullOrEmpty(id))
                    {
                        ids.Add(id);
                    }
                }
            }

            await PurchaseManager.Instance.GetInventory(ids);
        }

        public override bool IsProductPurchased(JObject obj)
        {
            var id = GetProductId(obj);
            if (string.IsNullOrEmpty(id))
            {
                return false;
            }
            return PurchaseManager.Instance.IsOwned(id);

        }

        /// <summary>
        /// Free here means only that no Android id is set; the store is not consulted.
        /// </summary>
        public override bool IsProductFree(JObject obj)
        {
            var id = GetProductId(obj);
            if (string.IsNullOrEmpty(id))
            {
                return true;
            }
            return false;
        }

        public override void BuyProduct(JObject obj)
        {
            var id = GetProductId(obj);
            if (string.IsNullOrEmpty(id))
            {
                return;
            }
            PurchaseManager.Instance.BuyProduct(id);
        }

        public override string GetPrice(JObject obj)
        {
            var id = GetProductId(obj);
            if (string.IsNullOrEmpty(id))
            {
                return string.Empty;
            }
            // A failing price lookup is sent to the crash log and answered with an empty string
            // instead of an exception.
            try
            {
                return PurchaseManager.Instance.GetPrice(id);
            }
            catch (Exception ex)
            {
                Ditty.Common.Locator.CrashLogService.Report(ex);
            }

            return string.Empty;
        }

        /// <summary>
        /// Returns the token's text, or an empty string for a null object, a missing key or an
        /// empty value, so callers need to test only one case.
        /// </summary>
        public override string GetProductId(JObject obj)
        {
            if (obj == null)
            {
                return string.Empty;
            }

            var token = obj.SelectToken("android");
            if (token == null)
            {
                return string.Empty;
            }

            var androidId = token.ToString();
            if (string.IsNullOrEmpty(androidId))
            {
                return string.Empty;
            }

            return androidId;
        }

        public override void RestorePurchases()
        {

        }

        public override void LogInToStore()
        {

        }

        public override void Connect()
        {
            // Connect returns immediately. The work runs on the thread pool, and its exceptions go
            // to LogExceptions rather than to the caller.
            Task.Run(async () =>
            {
                var connected = await PurchaseManager.Instance.ConnectToStore(AppCompatActivityBase.CurrentActivity);
                if (connected)
                {
                    await PurchaseManager.Instance.GetInitialData();

                    var purchasesList = DataAccess.Instance.GetPurchases();
                    await this.SetPurchaseList(purchasesList);
                }
            }).LogExceptions();
        }

        public override void Disconnect()
        {
            PurchaseManager.Instance.CloseConnection(null);
        }

        public override void FakePurchase(string id)
        {
            PurchaseManager.Instance.FakePurchase(id);
        }

        /// <summary>
        /// Any exception while reading the connection state is reported and treated as not
        /// connected.
        /// </summary>
        public override bool IsConnected()
        {
            try
            {
                return PurchaseManager.Instance.ServiceConnection.Connected;
            }
            catch (Exception ex)
            {
                Ditty.Common.Locator.CrashLogService.Report(ex);
            }

            return false;
        }

        #region Events
        /// <summary>
        /// Each of these events only relays add and remove to the matching PurchaseManager event.
        /// Handlers are therefore held and raised by PurchaseManager, not by this object.
        /// </summary>
        public override event PurchaseEventHandler PurchaseFailed
        {
            add { PurchaseManager.Instance.PurchaseFailed += value; }
            remove { PurchaseManager.Instance.PurchaseFailed -= value; }
        }

        public override event PurchaseEventHandler PurchaseSuccess
        {
            add { PurchaseManager.Instance.PurchaseSuccess += value; }
            remove { PurchaseManager.Instance.PurchaseSuccess -= value; }
        }

        public override event PurchaseEventHandler PurchaseCanceled
        {
            add { PurchaseManager.Instance.PurchaseCanceled += value; }
            remove { PurchaseManager.Instance.PurchaseCanceled -= value; }
        }

        public override event PurchaseEventHandler PurchaseRestored
        {
            add { PurchaseManager.Instance.PurchaseRestored += value; }
            remove { PurchaseManager.Instance.PurchaseRestored -= value; }
        }

        public override event ProductsReceivedEventHandler ProductsReceived
        {
            add { PurchaseManager.Instance.ProductsReceived += value; }
            remove { PurchaseManager.Instance.ProductsReceived -= value; }
        }
        #endregion
    }
}
