/*
 * Event argument that carries one integer count to its handlers.
 */
using System;

namespace Ditty.Common
{
	public class SyncCountEventArg : EventArgs
	{
		public int count;
	}
}
