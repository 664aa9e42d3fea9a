/*
 * Declares the contract each platform's social-login handler implements: login and logout for
 * Google, Facebook and Twitter, plus an event raised on each successful login.
 */
using System;

namespace Ditty.Common
{
    public abstract class IAuthenticationService
    {
        /// <summary>
        /// A nested delegate distinct from System.EventHandler, which it hides inside this class.
        /// Handlers need the (object, EventArgs) signature, but a System.EventHandler variable
        /// cannot be assigned to these events directly.
        /// </summary>
        public delegate void EventHandler(object sender, EventArgs e);

        public abstract event EventHandler FacebookLoginSuccess;
        public abstract event EventHandler TwitterLoginSuccess;
        public abstract event EventHandler GoogleLoginSuccess;

        public abstract void LoginWithGoogle();
        public abstract void LogoutGoogle();

        public abstract void LoginWithFacebook();
        public abstract void LogoutFacebook();

        public abstract void LoginWithTwitter();
        public abstract void LogoutTwitter();
    }
}
