/*
 * Navigates between Android activities by string page key and maps shared animation directions to
 * Android transition resources. Configure registers the activity type for each key and must run
 * before NavigateTo uses that key. NavigateTo builds an intent on the UI thread, stores any
 * parameter in a dictionary under a fresh GUID carried as an intent extra, and starts the
 * activity; the new activity reads the parameter back with GetAndRemoveParameter. Both
 * dictionaries are guarded by locks on themselves.
 */
using System;
using System.Collections.Generic;
using Android.App;
using Android.Content;
using Ditty.Common;
using Ditty.Common.Enums;
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Views;
using JimBobBennett.MvvmLight.AppCompat;

namespace Ditty_Droid
{
    public class EvvitecNavigationService : IEvvitecNavigationService, GalaSoft.MvvmLight.Views.INavigationService
    {
        /// <summary>
        /// Reported as the current page when the current activity has no key.
        /// </summary>
        private const string RootPageKey = "-- ROOT --";
        private const string ParameterKeyName = "ParameterKey";

        /// <summary>
        /// Page key to activity type; entries are added or replaced by Configure.
        /// </summary>
        private readonly Dictionary<string, Type> _pagesByKey = new Dictionary<string, Type>();
        /// <summary>
        /// Parameter objects keyed by the GUID string placed in the intent extra.
        /// </summary>
        private readonly Dictionary<string, object> _parametersByKey = new Dictionary<string, object>();

        public string CurrentPageKey
        {
            get
            {
                return AppCompatActivityBase.CurrentActivity.ActivityKey ?? RootPageKey;
            }
        }

        public void GoBack()
        {
            AppCompatActivityBase.GoBack();
        }

        /// <summary>
        /// Goes back by navigating forward to the page with both animations moving right; unless
        /// the page is one of the stacking pages, ClearTop returns to an existing instance of that
        /// activity and closes the ones above it.
        /// </summary>
        public void GoBack(string toPage)
        {
            NavigateTo(toPage, null, PageAnimationDirection.MoveRight, PageAnimationDirection.MoveRight);
        }

        /// <summary>
        /// Calls the same back navigation as GoBack().
        /// </summary>
        public void GoBackNoAnimation()
        {
			AppCompatActivityBase.GoBack();
        }

        /// <summary>
        /// Both animation arguments are ignored; this behaves like GoBack().
        /// </summary>
        public void GoBack(PageAnimationDirection enterAnimation, PageAnimationDirection exitAnimation)
        {
			AppCompatActivityBase.GoBack();
        }

        public void NavigateTo(string pageKey)
        {
            NavigateTo(pageKey, null, PageAnimationDirection.Default, PageAnimationDirection.Default);
        }

        /// <summary>
        /// Uses Default for both directions, so no transition override is applied, the same as
        /// NavigateTo(pageKey).
        /// </summary>
        public void NavigateToNoAnimation(string pageKey)
        {
			NavigateTo(pageKey, null, PageAnimationDirection.Default, PageAnimationDirection.Default);
        }

        public void NavigateTo(string pageKey, object parameter)
        {
            NavigateTo(pageKey, parameter, PageAnimationDirection.Default, PageAnimationDirection.Default);
        }

        public void NavigateTo(string pageKey, object parameter, PageAnimationDirection enterAnimation, PageAnimationDirection exitAnimation)
        {

            // Convert enum into Android value
            var animationEnter = 0;

            // Enter animations come from the side opposite the move, so MoveLeft slides the new
            // page in from the right. MoveBackwards has no case here and, like Default, gets the
            // default slide-in.
            switch (enterAnimation)
            {
                case Ditty.Common.Enums.PageAnimationDirection.MoveLeft:
                    animationEnter = ActivityTransitionAnimations.AnimationSlideInFromRight;
                    break;
                
                case Ditty.Common.Enums.PageAnimationDirection.MoveRight:
                    animationEnter = ActivityTransitionAnimations.AnimationSlideInFromLeft;
                    break;

                case Ditty.Common.Enums.PageAnimationDirection.MoveUp:
                    animationEnter = ActivityTransitionAnimations.AnimationSlideInFromBottom;
                    break;

                case Ditty.Common.Enums.PageAnimationDirection.MoveDown:
                    animationEnter = ActivityTransitionAnimations.AnimationSlideInFromTop;
                    break;

                case Ditty.Common.Enums.PageAnimationDirection.MoveForwards:
                    animationEnter = ActivityTransitionAnimations.AnimationTransitionScaleIn;
                    break;

                case Ditty.Common.Enums.PageAnimationDirection.None:
                    animationEnter = ActivityTransitionAnimations.AnimationTransitionNoneAppear;
                    break;

                default:
                    animationEnter = ActivityTransitionAnimations.AnimationSlideInDefault;
                    break;
            }

            var animationExit = 0;

            // Exit animations go toward the move direction, so MoveLeft slides the old page out to
            // the left. MoveForwards has no case here and gets the default slide-out.
            switch (exitAnimation)
            {
                case Ditty.Common.Enums.PageAnimationDirection.MoveLeft:
                    animationExit = ActivityTransitionAnimations.AnimationSlideOutToLeft;
                    break;

                case Ditty.Common.Enums.PageAnimationDirection.MoveRight:
                    animationExit = ActivityTransitionAnimations.AnimationSlideOutToRight;
                    break;

                case Ditty.Common.Enums.PageAnimationDirection.MoveUp:
                    animationExit = ActivityTransitionAnimations.AnimationSlideOutToTop;
                    break;

                case Ditty.Common.Enums.PageAnimationDirection.MoveDown:
                    animationExit = ActivityTransitionAnimations.AnimationSlideOutToBottom;
                    break;

                case Ditty.Common.Enums.PageAnimationDirection.MoveBackwards:
                    animationExit = ActivityTransitionAnimations.AnimationTransitionScaleOut;
                    break;

                case Ditty.Common.Enums.PageAnimationDirection.None:
                    animationExit = ActivityTransitionAnimations.AnimationTransitionNoneDisappear;
                    break;

                default:
                    animationExit = ActivityTransitionAnimations.AnimationSlideOutDefault;
                    break;
            }

            // Activities must be started on the UI thread; the helper runs the action directly
            // when already on it and otherwise posts it there.
            AppCompatDispatcherHelper.CheckBeginInvokeOnUI(
                () =>
                {
                    if (AppCompatActivityBase.CurrentActivity == null)
                    {
                        throw new InvalidOperationException("No CurrentActivity found");
                    }

                    lock (_pagesByKey)
                    {
                        // An unregistered key throws ArgumentException from inside the UI action.
                        if (!_pagesByKey.ContainsKey(pageKey))
                        {
                            throw new ArgumentException(
                                string.Format(
                                    "No such page: {0}. Did you forget to call NavigationService.Configure?",
                                    pageKey), "pageKey");
                        }

                        var intent = new Intent(AppCompatActivityBase.CurrentActivity, _pagesByKey[pageKey]);

                        // These pages may stack; every other page clears the activities above it
                        switch (pageKey)
                        {
                            case "UserProfileFeedView":
                            case "DittyLikesView":
                            case "SingleDittyView":
                            case "FollowingView":
                            case "FollowersView":
                            case "FindFriendsView":
                            case "InviteFacebookFriendsView":
                                break;

                            default:
                                intent.AddFlags(ActivityFlags.ClearTop);
                                break;
                        }

                        if (parameter != null)
                        {
                            lock (_parametersByKey)
                            {
                                // A fresh GUID per call keeps keys unique, so Add never meets a
                                // duplicate; the object stays in this service and only the key
                                // travels in the intent.
                                var key = Guid.NewGuid().ToString();
                                _parametersByKey.Add(key, parameter);

                                intent.PutExtra(ParameterKeyName, key);
                            }
                        }

                        AppCompatActivityBase.CurrentActivity.StartActivity(intent);

                        AppCompatActivityBase.NextPageKey = pageKey;

                        // The transition is overridden only when both directions are non-Default;
                        // if either is Default, Android's own transition is used. For example,
                        // NavigateTo(key, p) passes Default twice and never overrides.
                        if (exitAnimation != PageAnimationDirection.Default && enterAnimation != PageAnimationDirection.Default)
                        {
							AppCompatActivityBase.CurrentActivity.OverridePendingTransition(animationEnter, animationExit);
						}
                    }
                }
            );
        }

        /// <summary>
        /// Registering an existing key replaces its activity type, so the last call wins.
        /// </summary>
        public void Configure(string key, Type activityType)
        {
            lock (_pagesByKey)
            {
                if (_pagesByKey.ContainsKey(key))
                {
                    _pagesByKey[key] = activityType;
                }
                else
                {
                    _pagesByKey.Add(key, activityType);
                }
            }
        }

        /// <summary>
        /// Returns null when the intent has no parameter key or the key is unknown. The entry is
        /// read but stays in the dictionary, so a second call with the same intent returns the same
        /// object.
        /// </summary>
        public object GetAndRemoveParameter(Intent intent)
        {
            if (intent == null)
            {
                throw new ArgumentNullException("intent",
                    "This method must be called with a valid Activity intent");
            }

            var key = intent.GetStringExtra(ParameterKeyName);

            if (string.IsNullOrEmpty(key))
            {
                return null;
            }

            lock (_parametersByKey)
            {
                return _parametersByKey.ContainsKey(key) ? _parametersByKey[key] : null;
            }
        }

        /// <summary>
        /// The cast throws if the stored object is not a T; a null result becomes null for
        /// reference types and throws for value types.
        /// </summary>
        public T GetAndRemoveParameter<T>(Intent intent)
        {
            return (T)GetAndRemoveParameter(intent);
        }
    }
}
