/*
 * Delegate of the standard event shape: sender plus EventArgs, void result.
 */
using System;

namespace Ditty.Network
{
	public delegate void HideEventHandler(object sender, EventArgs e);
}
