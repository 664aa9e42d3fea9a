using System;
using Android.Animation;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Support.V4.Content;
using Android.Util;
using Android.Views;
using Android.Views.Animations;
using Android.Widget;
using Ditty.Common;
using Ditty.Common.Enums;
using Ditty.ViewModel;

namespace Ditty_Droid
{
	public class CancelButton : Button
	{
		readonly private Context context;

		private DeleteButtonState _myState = DeleteButtonState.Hide;
		public DeleteButtonState MyState
		{
			get { return _myState; }
			set
			{
				if(_myState != value)
				{
					_myState = value;
					((Activity)context).RunOnUiThread(() =>
					{
						InvalidateState();
					});
				}
			}
		}

		/// <summary>
		/// Initiating an object without a layout. A cancel button allows us to dismiss a delete process that is either pending or running.
		/// </summary>
		/// <param name="context">Context to use.</param>
		public CancelButton(Context context) : base(context)
		{
			this.context = context;
			Initialize();
		}

		/// <summary>
		/// Initiating an object with an XML layout. A cancel button allows us to dismiss a delete process that is either pending or running.
		/// </summary>
		/// <param name="context">Context to use.</param>
		/// <param name="attrs">Attributes settings.</param>
		public CancelButton(Context context, IAttributeSet attrs) : base(context, attrs)
		{
			this.context = context;
			Initialize();
		}

		/// <summary>
		/// Initiating an object with an XML layout. A cancel button allows us to dismiss a delete process that is either pending or running.
		/// </summary>
		/// <param name="context">Context to use.</param>
		/// <param name="attrs">Attributes settings.</param>
		public CancelButton(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
		{
			this.context = context;
			Initialize();
		}

		private void Initialize()
		{
			SetTextSize(global::Android.Util.ComplexUnitType.Sp, 14);
			Typeface = DittyFonts.Medium;
			SetBackgroundResource(Resource.Drawable.cancel_btn);
		}

		bool finishedInitialLayout = false;

		protected override void OnLayout(bool changed, int left, int top, int right, int bottom)
		{
			base.OnLayout(changed, left, top, right, bottom);
			if (!finishedInitialLayout)
			{
				TranslationY = Height;
				finishedInitialLayout = true;
			}
		}

		private void InvalidateState()
		{
			switch(MyState)
			{
				case DeleteButtonState.Hide:
					AndroidUITools.AnimateViewTranslationY(this, Height, 250, new AccelerateInterpolator());
					break;
				case DeleteButtonState.Cancel:
					SetTextColor(new Color(ContextCompat.GetColor(Context, Resource.Color.dreamyOrange)));
					Text = Resources.GetString(Resource.String.delete_cancel);
					AndroidUITools.AnimateViewTranslationY(this, 0, 250, new DecelerateInterpolator());
					break;
				case DeleteButtonState.Delete:
					SetTextColor(new Color(ContextCompat.GetColor(Context, Resource.Color.dreamyOrange)));
					Text = Resources.GetString(Resource.String.delete);
					AndroidUITools.AnimateViewTranslationY(this, 0, 250, new DecelerateInterpolator());
					break;
				case DeleteButtonState.LoopingDelete:
					SetTextColor(new Color(ContextCompat.GetColor(Context, Resource.Color.lighterGreyLine)));
					break;
			}
		}
	}
}
