/*
 * Formats a count of seconds as days, as hours and minutes, or as minutes and seconds. It also
 * gives the current time in milliseconds since 1970, optionally shifted by a number of seconds.
 */
using System;

namespace Assets.Scripts.Utils
{
    public class TimeUtil
    {
        //格式 50天, 20:09, 02:30
        public static string GetTimeStringSimple(int seconds)
        {
            string strTime = string.Empty;
            string strTimeDay = "天";
            // Only the largest units apply. For example, 4320000 gives "50天", 7380 gives "02:03"
            // because seconds are dropped once there are hours, and 150 gives "02:30".
            int days = seconds / 86400;
            if (days > 0)
            {
                return strTime + days + strTimeDay;
            }
            int hours = seconds / 3600;
            if (hours > 0)
            {
                strTime = strTime + hours.ToString().PadLeft(2, '0') + ":";
            }
            int minute = (seconds % 3600) / 60;
            if (minute >= 0)
            {
                strTime = strTime + minute.ToString().PadLeft(2, '0') + ":";
            }
            if (hours > 0)
            {
                return strTime.TrimEnd(':');
            }
            int second = seconds % 60;
            if (second >= 0)
            {
                strTime += second.ToString().PadLeft(2, '0');
            }
            return strTime;
        }

        public static long GetTotalMilliSeconds()
        {
            // DateTime.Now is local time and the 1970 start carries no time zone, so the count
            // includes the local offset from UTC.
            return (long)(DateTime.Now - new DateTime(1970, 1, 1, 00, 00, 00)).TotalMilliseconds;
        }

        //获取偏移后的时间
        public static long GetTotalMilliSeconds(float time)
        {
            return (long)(DateTime.Now - new DateTime(1970, 1, 1, 00, 00, 00)).TotalMilliseconds + (long)(time * 1000);
        }

    }
}
