/*
 * Names Japanese public holidays for a given year, month and day, or returns "" when the date is
 * not one. strHoliday checks a fixed-date table, then an nth-Monday table, then the March and
 * September days from DayOfHaru and DayOfAki. strHurikae and strKyujitu build on strHoliday and
 * numDayOfWeek to find substitute days and days between two holidays. strAnyHoliday tries these in
 * turn and then a table of single-date holidays, returning the first name found.
 */
namespace TimerFTP
{
    class Holidays
    {
        /// <summary>
        /// Returns 0 to 6, where Monday gives 1. For example, 2024-01-01 becomes year 2023, month
        /// 13: (2023 + 505 - 20 + 5 + 35 + 1) % 7 = 2549 % 7 = 1.
        /// </summary>
        public int numDayOfWeek(int year, int month, int day) {

            int nYear = year;
            int nMonth = month;
            // January and February count as months 13 and 14 of the previous year, so the leap-day
            // correction applies after February.
            if (nMonth < 3) {
                nYear--;
                nMonth += 12;
            }
            int nDayOfWeek = (nYear + nYear / 4 - nYear / 100 + nYear / 400 + (13 * nMonth + 8) / 5 + day) % 7;
            return nDayOfWeek;

        }
        /// <summary>
        /// Each row is first year, last year, month and day, inclusive. A row with first year 0
        /// ends the scan, and row n names itself with sHoliday1[n], so both arrays must stay the
        /// same length and order.
        /// </summary>
        int[,] nHoliday1 = new int[, ]{{ 1948, 9999,  1,  1 },
                                       { 1948, 1999,  1, 15 },
                                       { 1966, 9999,  2, 11 },
                                       { 1948, 1988,  4, 29 },
                                       { 1989, 2006,  4, 29 },
                                       { 2007, 9999,  4, 29 },
                                       { 1948, 9999,  5,  3 },
                                       { 2007, 9999,  5,  4 },
                                       { 1948, 9999,  5,  5 },
                                       { 1996, 2002,  7, 20 },
                                       { 2016, 9999,  8, 11 },
                                       { 1966, 2002,  9, 15 },
                                       { 1966, 1999, 10, 10 },
                                       { 1948, 9999, 11,  3 },
                                       { 1948, 9999, 11, 23 },
                                       { 1989, 2018, 12, 23 },
                                       { 2020, 9999,  2, 23 },
                                       {    0,    0,  0,  0 },};
        string[] sHoliday1 = new string[]{ "元旦",
                                 "成人の日",  "建国記念の日",  "天皇誕生日",  "みどりの日",  "昭和の日",
                                 "憲法記念日",  "みどりの日",  "こどもの日",  "海の日",  "山の日",  "敬老の日",
                                 "体育の日",  "文化の日",  "勤労感謝の日",  "天皇誕生日",  "天皇誕生日",  ""};
        /// <summary>
        /// Each row is first year, last year, month and which Monday of that month, matched by
        /// strHoliday2.
        /// </summary>
        int[,] nHoliday2 = new int[, ]{ { 2000, 9999, 1, 2 },
                                        { 2003, 9999, 7, 3 },
                                        { 2003, 9999, 9, 3 },
                                        { 2000, 9999, 10, 2 },
                                        {    0,    0,  0, 0 },};
        string[] sHoliday2 = new string[]{ "成人の日",  "海の日",  "敬老の日",  "体育の日",  ""};
        const double dHarumin1   = 19.8277;
        const double dHarumin2   = 20.8357;
        const double dHarumin3   = 20.8431;
        const double dHarumin4   = 21.8510;
        const double dAkimin1    = 22.2588;
        const double dAkimin2    = 23.2588;
        const double dAkimin3    = 23.2488;
        const double dAkimin4    = 24.2488;
        const double dMinuteYear = 0.242194;

        /// <summary>
        /// Returns the March day for the year, or 0 outside 1851 to 2150. For example, 2024:
        /// 20.8431 + 0.242194 × 44 − 44/4 = 20.4996, truncated to 20.
        /// </summary>
        public int DayOfHaru(int year)
        {

            if (year >= 1851 && year <= 1899)
                return (int)(dHarumin1 + dMinuteYear * (year - 1980) - (year - 1983) / 4);
            else if (year >= 1900 && year <= 1979)
                return (int)(dHarumin2 + dMinuteYear * (year - 1980) - (year - 1983) / 4);
            else if (year >= 1980 && year <= 2099)
                return (int)(dHarumin3 + dMinuteYear * (year - 1980) - (year - 1980) / 4);
            else if (year >= 2100 && year <= 2150)
                return (int)(dHarumin4 + dMinuteYear * (year - 1980) - (year - 1980) / 4);
            else
                return 0;
        }

        /// <summary>
        /// Works like DayOfHaru but gives the September day. For example, 2024: 23.2488 + 10.6565 −
        /// 11 = 22.9053, truncated to 22.
        /// </summary>
        public int DayOfAki(int year)
        {

            if (year >= 1851 && year <= 1899)
                return (int)(dAkimin1 + dMinuteYear * (year - 1980) - (year - 1983) / 4);
            else if (year >= 1900 && year <= 1979)
                return (int)(dAkimin2 + dMinuteYear * (year - 1980) - (year - 1983) / 4);
            else if (year >= 1980 && year <= 2099)
                return (int)(dAkimin3 + dMinuteYear * (year - 1980) - (year - 1980) / 4);
            else if (year >= 2100 && year <= 2150)
                return (int)(dAkimin4 + dMinuteYear * (year - 1980) - (year - 1980) / 4);
            else
                return 0;
        }
        public string strHoliday(int year, int month, int day)
        {

            // Dates before 1948-07-20 never count as holidays.
            if (((year >= 1948) && (year != 1948 || month >= 7 && (year != 1948 || month != 7 || day >= 20)))) { } else { return ""; }
            string sHoliday = strHoliday1(year,month,day);
            if (sHoliday != "") return sHoliday;
            sHoliday = strHoliday2(year, month, day);
            if (sHoliday != "") return sHoliday;
            // These checks run after both tables, so a table match takes precedence over a
            // computed March or September day.
            if (month == 3 && day == DayOfHaru(year)) return "春分の日";
            if (month == 9 && day == DayOfAki(year)) return "秋分の日";
            return "";
        }

        public string strHurikae(int year, int month, int day)
        {
            int nDayOfWeek = numDayOfWeek(year, month, day);
            // The Sunday that starts the date's week. On a Sunday nDayOfWeek is 0, so it is the
            // date itself.
            int nSunday = day - nDayOfWeek;
            if (((year >= 1973) && (year != 1973 || month >= 4 && (year != 1973 || month != 4 || day >= 12)))) { } else { return ""; }
            if (strHoliday(year, month, day) != "") return "";
            if (year < 2007)
            {
                // Before 2007, only a Monday following a holiday Sunday becomes a substitute day.
                if (nDayOfWeek == 1 && strHoliday(year, month, nSunday) != "") return "振替休日";
                return "";
            }
            // From 2007, the date is a substitute day only if every day from that Sunday up to the
            // day before is a holiday. For example, after a Sunday holiday and a Monday holiday, a
            // non-holiday Tuesday qualifies.
            if (strHoliday(year, month, nSunday) != "")
            {
                for (int i = nSunday; i < day; i++)
                {
                    if (strHoliday(year, month, i) == "") return "";
                }
                return "振替休日";
            }
            return "";
        }

        public string strKyujitu(int year, int month, int day)
        {

            // A non-holiday date with holidays on both the day before and the day after counts.
            // Before 2007, Sundays and substitute days are also excluded.
            if (((year >= 1985) && (year != 1985 || month >= 12 && (year != 1985 || month != 12 || day >= 27)))) { } else { return ""; }
            if (year < 2007)
            {
                if (numDayOfWeek(year, month, day) == 0 || strHurikae(year, month, day) != "") return "";
                if (strHoliday(year, month, day - 1) != "" && strHoliday(year, month, day + 1) != "") return "国民の休日";
                return "";
            }
            if (strHoliday(year, month, day) != "") return "";
            if (strHoliday(year, month, day - 1) != "" && strHoliday(year, month, day + 1) != "") return "国民の休日";
            return "";
        }

        /// <summary>
        /// The do-while tests row n, then stops once the next row is the sentinel, so the sentinel
        /// row is never compared.
        /// </summary>
        public string strHoliday1(int year, int month, int day)
        {
            int n = 0;
            do
            {
                if (year >= nHoliday1[n, 0] && year <= nHoliday1[n, 1]
                        && month == nHoliday1[n, 2] && day == nHoliday1[n, 3])
                    return sHoliday1[n];
                n++;
            } while (nHoliday1[n, 0] != 0);
            return "";
        }

        public string strHoliday2(int year, int month, int day)
        {
            // Only Mondays can match. The week number is the day divided by 7, rounded up, so day
            // 8 gives 2 for the second Monday.
            if (numDayOfWeek(year, month, day) != 1) return "";
            int nWhichWeek;
            if (day % 7 == 0) nWhichWeek = day / 7;
            else nWhichWeek = day / 7 + 1;

            int n = 0;
            do
            {
                if (year >= nHoliday2[n, 0] && year <= nHoliday2[n, 1]
                        && month == nHoliday2[n, 2] && nWhichWeek == nHoliday2[n, 3])
                    return sHoliday2[n];
                n++;
            } while (nHoliday2[n, 0] != 0);
            return "";
        }
        /// <summary>
        /// Each row is exact year, month and day, ended by a 0 row, and is parallel with
        /// sHolidayOnce.
        /// </summary>
        int[,] nHolidayOnce = new int[,]{ { 1959,  4, 10 },
                                          { 1989,  2, 24 },
                                          { 1990, 11, 12 },
                                          { 1993,  6,  9 },
                                          { 0, 0, 0 },};
        string[] sHolidayOnce = new string[]{ "皇太子明仁親王の結婚の儀", "昭和天皇の大喪の礼",
                                              "即位礼正殿の儀", "皇太子徳仁親王の結婚の儀",
                                              "" };
        public string strHolidayOnce(int year, int month, int day)
        {
            int n = 0;
            do
            {
                if (year == nHolidayOnce[n, 0] && month == nHolidayOnce[n, 1] && day == nHolidayOnce[n, 2])
                    return sHolidayOnce[n];
                n++;
            } while (nHolidayOnce[n, 0] != 0);
            return "";
        }

        /// <summary>
        /// The first non-empty result wins in this order: named holiday, substitute day, day
        /// between holidays, single-date holiday.
        /// </summary>
        public string strAnyHoliday(int year, int month, int day)
        {
            string sHolidayStr = strHoliday(year, month, day);
            if (sHolidayStr != "") return sHolidayStr;
            sHolidayStr = strHurikae(year, month, day);
            if (sHolidayStr != "") return sHolidayStr;
            sHolidayStr = strKyujitu(year, month, day);
            if (sHolidayStr != "") return sHolidayStr;
            sHolidayStr = strHolidayOnce(year, month, day);
            if (sHolidayStr != "") return sHolidayStr;
            return "";
        }
    }
}
