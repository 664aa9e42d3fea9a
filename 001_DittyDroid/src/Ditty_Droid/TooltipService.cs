/*
 * Builds onboarding tooltips and places them over the current activity. ShowTooltip first raises
 * KillCurrentTooltip to remove any tooltip still subscribed. It then maps the document key to one
 * builder, which runs only when the current activity has the expected type. Each builder finds an
 * anchor view, turns its window position plus an offset into a tap point, adds a DittyTooltip that
 * fills the parent layout, and wires it up through SetUpEvents. That link to the service-wide
 * events lasts until the tooltip reports that it has finished or been disposed.
 */
using Ditty.Common.ServiceInterfaces;
using Ditty.DataAccessLayer;
using Ditty.ViewModel;

using JimBobBennett.MvvmLight.AppCompat;

using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Support.V7.Widget;
using Android.Util;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using Android.OS;

namespace Ditty_Droid
{
    public class TooltipService : ITooltipService
    {
        /// <summary>
        /// Through SetUpEvents, each shown tooltip adds its own handlers here and removes them when
        /// it finishes or is disposed.
        /// </summary>
        public event System.Action HideCurrentTooltip;
        public event System.Action KillCurrentTooltip;

        /// <summary>
        /// The hide argument is not read; every call raises HideCurrentTooltip, which makes
        /// subscribed tooltips pop out.
        /// </summary>
        public void HideTooltip(bool hide = true)
        {
            HideCurrentTooltip?.Invoke();
        }

        /// <summary>
        /// Each tooltip still subscribed is removed from its parent and disposed.
        /// </summary>
        public void KillTooltip()
        {
            KillCurrentTooltip?.Invoke();
        }

        /// <summary>
        /// Both view-model properties read from App.Locator on every access instead of caching.
        /// </summary>
        private Ditty.ViewModel.CompositionViewModel ViewModelComposition
        {
            get
            {
                return App.Locator.Composition;
            }
        }

        private Ditty.ViewModel.EnhanceViewModel ViewModelEnhance
        {
            get
            {
                return App.Locator.Enhance;
            }
        }

        public void ShowTooltip(string couchbaseDoc)
        {
            // Pop out, kill any current tooltip
            KillCurrentTooltip?.Invoke();

            AppCompatActivityBase activeAct = AppCompatActivityBase.CurrentActivity;

            // Unknown keys show nothing, and so do known keys while another activity is in front,
            // but the kill above still happens.
            switch (couchbaseDoc)
            {
                case "CompositionTapNewSongs":
                    if (activeAct is CompositionActivity)
                        ToggleClickMoreSongs();
                    break;
                case "EnhanceGifsOnly":
                    if (activeAct is EnhanceActivity)
                        ToggleGifsOnly();
                    break;
                case "EnhanceVideoCell" :
                    if (activeAct is EnhanceActivity)
                        ToggleClickAddVideoCell();
                    break;
                case "EnhanceTimelineFull":
                    if (activeAct is EnhanceActivity)
                        ToggleTimelineFull();
                    break;
                case "EnhancePressAndHold":
                    if (activeAct is EnhanceActivity)
                        TogglePressAndHold();
                    break;
                case "ShareSwipeFilters":
                    if (activeAct is ShareActivity)
                        ToggleSwipeFilters();
                    break;
            }
        }

        /// <summary>
        /// Anchors the tooltip below the song cell's chevron and dims the screen with a black
        /// overlay while the tooltip is active.
        /// </summary>
        private void ToggleClickMoreSongs()
        {
            CompositionActivity myActivity;
            if (AppCompatActivityBase.CurrentActivity is CompositionActivity)
            {
                myActivity = AppCompatActivityBase.CurrentActivity as CompositionActivity;
            }
            else
            {
                return;
            }

            // Check our references to objects - If we're out of bounds, no activity here - Or wait for other widget to be ready
            var blackOverlayView = myActivity.TooltipBlackOverlay;
            var arrow = myActivity.SongCellView.Chevron;
            // A null chevron means the cell is not ready, so nothing is shown and the preference
            // is not saved.
            if (arrow == null)
                return;

            var parentView = myActivity.ParentLayout;

            // Get position on screen & place our tooltip slightly below
            int[] loc = new int[2];

            // FillAfter keeps the overlay at each animation's final alpha; the fade-in takes 250
            // ms and the fade-out 150 ms.
            AlphaAnimation tooltipBlackOverlayFadeIn = new AlphaAnimation(0.0f, 1.0f)
            {
                FillAfter = true,
                Duration = 250
            };

            // The overlay becomes visible when the fade-in starts and is set to Gone only after
            // the fade-out ends, so both animations can be seen.
            tooltipBlackOverlayFadeIn.AnimationStart += delegate
            {
                blackOverlayView.Visibility = ViewStates.Visible;
            };

            AlphaAnimation tooltipBlackOverlayFadeOut = new AlphaAnimation(1.0f, 0.0f)
            {
                FillAfter = true,
                Duration = 150
            };

            tooltipBlackOverlayFadeOut.AnimationEnd += delegate
            {
                blackOverlayView.Visibility = ViewStates.Gone;
            };
           

            arrow.GetLocationInWindow(loc);
            loc[0] += arrow.Width / 2;
            // x is the chevron's centre and y is 40 dp below its top. For a 120-px-wide chevron at
            // (500, 300), with 40 dp converting to 120 px, the tap point is (560, 420).
            loc[1] += AndroidUtils.ConvertDpToPixels(40);

            DittyTooltipMessage message = new DittyTooltipMessage(myActivity, myActivity.Resources.GetString(Resource.String.tooltip_CompositionTapNewSongs));
            Point tapGestureLocation = new Point(loc[0],loc[1]);

            // -1 for both sizes is MatchParent, so the tooltip layer covers the whole parent
            // layout.
            RelativeLayout.LayoutParams lp1 = new RelativeLayout.LayoutParams(-1, -1);

            // The Tooltip
            var tooltip = new DittyTooltip(myActivity, tapGestureLocation, true, true, message);
            tooltip.TooltipActivated += delegate 
            {
                blackOverlayView.StartAnimation(tooltipBlackOverlayFadeIn);
            };
            // Tapping the overlay fades it out and runs the view model's DismissTooltip command.
            blackOverlayView.Click += delegate
            {
                blackOverlayView.StartAnimation(tooltipBlackOverlayFadeOut);
                ViewModelComposition.DismissTooltip.Execute(null);
            };
            // Events are wired before the view is added, and after that the CompositionTapNewSongs
            // preference is stored as true, which only this builder does.
            SetUpEvents(tooltip, parentView);
            parentView.AddView(tooltip, lp1);

            // Save Setting
            TooltipsManager.Instance.UpdateTooltipPreference("CompositionTapNewSongs", true);
        }

        private void ToggleGifsOnly()
        {
            EnhanceActivity myActivity;
            if (AppCompatActivityBase.CurrentActivity is EnhanceActivity)
            {
                myActivity = AppCompatActivityBase.CurrentActivity as EnhanceActivity;
            }
            else
            {
                return;
            }

            var arrow = myActivity.TabLayoutView.GetChildAt(0);
            if (arrow == null)
                return;

            var parentView = myActivity.ParentLayout;

            // Get position on screen & place our tooltip slightly below
            int[] loc = new int[2];
            arrow.GetLocationInWindow(loc);
            // x moves by half of a third of the screen width, for example 1080 / 3 / 2 = 180 px
            // from the first tab's left edge; y stays at the tab's top.
            loc[0] += (int)(AndroidUtils.ScreenWidthPx(myActivity.Resources.DisplayMetrics) / 3.0F / 2.0F);

            DittyTooltipMessage message = new DittyTooltipMessage(myActivity, myActivity.Resources.GetString(Resource.String.tooltip_EnhanceToggleGifsOnly));
            Point tapGestureLocation = new Point(loc[0], loc[1]);

            RelativeLayout.LayoutParams lp1 = new RelativeLayout.LayoutParams(-1, -1);

            // The Tooltip
            var tooltip = new DittyTooltip(myActivity, tapGestureLocation, true, true, message);
            SetUpEvents(tooltip, parentView);
            parentView.AddView(tooltip, lp1);
        }

        private void ToggleClickAddVideoCell()
        {
            EnhanceActivity myActivity;
            if (AppCompatActivityBase.CurrentActivity is EnhanceActivity)
            {
                myActivity = AppCompatActivityBase.CurrentActivity as EnhanceActivity;
            }
            else
            {
                return;
            }

            int selectedIndex = ViewModelEnhance.SelectedLibraryVideo;
            // The cast throws unless page 1 of the pager is an EnhanceVideosFragment;
            // InstantiateItem is used to reach that page's fragment.
            RecyclerView myGridView = ((EnhanceVideosFragment)myActivity.Pager.Adapter.InstantiateItem(myActivity.Pager, 1)).GridView;

            // A negative selection or a missing grid means there is no cell to point at.
            if (selectedIndex < 0 || myGridView == null)
                return;

            // This returns null when the selected position has no laid-out view holder, for
            // example when it has scrolled off screen.
            var viewHolder = myGridView.FindViewHolderForAdapterPosition(selectedIndex);
            if (viewHolder == null)
                return;

            var cell = viewHolder.ItemView;

            if (cell == null)
                return;

            // Check our references to objects - If we're out of bounds, no activity here - Or wait for other widget to be ready
            var arrow = cell;
            if (arrow == null)
                return;

            var parentView = myActivity.ParentLayout;

            // Get position on screen & place our tooltip slightly below
            int[] loc = new int[2];
            arrow.GetLocationInWindow(loc);
            loc[0] += arrow.Width / 2;
            // x is the cell's centre and y is 24 dp above its middle. For a 300-px-tall cell, with
            // 24 dp converting to 72 px, y = top + 78.
            loc[1] += (arrow.Height / 2) - AndroidUtils.ConvertDpToPixels(24);

            DittyTooltipMessage message = new DittyTooltipMessage(myActivity, myActivity.Resources.GetString(Resource.String.tooltip_EnhanceVideoCell));
            Point tapGestureLocation = new Point(loc[0], loc[1]);

            RelativeLayout.LayoutParams lp1 = new RelativeLayout.LayoutParams(-1, -1);

            // The Tooltip
            var tooltip = new DittyTooltip(myActivity, tapGestureLocation, true, true, message);
            SetUpEvents(tooltip, parentView);
            parentView.AddView(tooltip, lp1);
        }

        private void ToggleTimelineFull()
        {
            EnhanceActivity myActivity;
            if (AppCompatActivityBase.CurrentActivity is EnhanceActivity)
            {
                myActivity = AppCompatActivityBase.CurrentActivity as EnhanceActivity;
            }
            else
            {
                return;
            }

            // Check our references to objects - If we're out of bounds, no activity here - Or wait for other widget to be ready
            var arrow = myActivity.TabLayoutView;
            if (arrow == null)
                return;

            var parentView = myActivity.ParentLayout;

            // Get position on screen & place our tooltip slightly below
            int[] loc = new int[2];
            arrow.GetLocationInWindow(loc);
            // Only x is offset, to the middle of the tab layout, so y stays at the tab layout's
            // top.
            loc[0] += arrow.Width / 2;

            DittyTooltipMessage message = new DittyTooltipMessage(myActivity, myActivity.Resources.GetString(Resource.String.tooltip_EnhanceTimelineFull));
            Point tapGestureLocation = new Point(loc[0], loc[1]);

            RelativeLayout.LayoutParams lp1 = new RelativeLayout.LayoutParams(-1, -1);

            // The Tooltip
            var tooltip = new DittyTooltip(myActivity, tapGestureLocation, true, true, message);
            SetUpEvents(tooltip, parentView);
            parentView.AddView(tooltip, lp1);
        }

        private void TogglePressAndHold()
        {
            EnhanceActivity myActivity;
            if (AppCompatActivityBase.CurrentActivity is EnhanceActivity)
            {
                myActivity = AppCompatActivityBase.CurrentActivity as EnhanceActivity;
            }
            else
            {
                return;
            }

            // Check our references to objects - If we're out of bounds, no activity here - Or wait for other widget to be ready
            var arrow = ((EnhanceRecordFragment)myActivity.Pager.Adapter.InstantiateItem(myActivity.Pager, 2)).ButtonRecord;
            // The cast above needs page 2 to be an EnhanceRecordFragment; a null record button
            // stops here.
            if (arrow == null)
                return;

            var parentView = myActivity.ParentLayout;

            // Get position on screen & place our tooltip slightly below
            int[] loc = new int[2];
            arrow.GetLocationInWindow(loc);
            
            loc[0] += arrow.Width / 2;
            // Points 16 dp below the top of the record button, at its horizontal centre.
            loc[1] += AndroidUtils.ConvertDpToPixels(16);

            DittyTooltipMessage message = new DittyTooltipMessage(myActivity, myActivity.Resources.GetString(Resource.String.tooltip_EnhancePressAndHold));
            Point tapGestureLocation = new Point(loc[0], loc[1]);

            RelativeLayout.LayoutParams lp1 = new RelativeLayout.LayoutParams(-1, -1);

            // The Tooltip
            var tooltip = new DittyTooltip(myActivity, tapGestureLocation, true, true, message);
            SetUpEvents(tooltip, parentView);
            parentView.AddView(tooltip, lp1);
        }

        private void ToggleSwipeFilters()
        {
            ShareActivity myActivity;
            if (AppCompatActivityBase.CurrentActivity is ShareActivity)
            {
                myActivity = AppCompatActivityBase.CurrentActivity as ShareActivity;
            }
            else
            {
                return;
            }

            // Check our references to objects - If we're out of bounds, no activity here - Or wait for other widget to be ready
            var arrow = myActivity.OpenGlView;
            if (arrow == null)
                return;

            var parentView = myActivity.ParentLayout;

            // Get position on screen & place our tooltip slightly below
            int[] loc = new int[2];
            arrow.GetLocationInWindow(loc);
            
            loc[0] += arrow.Width / 2;
            // x lands at the GL view's centre and y 8 dp above its bottom.
            loc[1] += arrow.Height - AndroidUtils.ConvertDpToPixels(8);

            LinearLayout parent = new LinearLayout(myActivity);
            // This builder's message is an inflated custom view rather than a string resource.
            // Inflate with a root attaches the layout to the new LinearLayout and returns that
            // root. It is also the only builder that passes false as the third DittyTooltip
            // argument.
            View message_view = myActivity.LayoutInflater.Inflate(Resource.Layout.view_tooltip_customMsg_filters, parent);

            DittyTooltipMessage message = new DittyTooltipMessage(myActivity, message_view);
            Point tapGestureLocation = new Point(loc[0], loc[1]);

            RelativeLayout.LayoutParams lp1 = new RelativeLayout.LayoutParams(-1, -1);

            // The Tooltip
            var tooltip = new DittyTooltip(myActivity, tapGestureLocation, false, true, message);
            SetUpEvents(tooltip, parentView);
            parentView.AddView(tooltip, lp1);
        }

        /// <summary>
        /// Links one tooltip to the service events: HideCurrentTooltip pops it out, and
        /// KillCurrentTooltip removes it from its parent and disposes it.
        /// </summary>
        private void SetUpEvents(DittyTooltip tooltip, ViewGroup parent)
        {
            // Setup events for this instance
            var HideTooltip = new System.Action(() =>
            {
                tooltip.PopOutTooltip();
            });
            var KillTooltip = new System.Action(() =>
            {
                parent.RemoveView(tooltip);
                tooltip.Dispose();
                // tooltip is a captured variable shared with the hide closure, so setting it to
                // null here affects both closures.
                tooltip = null;
            });

            HideCurrentTooltip += HideTooltip;
            KillCurrentTooltip += KillTooltip;

            // Finishing or disposal unsubscribes both closures, so later service calls no longer
            // reach this tooltip; removing a handler that is already gone has no effect.
            tooltip.TooltipFinished += delegate
            {
                HideCurrentTooltip -= HideTooltip;
                KillCurrentTooltip -= KillTooltip;
            };

            tooltip.TooltipDisposed += delegate
            {
                HideCurrentTooltip -= HideTooltip;
                KillCurrentTooltip -= KillTooltip;
            };
        }
    }
}
