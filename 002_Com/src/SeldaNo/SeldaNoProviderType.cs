/*
 * Lists three provider types as sequential values 0 to 2, not combinable bit flags.
 */
using System.Runtime.Versioning;

namespace SeldaNo
{
	public enum SeldaNoProviderType {
		SeldaNoProviderTypeSupport = 0,
		SeldaNoProviderTypeCampaigns = 1,
		SeldaNoProviderTypeAll = 2,
	}

}
