/*
 * A fragment pager adapter that fakes endless paging by reporting many times more pages than there
 * are items and mapping each position back with modulo. The list reference is taken from
 * OpenGLViewModel.FEOList when the adapter is built. A null or empty list gives one "Default"
 * page.
 */
using System;
using System.Collections.Generic;

using Android.Support.V4.App;

using Android.Util;
using Android.Views;
using Android.Widget;
using Java.Lang;
using Ditty.Common.OpenGL;
using Ditty.ViewModel;
using String = System.String;

namespace Ditty_Droid
{
    public class SlutsPagerAdapter : FragmentStatePagerAdapter
    {
        /// <summary>
        /// Public and mutable, so changing it changes Count for every adapter instance.
        /// </summary>
        public static int LOOPS_COUNT = 20;
        public List<FEOType> SlutList;

        public SlutsPagerAdapter(FragmentManager fm) : base(fm)
        {
            SlutList = OpenGLViewModel.FEOList;
        }

        public override Android.Support.V4.App.Fragment GetItem(int position)
        {
            if (SlutList != null && SlutList.Count > 0)
            {
                // With 3 items, position 7 maps to 7 % 3 = 1, the second item.
                position = position % SlutList.Count;// use modulo for infinite cycling
                return new SlutFragment(SlutList[position].Name);
            }
            else
                return new SlutFragment("Default");
        }

        /// <summary>
        /// With 3 items and LOOPS_COUNT at 20, the pager reports 60 pages.
        /// </summary>
        public override
            int Count =>
                   SlutList != null && SlutList.Count > 0 ? SlutList.Count * LOOPS_COUNT : 1; //simulate infinite by big number of products

        /// <summary>
        /// A null return means pages have no titles.
        /// </summary>
        public override ICharSequence GetPageTitleFormatted(int position)
        {
            return null;
        }
    }
}
