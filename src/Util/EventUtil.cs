/*
 * Turns a period filter choice into a date range through DateFrom and DateTo, both read from
 * DateTime.Today at call time. It also holds display labels for the event enums, so UI lists can
 * be filled from the dictionaries. Both methods throw ArgumentOutOfRangeException for values
 * outside EventPeriodFilter.
 */
using System;
using System.Collections.Generic;

namespace Selteno.Util
{
    public static class EventUtil
    {
        #region Consts

        /// <summary>
        /// Fixed lower bound returned for the All filter.
        /// </summary>
        private static readonly DateTime MinDateTime = new DateTime(1900, 1, 1);

        #endregion

        #region Methods

        /// <summary>
        /// Returns the midnight that starts the range: with today 15 March, LastWeek gives 8 March
        /// and ThisMonth gives 1 March.
        /// </summary>
        public static DateTime DateFrom(EventPeriodFilter periodFilter)
        {
            switch (periodFilter)
            {
                case EventPeriodFilter.Today:
                    return DateTime.Today;
                case EventPeriodFilter.LastWeek:
                    return DateTime.Today.AddDays(-7);
                case EventPeriodFilter.ThisMonth:
                    return new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
                case EventPeriodFilter.PreviousMonth:
                    // Year is read from the shifted date, so in January this gives 1 December of
                    // the previous year, not of the current one.
                    return new DateTime(DateTime.Today.AddMonths(-1).Year, DateTime.Today.AddMonths(-1).Month, 1);
                case EventPeriodFilter.All:
                    return MinDateTime;
                default:
                    throw new ArgumentOutOfRangeException(nameof(periodFilter), periodFilter, null);
            }
        }

        /// <summary>
        /// Returns the midnight after the range's last day: with today 15 March, Today, LastWeek
        /// and All end at 16 March, ThisMonth at 1 April, and PreviousMonth at 1 March, where the
        /// current month begins.
        /// </summary>
        public static DateTime DateTo(EventPeriodFilter periodFilter)
        {
            switch (periodFilter)
            {
                case EventPeriodFilter.Today:
                case EventPeriodFilter.LastWeek:
                case EventPeriodFilter.All:
                    return DateTime.Today.AddDays(1);
                case EventPeriodFilter.ThisMonth:
                    // AddMonths(1) in December rolls into January, and the year is taken from the
                    // shifted date, so the next year is used.
                    return new DateTime(DateTime.Today.AddMonths(1).Year, DateTime.Today.AddMonths(1).Month, 1);
                case EventPeriodFilter.PreviousMonth:
                    return new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
                default:
                    throw new ArgumentOutOfRangeException(nameof(periodFilter), periodFilter, null);
            }
        }

        #endregion

        #region Other

        /// <summary>
        /// Capacity is set from the enum's member count, and each enum value maps to its Polish UI
        /// label.
        /// </summary>
        public static readonly Dictionary<EventType, string> EventTypeDict = new Dictionary<EventType, string>(Enum.GetNames(typeof(EventType)).Length)
        {
            {EventType.Entry, "Wejście"},
            {EventType.Exit, "Wyjście"},
            {EventType.Any, "Dowolne"}
        };

        public static readonly Dictionary<EventPeriodFilter, string> EventPeriodFilterDict = new Dictionary<EventPeriodFilter, string>(Enum.GetNames(typeof(EventPeriodFilter)).Length)
        {
            {EventPeriodFilter.Today, "Dzisiaj"},
            {EventPeriodFilter.LastWeek, "Ostatni tydzień"},
            {EventPeriodFilter.ThisMonth, "Bieżący miesiąc"},
            {EventPeriodFilter.PreviousMonth, "Poprzedni miesiąc"},
            {EventPeriodFilter.All, "Wszystkie"}
        };

        public static readonly Dictionary<EventPeopleCodesFilter, string> EventPeopleCodesFilterDict = new Dictionary<EventPeopleCodesFilter, string>(Enum.GetNames(typeof(EventPeopleCodesFilter)).Length)
        {
            {EventPeopleCodesFilter.All, "Wszystkie"},
            {EventPeopleCodesFilter.Filtered, "Wg filtru"}
        };

        public enum EventType
        {
            Entry,
            Exit,
            Any
        }

        public enum EventPeriodFilter
        {
            Today,
            LastWeek,
            ThisMonth,
            PreviousMonth,
            All
        }

        public enum EventPeopleCodesFilter
        {
            All,
            Filtered
        }

        #endregion
    }
}
