/*
 * An Android portrait screen where the user types text for a chosen song. It looks up its views
 * lazily and binds the view model's entry text two-way to the text field and one-way to a progress
 * bar, a remaining-character counter and the Next button's active state. The chosen song sets the
 * Next button label. Button handlers log analytics, hide the keyboard and run view model commands
 * that go to profile, enhance, song home or shop. OnCreate calls CreateWrapper once, OnStart and
 * OnStop pair EnterWrapper with LeaveWrapper, and OnResume and OnPause show and hide the keyboard.
 */
namespace Ditty_Droid
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using Android.App;
    using Android.Content;
    using Android.Content.PM;
    using Android.Graphics;
    using Android.OS;
    using Android.Widget;
    using Ditty.Common;
    using Ditty.ViewModel;
    using GalaSoft.MvvmLight.Helpers;
    using Android.Views;
    using Android.Text;
    using Android.Support.V4.Content;
    using Android.Support.V7.Widget;
    using System.Threading.Tasks;

    /// <summary>
    /// Composition activity.
    /// </summary>
    [Activity(
        Label = "Ditty",
        Theme = "@style/AppTheme",
        ScreenOrientation = ScreenOrientation.Portrait,
        WindowSoftInputMode = SoftInput.StateVisible | SoftInput.AdjustResize)]
    public class CompositionActivity : DittyActivity
    {
        /// <summary>
        /// Holds every binding made in OnCreate so each stays referenced for the activity's life,
        /// because MVVM Light bindings that nothing holds can be collected and stop updating.
        /// </summary>
        private readonly List<Binding> bindings = new List<Binding>();
        /// <summary>
        /// Backing fields for the view properties below; each stays null until its property is
        /// first read, then caches the FindViewById result so later reads skip the lookup.
        /// </summary>
        private CompositionScreenBottomSection _bottomSectionLayout;
        private CompositionTopCellView _songCellView;
        private DittyEditText _textEntry;
        private FrameLayout _buttonOpenSongHome;
        private NextButton _nextButton;
        private AppCompatImageButton _cancelButton;
        private AppCompatImageButton _shopButton;
        private ProgressBar _progressBar;
        private TextView _textInputCounter;
        private View _tooltipBlackOverlay;

        /// <summary>
        /// Gets the view model composition.
        /// </summary>
        /// <value>The view model composition.</value>
        public CompositionViewModel ViewModelComposition
        {
            // Read from the app-wide locator on every access rather than stored, so this screen
            // always uses whatever composition instance the locator holds.
            get { return App.Locator.Composition; }
        }

        /// <summary>
        /// Gets the bottom section.
        /// </summary>
        /// <value>The bottom section.</value>
        public CompositionScreenBottomSection BottomSectionLayout => _bottomSectionLayout ?? (_bottomSectionLayout = FindViewById<CompositionScreenBottomSection>(Resource.Id.composition_bottom_section));

        /// <summary>
        /// Gets the song cell view.
        /// </summary>
        /// <value>The song cell view.</value>
        public CompositionTopCellView SongCellView => _songCellView ?? (_songCellView = FindViewById<CompositionTopCellView>(Resource.Id.exo_preview_cell_layout));

        /// <summary>
        /// Gets the text entry.
        /// </summary>
        /// <value>The text entry.</value>
        public DittyEditText TextEntry => _textEntry ?? (_textEntry = FindViewById<DittyEditText>(Resource.Id.composition_text_entry));

        /// <summary>
        /// Gets the button open song home.
        /// </summary>
        /// <value>The button open song home.</value>
        public FrameLayout ButtonOpenSongHome => _buttonOpenSongHome ?? (_buttonOpenSongHome = FindViewById<FrameLayout>(Resource.Id.composition_open_songhome_layout));

        /// <summary>
        /// Gets the button next.
        /// </summary>
        /// <value>The button next.</value>
        public NextButton ButtonNext => _nextButton ?? (_nextButton = FindViewById<NextButton>(Resource.Id.composition_next_layout));

        /// <summary>
        /// Gets the cancel button.
        /// </summary>
        /// <value>The cancel button.</value>
        public AppCompatImageButton CancelButton => _cancelButton ?? (_cancelButton = FindViewById<AppCompatImageButton>(Resource.Id.composition_cancel_button));

        /// <summary>
        /// Gets the shop button.
        /// </summary>
        /// <value>The shop button.</value>
        public AppCompatImageButton ShopButton => _shopButton ?? (_shopButton = FindViewById<AppCompatImageButton>(Resource.Id.composition_shop_button));

        /// <summary>
        /// Gets the progress bar view.
        /// </summary>
        /// <value>The progress bar view.</value>
        public ProgressBar ProgressBarView => _progressBar ?? (_progressBar = FindViewById<ProgressBar>(Resource.Id.composition_progress_bar));

        /// <summary>
        /// Gets the text input counter.
        /// </summary>
        /// <value>The text input counter.</value>
        public TextView TextInputCounter => _textInputCounter ?? (_textInputCounter = FindViewById<TextView>(Resource.Id.text_input_counter));

        /// <summary>
        /// Gets the tooltip black overlay.
        /// </summary>
        /// <value>The tooltip black overlay.</value>
        public View TooltipBlackOverlay => _tooltipBlackOverlay ?? (_tooltipBlackOverlay = FindViewById<View>(Resource.Id.composition_black_overlay));

        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            SetStatusBarColor(Resource.Color.composition_amethyst_purple);

            // Must come before any view property is read below, since those properties call
            // FindViewById and would get null before the layout is set.
            this.SetContentView(Resource.Layout.CompositionScreen);

            TextEntry.AfterTextChanged += TextEntry_AfterTextChanged;
            TextInputCounter.TextChanged += (sender, e) => { };
            ButtonNext.ButtonNextTextView.TextChanged += (sender, e) => { };

            // Gives the text field the same limit that the progress and counter conversions below
            // divide and subtract by.
            TextEntry.MaxCharacters = ViewModelComposition.MaxCharacters;

            // Bindings
            this.bindings.Add(this.SetBinding(() => this.ViewModelComposition.EntryText, () => this.TextEntry.Text, BindingMode.TwoWay));
            // Progress is the fraction of characters still free: with a limit of 100 and 25 typed,
            // 1 - 25/100 gives 0.75; past the limit the value goes negative.
            this.bindings.Add(this.SetBinding(() => this.ViewModelComposition.EntryText, () => this.ProgressBarView.Progress).ConvertSourceToTarget(
                entryText => (1f - ((float)entryText.Length / (float)this.ViewModelComposition.MaxCharacters))));
            this.bindings.Add(this.SetBinding(() => this.ViewModelComposition.EntryText, () => this.TextInputCounter.Text).ConvertSourceToTarget(
                entryText =>
                {
                    // Remaining count, such as 100 - 104 = -4, which shows as "-4" in dusty pink,
                    // while zero or more shows in gray; the converter sets the colour as a side
                    // effect before returning the text.
                    int characterCount = this.ViewModelComposition.MaxCharacters - entryText.Length;
                    Color color = characterCount >= 0 ? new Color(ContextCompat.GetColor(this, Resource.Color.ditty_text_gray)) : new Color(ContextCompat.GetColor(this, Resource.Color.dusty_pink));
                    this.TextInputCounter.SetTextColor(color);

                    return (this.ViewModelComposition.MaxCharacters - entryText.Length).ToString();
                }));

            // The counter starts hidden, though the binding above still keeps its text and colour
            // current.
            TextInputCounter.Visibility = ViewStates.Gone;

            // Next is active only when the text holds at least one letter or digit, so "  !!"
            // leaves it inactive and "hi" activates it.
            this.bindings.Add(this.SetBinding(() => this.ViewModelComposition.EntryText, () => this.ButtonNext.NextButtonActive).ConvertSourceToTarget(
                entryText => this.isValid(entryText)));
            // A free or owned song gets the tag label; a null song or one that is neither free nor
            // owned gets the try label.
            this.bindings.Add(this.SetBinding(() => this.ViewModelComposition.ChosenSong, () => this.ButtonNext.ButtonNextTextView.Text).ConvertSourceToTarget(
                song =>
                {
                    if (song != null && song.FreeOrOwned)
                    {
                        return BaseContext.GetString(Resource.String.tag_button_text);
                    }
                    else
                    {
                        return BaseContext.GetString(Resource.String.try_button_text);
                    }
                }));

            // Event subscribers
            this.SongCellView.CancelButton.Click += async (sender, e) =>
            {
                // Exit logs the press, resets feed data and hides the keyboard, and ShowProfile
                // runs only after a 300 ms pause.
                Locator.AnalyticsService.TrackButtonPress("Composition View", "Exit", true);
                Locator.DittyFeed.ResetDataCommand.Execute(null);
                this.ShowKeyboard(false, 0);

                await Task.Delay(300);

                this.ViewModelComposition.ShowProfile.Execute(null);
            };

            this.ButtonNext.ButtonNextEnabledView.Click += async (sender, e) =>
            {
                // Every click is logged and hides the keyboard, but after a 50 ms pause
                // ShowEnhance runs only if NextButtonActive, set by the isValid binding, is still
                // true.
                Locator.AnalyticsService.TrackButtonPress("Composition View", "Next", true);
                this.ShowKeyboard(false, 0);

                await Task.Delay(50);

                if (this.ButtonNext.NextButtonActive)
                {
                    this.ButtonNext.Clickable = true;
                    this.ViewModelComposition.ShowEnhance.Execute(null);
                }
            };

            this.ButtonOpenSongHome.Click += (sender, e) =>
            {
                // Only logs analytics; the navigation for this button comes from the command
                // attached by SetCommand below, and both run on the same click.
                Locator.AnalyticsService.TrackButtonPress("Composition View", "Open SongHome", true);
            };

            this.ShopButton.Click += (sender, e) =>
            {
                Locator.AnalyticsService.TrackButtonPress("Composition View", "Shop", true);
            };

            this.ButtonOpenSongHome.SetCommand("Click", this.ViewModelComposition.ShowSongHome);
            this.ShopButton.SetCommand("Click", this.ViewModelComposition.ShowShop);

            // Adds the press-shadow animation on top of the click handler above.
            this.ButtonNext.ButtonNextEnabledView.Touch += this.ButtonNext_Touch;

            // Runs once per activity creation, before OnStart calls EnterWrapper.
            this.ViewModelComposition.CreateWrapper();
        }

        /// <summary>
        /// Puts the cursor in the middle when the text is blank.
        /// </summary>
        /// <param name="sender">Sender.</param>
        /// <param name="e">The event data.</param>
        public void TextEntry_AfterTextChanged(object sender, AfterTextChangedEventArgs e)
        {
            // Runs only for empty or whitespace-only text: four spaces give middle 4 / 2 = 2,
            // which puts the cursor between the second and third space, while empty text puts it
            // at 0.
            if (string.IsNullOrWhiteSpace(TextEntry.Text))
            {
                int middle = TextEntry.Text.Length / 2;
                TextEntry.SetSelection(middle);
            }
        }

        protected override void OnResume()
        {
            base.OnResume();
            // Resets the label from the current ChosenSong each time the screen returns, then logs
            // the view and asks for the keyboard after 200 ms.
            this.UpdateLabel();
            Locator.AnalyticsService.TrackViewAppeared("Composition Page");
            Locator.AnalyticsService.EnterState("CompositionScreen");
            this.ShowKeyboard(true, 200);
        }

        protected override void OnPause()
        {
            base.OnPause();
            // Hides the keyboard at once, with no delay, while the screen leaves the foreground.
            this.ShowKeyboard(false, 0);
        }

        protected override void OnStart()
        {
            base.OnStart();
            // Paired with LeaveWrapper in OnStop, so each start has a matching leave.
            ViewModelComposition.EnterWrapper();
        }

        protected override void OnStop()
        {
            // LeaveWrapper runs before base.OnStop, the reverse of OnStart's order.
            ViewModelComposition.LeaveWrapper();
            base.OnStop();
        }

        /// <summary>
        /// Updates next label.
        /// </summary>
        public void UpdateLabel()
        {
            // Same rule as the ChosenSong binding in OnCreate but with fixed strings, so whichever
            // runs last sets the shown label.
            if (ViewModelComposition.ChosenSong != null && ViewModelComposition.ChosenSong.FreeOrOwned)
            {
                ButtonNext.ButtonNextTextView.Text = "NEXT";
            }
            else
            {
                ButtonNext.ButtonNextTextView.Text = "TRY";
            }
        }

        public override void OnBackPressed()
        {
            // Back resets feed data and stops the preview only when the chosen song reports that
            // it is playing.
            Locator.DittyFeed.ResetDataCommand.Execute(null);

            if (ViewModelComposition.ChosenSong != null && ViewModelComposition.ChosenSong.IsPlaying)
            {
                SongPlayer.Instance.StopPreview();
            }

            base.OnBackPressed();
        }

        private void ShowKeyboard(bool show, int delay = 0)
        {
            // Targets the focused view if there is one, otherwise the text entry, and passes the
            // delay to ToggleKeyboard.
            View view = TextEntry;
            if (this.CurrentFocus != null)
            {
                view = this.CurrentFocus;
            }

            this.ToggleKeyboard(show, view, delay);
        }

        private void ButtonNext_Touch(object sender, View.TouchEventArgs e)
        {
            // Leaving the touch unhandled lets the view's normal handling go on, so the Click
            // handler still fires after this one.
            e.Handled = false;
            switch (e.Event.Action)
            {
                // Down raises the shadow and Up lowers it; other actions leave the elevation
                // unchanged.
                case MotionEventActions.Down:
                    {
                        // Animate the shadow
                        ButtonNext.AnimateElevation(true);
                    }
                    break;
                case MotionEventActions.Up:
                    {
                        ButtonNext.AnimateElevation(false);
                    }
                    break;
            }
        }

        /// <summary>
        /// Returns true at the first letter or digit found, so null, empty or punctuation-only text
        /// returns false.
        /// </summary>
        private bool isValid(string str)
        {
            if (!string.IsNullOrEmpty(str))
            {
                foreach (char c in str)
                {
                    if (char.IsLetterOrDigit(c))
                    {
                        return true;
                    }
                }
            }

            return false;
        }
    }
}
