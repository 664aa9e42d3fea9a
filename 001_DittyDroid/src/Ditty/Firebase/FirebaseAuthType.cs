/*
 * Four provider kinds, passed to the OAuth sign-in and account-link calls below.
 */
namespace Ditty.Firebase
{
	public enum FirebaseAuthType
	{
		Facebook,
		Google,
		Github,
		Twitter
	}
}
