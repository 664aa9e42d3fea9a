/*
 * Shows a user's display name as a text label. Setting UserItem clears earlier bindings and binds
 * UserItem.DisplayName one-way into DisplayName. The DisplayName setter copies the value into Text
 * through SetUsername. Clean detaches the bindings and empties the text, so a reused view stays
 * blank until the next user item is bound.
 */
using Ditty.ServiceAccessLayer;

using Android.Content;
using Android.Graphics;
using Android.Runtime;
using Android.Support.V4.Content;
using Android.Widget;

using System.Collections.Generic;
using System.Linq.Expressions;

using GalaSoft.MvvmLight.Helpers;

namespace Ditty_Droid
{
    public class UsernameTextView : TextView
    {
        private DittyUserItem _userItem;
        private string _displayName;

        public UsernameTextView(Context context) : base(context) { Initialize(); }

        public UsernameTextView(Context context, Android.Util.IAttributeSet attrs) : base(context, attrs) { Initialize(); }

        public UsernameTextView(Context context, Android.Util.IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle) { Initialize(); }

        public DittyUserItem UserItem
        {
            get { return _userItem; }
            set { _userItem = value; BindUserItem(); }
        }

        public string DisplayName
        {
            get { return _displayName; }
            set
            {
                _displayName = value;
                SetUsername(value);
            }
        }

        private readonly List<Binding> bindings = new List<Binding>();

        private void Initialize()
        {
            // The label starts blank, the same state Clean returns it to.
            SetText(string.Empty, TextView.BufferType.Normal);
            SetTypeface(DittyFonts.Medium, TypefaceStyle.Normal);
            SetTextColor(new Color(ContextCompat.GetColor(Context, Resource.Color.colorFontPrimary)));
            SetTextSize(Android.Util.ComplexUnitType.Sp, 14);
            // The alpha of 0.74 dims the whole view.
            Alpha = 0.74f;
        }

        private void BindUserItem()
        {
            // Clearing first means the previous user's later name changes no longer reach this
            // view.
            Clean();
            bindings.Add(this.SetBinding(() => UserItem.DisplayName, () => DisplayName, BindingMode.OneWay));
        }

        /// <summary>
        /// This method is public, so callers can set the text directly, but the next bound
        /// DisplayName change will overwrite it.
        /// </summary>
        public void SetUsername(string displayName)
        {
            Text = displayName;
        }

        public void Clean()
        {
            foreach (Binding b in bindings)
            {
                b.Detach();
            }
            bindings.Clear();
            Text = string.Empty;
        }
    }
}
