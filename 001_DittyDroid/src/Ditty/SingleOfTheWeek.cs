/*
 * Builds a free, never-owned promoted song from a JSON token and an existing Song, reading the
 * song id, per-platform ad ids, start and end times, a minimum version and a display format
 * string. Any parse failure is reported to the crash log rather than thrown, so a constructed
 * object can have fields left unset. IsValid and IsCurrent let callers filter entries, and
 * GetRemainingTime counts down to EndDateTime in UTC.
 */
using System;
using Newtonsoft.Json.Linq;
using System.Globalization;
using Ditty.Common;

namespace Ditty
{
    public class SingleOfTheWeek : Song, IEquatable<SingleOfTheWeek>
    {                
        public const int DefaultSortOrder = 0;
        /// <summary>
        /// Stays 0 when the key is absent or not an integer, which passes the version check in
        /// IsValid for any non-negative configured version.
        /// </summary>
        int availableInVersion;        

        /// <summary>
        /// Read once, when the type is first initialized.
        /// </summary>
        static int songListVerion = Config.Instance.SongListVersion;

        public string SongId { get; set; }
        public string AdIdIos { get; set; }
        public string AdIdAndroid { get; set; }
        public string StartTime { get; set; }
        public string EndTime { get; set; }
        public string DisplayString { get; set; }
        public DateTime StartDateTime { get; private set; }
        public DateTime EndDateTime { get; private set; }

        public SingleOfTheWeek(JToken token, Song song):base(song)
        {
            try
            {
                var obj = JObject.Parse(token.ToString());
                // A missing key makes SelectToken return null and this call throw, so parsing
                // stops at the catch with all later fields unset.
                SongId = (obj?.SelectToken("songId")).ToString();
                AdIdIos = (obj?.SelectToken("adId.ios")).ToString();                
                AdIdAndroid = (obj?.SelectToken("adId.android")).ToString();
                StartTime = (obj?.SelectToken("start")).ToString();
                EndTime = (obj?.SelectToken("end")).ToString();
                
                JToken availableInVersionToken = obj?.SelectToken("availableInVerison");
                if (availableInVersionToken != null)
                    int.TryParse(availableInVersionToken.ToString(), out availableInVersion);

                JToken displayStringToken = obj?.SelectToken("displayString");
                if (displayStringToken == null)
                {
                    // The {0} in the default is a format placeholder.
                    DisplayString = "FREE {0} SINGLE OF THE WEEK";
                }
                else
                {
                    DisplayString = displayStringToken.ToString();
                }

                DateTime start, end;
                // AdjustToUniversal turns times that carry an offset into UTC, e.g. "10:00+02:00"
                // becomes 08:00, matching the UtcNow comparisons below.
                var startSucess = DateTime.TryParse(StartTime, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal, out start);
                var endSucess = DateTime.TryParse(EndTime, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal, out end);

                if(!startSucess || !endSucess)
                {
                    // Caught below, so StartDateTime and EndDateTime keep their default values.
                    throw new Exception("Failed to parse date time");
                }

                StartDateTime = start;
                EndDateTime = end;
                // Clears purchase info and sort order carried over from the copied song.
                _purchaseInfo = null;
                sortOrder = SingleOfTheWeek.DefaultSortOrder;

            }
            catch (Exception e)
            {
                Locator.CrashLogService.Report(e);
            }

        }
              
        public override string UniqueID()
        {
            return DatabaseId+Title+"_single";
        }

        public override bool Owned
        {
            get
            {
                return false;
            }
        }
        
        public override bool Free
        {
            get
            {
                return true;
            }
        }

        public bool IsValid()
        {
            // A required version above the configured one makes the entry invalid, e.g.
            // availableInVersion 5 against a configured 4.
            if(String.IsNullOrEmpty(SongId)||
               String.IsNullOrEmpty(AdIdIos)||
               String.IsNullOrEmpty(AdIdAndroid)||
               availableInVersion > songListVerion)
            {
                return false;
            }

            return true;
        }

        public bool IsCurrent()
        {
            // Both ends are inclusive.
            return DateTime.UtcNow >= StartDateTime && DateTime.UtcNow <= EndDateTime;
        }

        public string GetRemainingTime()
        {
            // After EndDateTime the difference is negative, so every part prints with a minus
            // sign.
            var remainingTime = EndDateTime.Subtract(DateTime.UtcNow);                        
            // One day, 2 hours, 3 minutes and 4 seconds left gives "01:02:03:04"; a count above 99
            // days prints more digits.
            return String.Format("{0:00}:{1:00}:{2:00}:{3:00}", remainingTime.Days, remainingTime.Hours, remainingTime.Minutes, remainingTime.Seconds);            
        }

        public override bool Equals(object obj)
        {
            var other = obj as SingleOfTheWeek;
            if (other == null)
                return false;

            return Equals(other);
        }
        public bool Equals(SingleOfTheWeek other)
        {
            if (other == null)
                return false;

            if (ReferenceEquals(this, other))
                return true;

            // Two null ids compare as equal here.
            if (String.Compare(SongId, other.SongId) != 0)
                return false;

            if (String.Compare(AdIdIos, other.AdIdIos) != 0)
                return false;

            if (String.Compare(AdIdAndroid, other.AdIdAndroid) != 0)
                return false;

            if (String.Compare(StartTime, other.StartTime) != 0)
                return false;

            if (String.Compare(EndTime, other.EndTime) != 0)
                return false;

            if (availableInVersion != other.availableInVersion)
                return false;            

            if (String.Compare(DisplayString, other.DisplayString) != 0)
                return false;

            return true;            
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

    }
}
