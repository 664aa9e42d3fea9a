using System.Collections.Generic;

using Couchbase.Lite;

namespace Ditty.Common.Model
{
	/// <summary>
	/// A product of the store as the app keeps it: its id, its price and whether the user bought it.
	/// Saved in the content database under the product id, so the purchases and prices are known offline.
	/// </summary>
	public class AppProduct
	{
		const string KeyId = "Id";
		const string KeyPrice = "Price";
		const string KeyPurchased = "Purchased";

		public string Id { get; set; } = string.Empty;

		public string Price { get; set; } = string.Empty;

		public bool Purchased { get; set; }

		public AppProduct()
		{
		}

		public AppProduct(string id, string price, bool purchased)
		{
			Id = id ?? string.Empty;
			Price = price ?? string.Empty;
			Purchased = purchased;
		}

		/// <summary>
		/// The product as saved in its document.
		/// </summary>
		public AppProduct(Document doc)
		{
			var properties = doc?.UserProperties;
			if (properties == null)
			{
				return;
			}
			object value;
			Id = properties.TryGetValue(KeyId, out value) ? ParserHelpers.GetStringFromObject(value, string.Empty) : doc.Id;
			Price = properties.TryGetValue(KeyPrice, out value) ? ParserHelpers.GetStringFromObject(value, string.Empty) : string.Empty;
			Purchased = properties.TryGetValue(KeyPurchased, out value) && ParserHelpers.GetBoolFromObject(value, false);
		}

		public Dictionary<string, object> GetDictionary()
		{
			return new Dictionary<string, object>
			{
				{ KeyId, Id },
				{ KeyPrice, Price },
				{ KeyPurchased, Purchased }
			};
		}

		/// <summary>
		/// Whether this product tells more than the saved one: bought since, or at another price.
		/// A product that knows no price keeps the saved price.
		/// </summary>
		public bool NeedToSave(AppProduct savedProduct)
		{
			if (savedProduct == null)
			{
				return true;
			}
			if (string.IsNullOrEmpty(Price))
			{
				Price = savedProduct.Price;
			}
			return Purchased != savedProduct.Purchased || Price != savedProduct.Price;
		}
	}
}
