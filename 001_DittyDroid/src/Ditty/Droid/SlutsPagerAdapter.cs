/*
 * Supplies a pager with one fragment per FEOType from OpenGLViewModel.FEOList, repeating the list
 * LOOPS_COUNT times so swiping can go round it many times before reaching an end. Positions are
 * wrapped back onto the list with a modulo. A null or empty list yields exactly one page showing a
 * "Default" fragment.
 */
using System.Collections.Generic;
using Android.Support.V4.App;
using Android.Util;
using Android.Views;
using Ditty.Common.OpenGL;
using Ditty.ViewModel;
using GalaSoft.MvvmLight.Helpers;
using Java.Lang;

namespace Ditty.Droid
{
    public class SlutsPagerAdapter : FragmentStatePagerAdapter
    {

        //needed for endless loop
        public static int LOOPS_COUNT = 20;
        public List<FEOType> SlutList;

        public SlutsPagerAdapter(FragmentManager fm) : base(fm)
        {
            // Keeps the list that FEOList returns at construction, and every later Count and
            // GetItem uses that same reference.
            SlutList = OpenGLViewModel.FEOList;
        }

        public override Android.Support.V4.App.Fragment GetItem(int position)
        {
            if (SlutList != null && SlutList.Count > 0)
            {
                // With three entries and LOOPS_COUNT at 20, Count is 60 and position 7 maps to 7 %
                // 3 = 1, the second entry.
                position = position % SlutList.Count;
                var slut = SlutList[position];
                return new SlutFragment(slut.Name);
            }
            else
            {
                return new SlutFragment("Default");
            }
        }

        public override int Count
        {
            get
            {
                if (SlutList != null && SlutList.Count > 0)
                {
                    return SlutList.Count * LOOPS_COUNT;
                }
                else
                {
                    return 1;
                }
            }
        }

        public override ICharSequence GetPageTitleFormatted(int position)
        {
            // No page titles are supplied.
            return null;
        }
    }
}
