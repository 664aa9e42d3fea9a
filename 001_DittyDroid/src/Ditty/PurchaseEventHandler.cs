/*
 * Callback that passes one AppProduct together with a message string.
 */
using Ditty.Common.Model;

namespace Ditty
{
	public delegate void PurchaseEventHandler(AppProduct product, string message);
}
