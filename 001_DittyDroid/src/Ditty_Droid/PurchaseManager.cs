/*
 * Wraps the Xamarin.InAppBilling service connection for the current DittyActivity in one
 * process-wide object and turns billing callbacks into the PurchaseFailed, PurchaseSuccess,
 * PurchaseCanceled, PurchaseRestored and ProductsReceived events. The connection and its connected
 * and failed flags are stored on the activity. The owned-product dictionary and the queried
 * product list are stored here and shared across activities. ConnectToStore must run first: it
 * creates the connection, hooks the handlers and polls until the connection succeeds or fails.
 * After that, GetInitialData loads owned purchases, GetInventory loads product metadata, and
 * BuyProduct looks up the product to buy in that loaded list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.InAppBilling;
using System.Threading.Tasks;
using Ditty;
using Ditty.Common.Model;
using Android.OS;
using Android.Content;
using Newtonsoft.Json;
using Android.App;
using JimBobBennett.MvvmLight.AppCompat;

namespace Ditty_Droid
{
    /// <summary>
    /// The constructor is private and the only instance is the static field below, so every caller
    /// reads and writes the same _ownedProducts and _products.
    /// </summary>
    public class PurchaseManager
    {
        #region Events
        /// <summary>
        /// Several failure callbacks raise this with an empty AppProduct, so handlers cannot rely
        /// on a product ID being present.
        /// </summary>
        public event PurchaseEventHandler PurchaseFailed;
        public event PurchaseEventHandler PurchaseSuccess;
        public event PurchaseEventHandler PurchaseCanceled;
        public event PurchaseEventHandler PurchaseRestored;
        public event ProductsReceivedEventHandler ProductsReceived;
        #endregion

        #region Instances
        /// <summary>
        /// Created eagerly when the type is first used. The constructor only allocates the
        /// dictionary and does no billing work.
        /// </summary>
        private static readonly PurchaseManager instance = new PurchaseManager();

        public static PurchaseManager Instance
        {
            get
            {
                return instance;
            }
        }

        /// <summary>
        /// This is null when the current activity is not a DittyActivity. The flag properties below
        /// read through it without a check, so they need ActivityCanHaveBilling to hold first.
        /// </summary>
        private DittyActivity CurrentActivity
        {
            get
            {
                return AppCompatActivityBase.CurrentActivity as DittyActivity;
            }
        }

        private bool ActivityCanHaveBilling
        {
            get
            {
                return AppCompatActivityBase.CurrentActivity is DittyActivity;
            }
        }

        /// <summary>
        /// The getter returns null for other activity types. The setter writes straight to the
        /// current activity, and its one use in ConnectToStore is inside the ActivityCanHaveBilling
        /// check.
        /// </summary>
        private InAppBillingServiceConnection ActivityServiceConnection
        {
            get
            {
                return ActivityCanHaveBilling ? (AppCompatActivityBase.CurrentActivity as DittyActivity).ServiceConnection : null;
            }
            set
            {
                (AppCompatActivityBase.CurrentActivity as DittyActivity).ServiceConnection = value;
            }
        }

        /// <summary>
        /// Because this flag lives on the activity, each polling loop reads the state of whichever
        /// activity is current when the check runs.
        /// </summary>
        private bool ActivityServiceConnected
        {
            get
            {
                return CurrentActivity.BillingConnected;
            }
            set
            {
                CurrentActivity.BillingConnected = value;
            }
        }

        private bool ActivityServiceConnectionFailed
        {
            get
            {
                return CurrentActivity.BillingConnectionFailed;
            }
            set
            {
                CurrentActivity.BillingConnectionFailed = value;
            }
        }

        public InAppBillingServiceConnection ServiceConnection
        {
            get
            {
                return ActivityServiceConnection;
            }
        }
        #endregion

        /// <summary>
        /// Built by Security.Unify from four string fragments reordered by the index array. It is
        /// passed to each InAppBillingServiceConnection that ConnectToStore creates.
        /// </summary>
        public string licenseKey = Xamarin.InAppBilling.Utilities.Security.Unify(
                                            new string[] { "LICENSE_KEY_PART_2", "LICENSE_KEY_PART_4", "LICENSE_KEY_PART_3", "LICENSE_KEY_PART_1" }, new int[] { 3, 0, 2, 1 });

        /// <summary>
        /// Product metadata from the last GetInventory call. It stays null until that call loads
        /// something, and until then GetPrice returns empty and BuyProduct finds nothing to buy.
        /// </summary>
        private IList<Product> _products;
        /// <summary>
        /// Keyed by product ID. Entries are only ever added, never removed. Store purchases come in
        /// through GetPurchasedItems, and placeholder Purchase objects come from OnProductPurchased
        /// and FakePurchase.
        /// </summary>
        private Dictionary<string, Purchase> _ownedProducts;
        /// <summary>
        /// When true, purchases go through the test product, and actualItemPurchased holds the real
        /// ID to report back.
        /// </summary>
        private bool isEmulator;
        private string actualItemPurchased;

        private PurchaseManager()
        {
            _ownedProducts = new Dictionary<string, Purchase>();
        }

        /// <summary>
        /// Start the billing connect
        /// </summary>
        /// <returns></returns>
        public async Task<bool> ConnectToStore(Activity activity)
        {
            // For any activity that is not a DittyActivity, this returns false without touching
            // connection state.
            if (ActivityCanHaveBilling)
            {
                // An existing connection on this activity is reused, so the handlers below are
                // attached only once per connection.
                if (ActivityServiceConnection == null)
                {

                    // The flags are cleared before connecting, so the wait loop ends on this
                    // connection's outcome alone.
                    ActivityServiceConnected = false;
                    ActivityServiceConnectionFailed = false;

                    ActivityServiceConnection = new InAppBillingServiceConnection(activity, PurchaseManager.Instance.licenseKey);

                    // A local copy lets the lambdas keep referring to this connection when they
                    // fire later, even if the current activity has changed by then.
                    var serviceConnection = ActivityServiceConnection;
                    // The BillingHandler subscriptions are made once the connection reports it is
                    // connected. The connected flag is set only after all of them are attached, so
                    // no waiting caller resumes before the error routing exists.
                    serviceConnection.OnConnected += () =>
                    {
                        serviceConnection.BillingHandler.BuyProductError += (responseCode, sku) =>
                        {
                            if (PurchaseFailed != null)
                                PurchaseFailed(new AppProduct(), string.Format("BuyProductError Code: {0} Sku: {1}", responseCode, sku));
                        };

                        // Processing errors, product-query errors and invalid owned-item bundles
                        // all surface as PurchaseFailed with an empty product.
                        serviceConnection.BillingHandler.InAppBillingProcesingError += (message) =>
                        {
                            Console.WriteLine("In app billing processing error {0}", message);
                            if (PurchaseFailed != null)
                                PurchaseFailed(new AppProduct(), "Billing Error purchasing item. " + message);
                        };

                        serviceConnection.BillingHandler.OnGetProductsError += (responseCode, ownedItems) =>
                        {
                            Console.WriteLine("Error getting products");
                            if (PurchaseFailed != null)
                                PurchaseFailed(new AppProduct(), "Error getting products");
                        };

                        serviceConnection.BillingHandler.OnProductPurchasedError += (responseCode, sku) =>
                        {
                            Console.WriteLine("Error purchasing item {0}", sku);
                            if (PurchaseFailed != null)
                                PurchaseFailed(new AppProduct(sku, string.Empty, false), "Error purchasing item. Response:" + responseCode);
                        };

                        // Consume and inventory-query errors are only logged. No event is raised,
                        // so callers are not told.
                        serviceConnection.BillingHandler.OnPurchaseConsumedError += (responseCode, token) =>
                        {
                            Console.WriteLine("Error consuming previous purchase");
                        };

                        serviceConnection.BillingHandler.QueryInventoryError += (responseCode, skuDetails) =>
                        {
                            Console.WriteLine("QueryInventoryError. {0}, {1}", responseCode, skuDetails);
                        };

                        serviceConnection.BillingHandler.OnInvalidOwnedItemsBundleReturned += (ownedItems) =>
                        {
                            Console.WriteLine("Invalid owned items bundle returned");
                            if (PurchaseFailed != null)
                                PurchaseFailed(new AppProduct(), "Invalied owned items bundle returned. Error getting products");
                        };

                        serviceConnection.BillingHandler.OnPurchaseConsumed += (token) =>
                        {
                            Console.WriteLine("Purchase Counsumed " + token);
                        };

                        serviceConnection.BillingHandler.OnPurchaseFailedValidation += (purchase, purchaseData, purchaseSignature) =>
                        {
                            Console.WriteLine("Purchase Validation failed. {0}, {1}, {2}", purchase.ProductId, purchaseData, purchaseSignature);
                            if (PurchaseFailed != null)
                                PurchaseFailed(new AppProduct(purchase.ProductId, string.Empty, false), "Billing Error purchasing item. " + purchase.ProductId);
                        };

                        // GetPurchasedItems runs first. If the store already lists the new
                        // purchase, that call records it and queues a PurchaseRestored for it, and
                        // the ContainsKey check below then skips adding the placeholder entry.
                        serviceConnection.BillingHandler.OnProductPurchased += (response, purchase, purchaseData, purchaseSignature) =>
                        {
                            Console.WriteLine("Product purchased. Response:{0}, Purchaseid:{1}, PurchaseData:{2}, PurchaseSignature:{3}", response, purchase.ProductId, purchaseData, purchaseSignature);
                            GetPurchasedItems();
                            var purchaseId = purchase.ProductId;
                            // In emulator mode the test SKU is replaced with the product the user
                            // actually chose in BuyProduct.
                            if (isEmulator)
                                purchaseId = actualItemPurchased;

                            if (_ownedProducts != null && !_ownedProducts.ContainsKey(purchaseId))
                                _ownedProducts.Add(purchaseId, new Purchase());

                            if (PurchaseSuccess != null)
                                PurchaseSuccess(new AppProduct(purchaseId, GetPrice(purchaseId), true), purchaseData);

                        };

                        serviceConnection.BillingHandler.OnUserCanceled += () =>
                        {
                            if (PurchaseCanceled != null)
                                PurchaseCanceled(new AppProduct(), "No id User cancelled purchase");
                        };

                        ActivityServiceConnected = true;
                    };
                    // Setting the failed flag ends both wait loops, and ConnectToStore then
                    // returns false.
                    serviceConnection.OnInAppBillingError += (error, message) =>
                    {
                        Console.WriteLine("Cannot connect to store. " + message);
                        ActivityServiceConnectionFailed = true;
                    };
                    serviceConnection.Connect();
                }

                // Polls every 500 ms with no timeout. For example, if the connection completes 1.2
                // s after the first check, the checks at 0, 0.5 and 1.0 s see no result and the
                // one at 1.5 s returns true. The loop also runs when the connection already
                // existed, so a second caller waits for the same outcome.
                while (!ActivityServiceConnected && !ActivityServiceConnectionFailed)
                {
                    Console.WriteLine("waiting for store connection...");
                    await Task.Delay(500);
                }

                return ActivityServiceConnected;
            }

            return false;
        }

        /// <summary>
        /// Get the initial purchases available to the user. Should call ConnectToStore first to ensure the connection exists
        /// etc.
        /// </summary>
        /// <returns></returns>
        public async Task<bool> GetInitialData()
        {
            // In emulator mode the method reports success without waiting or loading purchases.
            if (isEmulator)
                return true;

            // This waits on the current activity's flags but does not create a connection, so
            // ConnectToStore must already have started one.
            while (!ActivityServiceConnected && !ActivityServiceConnectionFailed)
            {
                Console.WriteLine("waiting for store connection...");
                await Task.Delay(500);
            }

            if (ActivityServiceConnected)
            {
                // Fills _ownedProducts, so IsOwned and the ownership flags in ProductsReceived are
                // correct afterwards.
                GetPurchasedItems();

            }
            return ActivityServiceConnected;
        }

        /// <summary>
        /// Inovke the biller handler method to get the product metadata like names and prices.
        /// </summary>
        /// <returns></returns>
        public async Task GetInventory(List<string> ids)
        {
            // Any exception is sent to the crash log. The task still completes normally, and
            // ProductsReceived is not raised.
            try
            {
                var serviceConnection = ActivityServiceConnection;
                if (serviceConnection == null)
                    return;

                //Wait for the billing connection
                if (serviceConnection.BillingHandler == null)
                {

                    // Allows at most ten 500 ms waits, roughly five seconds, for the handler to
                    // appear before giving up silently.
                    int numberOfTries = 0;
                    while (serviceConnection.BillingHandler == null)
                    {
                        await Task.Delay(500);
                        if (++numberOfTries >= 10)
                            break;
                    }

                    if (serviceConnection.BillingHandler == null)
                        return;

                }

                // With no IDs, or in emulator mode, the reserved android.test product IDs are
                // queried instead.
                if (ids == null || ids.Count == 0 || isEmulator)
                {
                    //Test products
                    _products = await
                        serviceConnection.BillingHandler.QueryInventoryAsync(new List<string> { "android.test.canceled", "android.test.purchased", "android.test.refunded", "android.test.item_unavailable"}, ItemType.Product);

                }
                else if (serviceConnection != null && serviceConnection.BillingHandler != null)
                {
                    // IDs are queried in chunks of at most numToAdd. For 45 IDs that means ranges
                    // 0–19, 20–39 and 40–44. An empty or null result retries the same position
                    // with a chunk one smaller. After twenty failures numToAdd reaches zero and
                    // the loop stops with whatever has loaded so far.
                    int numToAdd = 20;
                    int listPosition = 0;
                    _products = new List<Product>();
                    while (listPosition < ids.Count && numToAdd > 0)
                    {
                        int listLength = Math.Min(ids.Count - listPosition, numToAdd);

                        //Live products must be loaded in chunks
                        var p = await serviceConnection.BillingHandler.QueryInventoryAsync(ids.GetRange(listPosition, listLength), Xamarin.InAppBilling.ItemType.Product);

                        if (p != null && p.Count > 0)
                        {
                            // The position advances by the number of products returned, not the
                            // number requested. If the store returns 18 of 20, the next chunk
                            // starts at ID 18.
                            listPosition += p.Count;
                            foreach (var item in p)
                                _products.Add(item);
                        }
                        else
                        {
                            //One load failed, lower our page size and try to load again
                            numToAdd--;
                        }
                    }
                }
                else
                {
                    return;
                }

                // Ownership in each AppProduct is read from _ownedProducts at this moment, so
                // calling GetInitialData beforehand gives accurate flags.
                if (_products != null)
                {
                    if (this.ProductsReceived != null)
                    {
                        var myProds = new List<AppProduct>();
                        foreach (var p in _products)
                            myProds.Add(new AppProduct(p.ProductId, p.Price, _ownedProducts.ContainsKey(p.ProductId)));

                        this.ProductsReceived(myProds);
                    }
                }
            }
            catch (Exception ex)
            {
                Ditty.Common.Locator.CrashLogService.Report(ex);
            }
        }

        /// <summary>
        /// Get the user purchased items.
        /// </summary>
        public void GetPurchasedItems()
        {
            var serviceConnection = ActivityServiceConnection;
            // The connection must be non-null, connected and have a handler. Otherwise the method
            // logs and returns without raising any event.
            if (serviceConnection == null || !serviceConnection.Connected || serviceConnection.BillingHandler == null)
            {
                Console.WriteLine("Unable to get purchased items, no store connection");
                return;
            }

            var items = serviceConnection.BillingHandler.GetPurchases(Xamarin.InAppBilling.ItemType.Product);
            if (items == null)
                return;

            var productsRestored = new List<Tuple<AppProduct, Purchase>>();

            // Only IDs not already in _ownedProducts are added and reported, so repeated calls do
            // not raise PurchaseRestored twice for the same product.
            foreach (var item in items)
            {
                if (_ownedProducts != null && !_ownedProducts.ContainsKey(item.ProductId))
                {
                    _ownedProducts.Add(item.ProductId, item);
                    productsRestored.Add(new Tuple<AppProduct, Purchase>(new AppProduct(item.ProductId, string.Empty, true), item));
                }
            }

            ((Activity)AppCompatActivityBase.CurrentActivity).RunOnUiThread(() =>
            {
                // The list is complete before this is posted, so the UI-thread callback raises one
                // PurchaseRestored per newly found product.
                if (PurchaseRestored != null)
                {
                    foreach (var product in productsRestored)
                        PurchaseRestored(product.Item1, "Purchase Restored " + product.Item2.ProductId);
                }
            });

            // When called off the UI thread, this log line can run before the queued
            // PurchaseRestored events have fired.
            Console.WriteLine("Updated Purchased Items");
        }

        /// <summary>
        /// Marks a product as owned without contacting the store. PurchaseSuccess fires only the
        /// first time for a given ID, and later calls with the same ID do nothing.
        /// </summary>
        public void FakePurchase(string productID)
        {
            if (_ownedProducts != null && !_ownedProducts.ContainsKey(productID))
            {
                _ownedProducts.Add(productID, new Purchase());
                if (PurchaseSuccess != null)
                    PurchaseSuccess(new AppProduct(productID, GetPrice(productID), true), "Purchase Restored " + productID);
            }
        }

        /// <summary>
        /// Check to see if the product has been purchased. Make sure to call GetInitialData befor checking
        /// Or it might not be known.
        /// </summary>
        /// <param name="productId"></param>
        /// <returns></returns>
        public bool IsOwned(string productId)
        {
            // Reflects only what has been recorded so far. Before GetInitialData or a purchase
            // callback, this returns false even for products the user owns.
            if (_ownedProducts != null)
            {
                return _ownedProducts.ContainsKey(productId);
            }

            return false;
        }

        /// <summary>
        /// Gets the price for the product.
        /// </summary>
        /// <param name="productId"></param>
        /// <returns></returns>
        public string GetPrice(string productId)
        {
            // Linear scan of the loaded products. For example, asking for an ID that GetInventory
            // did not return, or asking before it ran, yields an empty string rather than null.
            if (_products != null)
            {
                foreach (var product in _products)
                {
                    if (product.ProductId == productId)
                        return product.Price;
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Disconnect from play store. Make sure to call on destroy to
        /// prevent leaks.
        /// </summary>
        public void CloseConnection(DittyActivity activity = null)
        {
            // An explicit activity lets a caller close that activity's connection even after
            // another activity has become current.
            if (activity == null)
                activity = CurrentActivity;

            var serviceConnection = activity?.ServiceConnection;

            if (serviceConnection != null)
            {
                // Exceptions from Disconnect are swallowed. The activity's ServiceConnection and
                // flags are left as they are.
                try { serviceConnection.Disconnect(); }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// Invokes the web dialog and flow for buying a product.
        /// </summary>
        /// <param name="productId"></param>
        public void BuyProduct(string productId)
        {
            var serviceConnection = ActivityServiceConnection;
            if (isEmulator)
            {
                // The real product ID is stored for OnProductPurchased. Then any earlier test
                // purchase is consumed so the test product can be bought again, and the purchase
                // is started on the UI thread.
                actualItemPurchased = productId;
                if (_products != null)
                {
                    foreach (var p in _products)
                    {
                        if (p.ProductId == "android.test.purchased")
                        {
                            serviceConnection.BillingHandler.ConsumePurchase("inapp:" + Android.App.Application.Context.PackageName + ":" + "android.test.purchased");
                            //This must run on UI thread
                            ((Activity)AppCompatActivityBase.CurrentActivity).RunOnUiThread(() =>
                            {
                                serviceConnection.BillingHandler.BuyProduct(p);
                            });
                        }
                    }
                }
            }
            else if (_products != null)
            {
                // If _products is null, nothing happens and no event is raised. If the list is
                // loaded but the ID is not in it, PurchaseFailed fires.
                bool found = false;
                foreach (var p in _products)
                {
                    if (p.ProductId == productId)
                    {
                        // The outcome arrives later through the OnProductPurchased, OnUserCanceled
                        // or error handlers attached in ConnectToStore.
                        serviceConnection.BillingHandler.BuyProduct(p);
                        found = true;
                        break;
                    }
                }

                if (!found && PurchaseFailed != null)
                    PurchaseFailed(new AppProduct(), "Product not found to purchase" + productId);
            }
        }
    }
}
