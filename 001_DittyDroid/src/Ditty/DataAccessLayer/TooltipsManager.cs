/*
 * Keeps a per-tooltip boolean flag in a dictionary fetched from DataAccess. TooltipShown answers
 * false when the database is not ready or the name has no entry; UpdateTooltipPreference sets one
 * entry and saves the whole dictionary back.
 */
using Ditty.Common.Enums;
using Ditty.Common;
using Couchbase.Lite;

namespace Ditty.DataAccessLayer
{
    public class TooltipsManager
    {
        private static readonly TooltipsManager mInstance = new TooltipsManager();

        public static TooltipsManager Instance { get { return mInstance; } }

        public bool TooltipShown(string tooltipName)
        {
            if (!DataAccess.Instance.DbReady)
            {
                return false;
            }
            var tooltipsDict = DataAccess.Instance.GetTooltipsDictionary();
            var value = false;
            if (tooltipsDict.ContainsKey(tooltipName))
            {
                value = (bool)tooltipsDict[tooltipName];
            }
            return value;
        }

        public void UpdateTooltipPreference(string tooltipName, bool newValue)
        {
            // Unlike TooltipShown, this does not check DbReady before reading the dictionary.
            var tooltipsDict = DataAccess.Instance.GetTooltipsDictionary();
            tooltipsDict[tooltipName] = newValue;
            DataAccess.Instance.SaveTooltipsDictionary(tooltipsDict);
        }


    }
}
