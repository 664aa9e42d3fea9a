/*
 * Event delegate with the usual sender and EventArgs parameters, returning nothing.
 */
using System;

namespace Ditty.Network
{
	public delegate void GuestShareEventHandler(object sender, EventArgs e);
}
