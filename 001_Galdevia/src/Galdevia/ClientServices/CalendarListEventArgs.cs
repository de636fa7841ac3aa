/*
 * Event data holding a list of ExchangeCalendar objects.
 */
using System;
using System.Collections.Generic;
using Galdevia.ClientSDK;

namespace Galdevia.ClientServices
{
    public class CalendarListEventArgs : EventArgs
    {
        public List<ExchangeCalendar> Calendars{ get { return m_Calendars; } }

        List<ExchangeCalendar> m_Calendars;

        /// <summary>
        /// Keeps the given list itself without copying it, so later changes to that list show
        /// through Calendars.
        /// </summary>
        public CalendarListEventArgs(List<ExchangeCalendar> list)
        {
            m_Calendars = list;
        }
    }
}
