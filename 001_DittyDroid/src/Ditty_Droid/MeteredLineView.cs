/*
 * Builds a timeline ruler with one tick mark per whole second of a video, placed horizontally at a
 * given pixels-per-second scale. Each SetMeter call removes the ticks and labels from the previous
 * call and then rebuilds them. The two lists record which child views belong to the ruler, so only
 * those views are removed.
 */
using Android.App;
using Android.Content;
using Android.Widget;
using Android.Util;
using Android.Graphics;
using Android.Views;
using System.Collections.Generic;
using Android.Graphics.Drawables.Shapes;
using Android.Graphics.Drawables;
using Android.Media;
using Ditty.Common.Enums;
using Android.Support.V4.Content;
using Android.Support.V4.Graphics.Drawable;

namespace Ditty_Droid
{
    public class MeteredLineView : FrameLayout
    {

    

        /// <summary>
        /// Record of the tick and label views that SetMeter added, kept so the next call can remove
        /// exactly those children.
        /// </summary>
        private readonly List<View> stickList;
        private readonly List<TextView> labelList;
        private readonly Context context;
        public MeteredLineView(Context context) : base(context)
        {
            this.context = context;
            stickList = new List<View>();
            labelList = new List<TextView>();


        }
        protected override void OnLayout(bool changed, int left, int top, int right, int bottom)
        {
            base.OnLayout(changed, left, top, right, bottom);
        }

        public void SetMeter(float lengthPerSecond, float videoLengthInSecond)
        {
            // One tick per whole second, counting zero; for example, 12.4 s gives floor 12 + 1 =
            // 13 ticks at seconds 0 through 12.
            int frames = (int)System.Math.Floor(videoLengthInSecond) + 1;


            int totalSticks = stickList.Count;
            int totalLabel = labelList.Count;

            //clean stick
            for (int index = totalSticks - 1; index >= 0; index--)
            {
                // Walking from the end keeps the RemoveAt indices valid as the list shrinks.
                var stick = stickList[index];
                if (stick == null) continue;

                RemoveView(stick);
                stickList.RemoveAt(index);
            }

            //clean text label
            for (int index = totalLabel - 1; index >= 0; index--)
            {
                var label = labelList[index];

                RemoveView(label);
                labelList.RemoveAt(index);
            }
               

            for (int time = 0; time < frames; time++)
            {
                int val = 0;
                Color color;
                
                // Every fifth second gets a taller 15dp red tick and a label such as ":10", and
                // the other seconds get an 8dp grey tick.
                if (time % 5 == 0)
                {
                    val = AndroidUtils.ConvertDpToPixels(15);
                    color = new Color(ContextCompat.GetColor(context, Resource.Color.buttonRed));
                    var label = new DittyTextView(Context);
                    label.Text = ":" + time;
                    label.TextAlignment = TextAlignment.TextStart;
                    AndroidUtils.SetFont(label, "Regular");
                    label.SetTextSize(ComplexUnitType.Dip, 12f);
                    label.SetTextColor(Color.White);
                    labelList.Add(label);

                    
                    AddView(label, AndroidUtils.ConvertDpToPixels(30), AndroidUtils.ConvertDpToPixels(15));

                    // Each label sits 2dp to the right of its tick, at the top of the view.
                    label.SetX((time * lengthPerSecond) + AndroidUtils.ConvertDpToPixels(2));
                    label.SetY(0);
                }
                else
                {
                    val = AndroidUtils.ConvertDpToPixels(8);
                    color = new Color(ContextCompat.GetColor(context, Resource.Color.grey_darkLine));
                }

                View stick = new View(context);
                stick.SetBackgroundColor(color);
                stickList.Add(stick);

                AddView(stick, AndroidUtils.ConvertDpToPixels(1), val);


                stick.SetX(time * lengthPerSecond);
                stick.SetY(AndroidUtils.ConvertDpToPixels(22) - val);
             }

         }

       

    }
}
