/*
 * Callback receiving a sequence of AppProduct items, with no sender parameter.
 */
using System.Collections.Generic;
using Ditty.Common.Model;

namespace Ditty
{
	public delegate void ProductsReceivedEventHandler(IEnumerable<AppProduct> products);
}
