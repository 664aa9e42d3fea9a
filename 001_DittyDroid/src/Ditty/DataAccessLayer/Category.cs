using System.Collections.Generic;

namespace Ditty.DataAccessLayer
{
	/// <summary>
	/// A category of songs of the explore page ("Hottest", ...). Its fields are those of the category document
	/// (type "category" in the content database).
	/// </summary>
	public class Category
	{
		public string name;

		/// <summary>
		/// Shown as a card of the full width.
		/// </summary>
		public bool isFeatured;

		/// <summary>
		/// Id of the document whose attachment is the card's picture.
		/// </summary>
		public string asset;

		/// <summary>
		/// Ids of the songs of the category.
		/// </summary>
		public List<string> songNames = new List<string>();
	}
}
