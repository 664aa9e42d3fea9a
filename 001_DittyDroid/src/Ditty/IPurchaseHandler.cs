/*
 * Abstract base for store purchase handling: subclasses implement connecting, buying, restoring
 * and pricing, and raise the declared events, while this base saves product state locally. The
 * constructor subscribes to the success, restore and product-list events, and each handler writes
 * the received AppProduct into the Content database through DataAccess's CbManager. IsPurchased
 * and CachedPrice let subclasses read the stored purchase flag and price back from those same
 * documents.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Ditty.Common.Enums;
using Ditty.Common.Model;
using Newtonsoft.Json.Linq;
using Couchbase.Lite;

namespace Ditty
{
	public abstract class IPurchaseHandler
	{
		public abstract Task SetPurchaseList (List<Document> list);

		public abstract void BuyProduct (JObject obj);

		public abstract void RestorePurchases ();

		public abstract bool IsProductPurchased(JObject obj);

		public abstract bool IsProductFree(JObject obj);

		public abstract string GetPrice(JObject obj);

		public abstract string GetProductId(JObject obj);

		public abstract void Connect ();

		public abstract void LogInToStore ();

		public abstract bool IsConnected ();

		public abstract void Disconnect ();

		public abstract void FakePurchase (string productID);

		public abstract event PurchaseEventHandler PurchaseFailed;

		public abstract event PurchaseEventHandler PurchaseSuccess;

		public abstract event PurchaseEventHandler PurchaseCanceled;

		public abstract event PurchaseEventHandler PurchaseRestored;

		public abstract event ProductsReceivedEventHandler ProductsReceived;

		/// <summary>
		/// These subscriptions go through the derived class's event accessors, so saving happens
		/// whenever the subclass raises these events.
		/// </summary>
		protected IPurchaseHandler()
		{
			PurchaseSuccess += PurchaseSuccessHandler;
			PurchaseRestored += PurchaseRestoredHandler;
			ProductsReceived += ProductsReceivedHandler;
		}

		private void PurchaseSuccessHandler(AppProduct product, string message)
		{
			SaveAppProduct(product);
		}

		private void PurchaseRestoredHandler(AppProduct product, string message)
		{
			SaveAppProduct(product);
		}

		private void ProductsReceivedHandler(IEnumerable<AppProduct> products)
		{
			foreach (AppProduct prod in products){
				SaveAppProduct(prod);
			}
		}

		/// <summary>
		/// A null document stops the save; a document without user properties gets the whole
		/// product dictionary; otherwise the stored purchase flag is merged in, and UpdateDocument
		/// runs only when NeedToSave returns true.
		/// </summary>
		private void SaveAppProduct(AppProduct product)
		{
			var savedDoc = DataAccess.Instance.CbManager.GetDocument(product.Id, DatabaseType.Content);
			if (savedDoc == null)
			{
				return;
			}
			if (savedDoc.UserProperties == null)
			{
				savedDoc.PutProperties(product.GetDictionary());
				return;
			}
			AppProduct savedProduct = new AppProduct(savedDoc);
			// OR-ing keeps a recorded purchase: an incoming false never clears a stored true.
			product.Purchased |= savedProduct.Purchased;
			if (!product.NeedToSave(savedProduct))
			{
				return;
			}

			DataAccess.Instance.CbManager.UpdateDocument(product.Id, product.GetDictionary(), DatabaseType.Content);
		}

		/// <summary>
		/// Item1 is the stored document, or null when absent; Item2 is its purchase flag, false
		/// when no document exists.
		/// </summary>
		protected Tuple<object, bool> IsPurchased(string id)
		{
			var doc = DataAccess.Instance.CbManager.GetExistingDocument(id, DatabaseType.Content);
			if (doc == null)
			{
				return new Tuple<object, bool>(null, false);
			}

			AppProduct product = new AppProduct(doc);
			return new Tuple<object, bool>(doc, product.Purchased);
		}

		protected Tuple<object, string> CachedPrice(string id)
		{
			var doc = DataAccess.Instance.CbManager.GetExistingDocument(id, DatabaseType.Content);
			if (doc == null)
			{
				// Unlike IsPurchased, a missing document gives null rather than a tuple, so
				// callers must check before reading Item2.
				return null;
			}

			AppProduct product = new AppProduct(doc);
			return new Tuple<object, string>(doc, product.Price);
		}
	}
}
