/*
 * Connects the shared purchase abstraction to Android billing. It reads each product's "android"
 * token from its JSON and hands calls and event subscriptions to the PurchaseManager singleton.
 * Connect works in the background: it opens the store with the current activity, loads initial
 * data, then gathers product ids from stored purchase documents and asks for their inventory. A
 * product with no usable "android" id counts as free and is never owned or bought. Its price is
 * empty.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Ditty;
using Ditty.Common;
using Ditty.Utils;
using Newtonsoft.Json.Linq;

namespace Ditty_Droid
{
    public class PurchaseHandler_Android : IPurchaseHandler
    {
        public PurchaseHandler_Android()
        {
        }

        /// <summary>
        /// Builds one list of non-empty "android" values from each document's "purchase" property
        /// and requests inventory for all of them in a single awaited call; documents whose token
        /// is missing or empty are skipped.
        /// </summary>
        public async override Task SetPurchaseList(List<Couchbase.Lite.Document> list)
        {
            var idList = new List<string>();
            foreach (var doc in list)
            {
                var obj = JObject.FromObject(doc.UserProperties["purchase"]);
                var id = obj.SelectToken("android");
                if (id == null) continue;

                var id_s = id.ToString();
                if (string.IsNullOrEmpty(id_s)) continue;

                idList.Add(id_s);
            }

            await PurchaseManager.Instance.GetInventory(idList);
        }

        /// <summary>
        /// True only when an id exists and the manager reports it owned, so free products always
        /// return false here.
        /// </summary>
        public override bool IsProductPurchased(JObject obj)
        {
            var id = GetProductId(obj);
            if (string.IsNullOrEmpty(id))
                return false;

            return PurchaseManager.Instance.IsOwned(id);
        }

        /// <summary>
        /// Free is decided only by the absence of an id: {"android": ""} and an object with no
        /// "android" key both count as free.
        /// </summary>
        public override bool IsProductFree(JObject obj)
        {
            var id = GetProductId(obj);
            if (string.IsNullOrEmpty(id))
                return true;
            return false;
        }

        public override void BuyProduct(JObject obj)
        {
            var id = GetProductId(obj);
            if (string.IsNullOrEmpty(id))
                return;

            PurchaseManager.Instance.BuyProduct(id);
        }

        /// <summary>
        /// A failure in the price lookup is reported to the crash log and becomes an empty string,
        /// the same value a free product returns.
        /// </summary>
        public override string GetPrice(JObject obj)
        {

            var id = GetProductId(obj);
            if (string.IsNullOrEmpty(id))
                return string.Empty;

            try
            {
                return PurchaseManager.Instance.GetPrice(id);
            }
            catch (Exception e)
            {
                Locator.CrashLogService.Report(e);
                return string.Empty;
            }
        }

        /// <summary>
        /// A null object, a missing token and an empty value all map to string.Empty, so callers
        /// test a single IsNullOrEmpty condition.
        /// </summary>
        public override string GetProductId(JObject obj)
        {
            if (obj == null)
                return string.Empty;
            var token = obj.SelectToken("android");
            if (token == null) return string.Empty;
            var id = token.ToString();
            if (string.IsNullOrEmpty(id)) return string.Empty;
            return id;
        }

        public override void RestorePurchases()
        {
        }

        public override void LogInToStore()
        {
        }

        public override void Connect()
        {
            // The work runs on a pool thread and Connect returns before it finishes; exceptions go
            // to LogExceptions, not the caller.
            Task.Run(async () =>
            {
                var result = await PurchaseManager.Instance.ConnectToStore(JimBobBennett.MvvmLight.AppCompat.AppCompatActivityBase.CurrentActivity);
                // Initial data and inventory are only requested after a successful connection; a
                // failed connect skips both.
                if (result)
                {
                    await PurchaseManager.Instance.GetInitialData();

                    var list = DataAccess.Instance.GetPurchases();
                    await SetPurchaseList(list);
                }
            }).LogExceptions();
        }

        public override void DisConnect()
        {
            PurchaseManager.Instance.CloseConnection(null);
        }

        public override void FakePurchase(string id)
        {
            PurchaseManager.Instance.FakePurchase(id);
        }

        public override bool IsConnected()
        {
            try
            {
                // Any exception while reading the connection state is reported and treated as not
                // connected.
                return PurchaseManager.Instance.ServiceConnection.Connected;
            }
            catch (Exception e)
            {
                Locator.CrashLogService.Report(e);
            }
            return false;
        }

        /// <summary>
        /// Subscriptions attach directly to the manager's event, so removal needs the same delegate
        /// instance that was added.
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
    }
}
