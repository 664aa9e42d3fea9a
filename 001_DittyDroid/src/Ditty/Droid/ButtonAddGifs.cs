/*
 * Inflates the button_add_gifs layout into this FrameLayout when it is constructed, then finds the
 * inner ButtonGif with id btnAddGifs the first time it is needed. Setting IsInShuffleMode stores
 * the flag and calls ToggleShuffle, which picks one of two shuffle labels for that button's text.
 */
using Android.Content;
using Android.Util;
using Android.Widget;
using Android.Views;

namespace Ditty.Droid
{
	public class ButtonAddGifs : FrameLayout
	{
		private Context context;
		private ButtonGif buttonShuffleGifs;
		private bool isInShuffleMode;

		/// <summary>
		/// Button for switching shuffle mode
		/// </summary>
		public ButtonGif ButtonShuffleGifs
		{
			// The lookup only runs after the layout has been inflated; a found button is cached,
			// while a null result is searched for again on the next access.
			get { return buttonShuffleGifs ?? (buttonShuffleGifs = FindViewById<ButtonGif>(Resource.Id.btnAddGifs)); }
		}

		/// <summary>
		/// Toggles if shuffling gifs is on or not
		/// </summary>
		public bool IsInShuffleMode
		{
			get { return isInShuffleMode; }
			set
			{
				// Assigning the current value again does nothing, so the text is rewritten only
				// when the mode actually changes.
				if (isInShuffleMode != value)
				{
					isInShuffleMode = value;
					ToggleShuffle(value);
				}
			}
		}

		public ButtonAddGifs(Context context) : base(context)
		{
			this.context = context;
			Initialize();
		}

		public ButtonAddGifs(Context context, IAttributeSet attrs) : base(context, attrs)
		{
			this.context = context;
			Initialize();
		}

		public ButtonAddGifs(Context context, IAttributeSet attrs, int defStyle)
			: base(context, attrs, defStyle)
		{
			this.context = context;
			Initialize();
		}

		private void Initialize()
		{
			Inflate(context, Resource.Layout.button_add_gifs, this);
		}

		/// <summary>
		/// Toggles between shuffle on and shuffle off
		/// </summary>
		public void ToggleShuffle(bool shuffleModeOn)
		{
			// Calling this directly changes the label but leaves isInShuffleMode as it was.
			if (ButtonShuffleGifs?.ButtonText != null)
			{
				ButtonShuffleGifs.ButtonText.Text = context.Resources.GetString(
					shuffleModeOn
						? Resource.String.shuffle_my_gifs
						: Resource.String.shuffle_my_gifs_with_shuffle_off,
					string.Empty);
			}
		}
	}
}
