/*
 * Wraps a native exchange service for managed callers. The constructor registers this object as
 * the service's listener, and the internal On methods act as entry points that turn native
 * calendar or meeting vectors into managed lists. They then either raise an event or invoke a
 * completion delegate. A completion delegate travels through native code as a 4-byte context block
 * holding a GCHandle. The FromContextPointer methods read the delegate back, free the handle and
 * delete the block, so a context can be consumed only once.
 */
using System;
using System.Collections.Generic;
using Galdevia.ClientSDK;
using System.Runtime.InteropServices;

namespace Galdevia.ClientServices
{
    public class ExchangeService
    {
        public event EventHandler ExchangeServiceAvailable;
        public event EventHandler ExchangeServiceUnavailable;

        public event EventHandler CalendarListUpdated;

        public event EventHandler<CalendarListEventArgs> MeetingListUpdated;

        /// <summary>
        /// Returns the stored list instance, which the constructor creates empty.
        /// </summary>
        public List<ExchangeCalendar> SelectedCalendars
        {
            get { return m_selectedCalendars; }
        }

        readonly ExchangeServicePtr m_pExchangeService;
        List<ExchangeCalendar> m_selectedCalendars;

        /// <summary>A service over the native service in the 8-byte shared slot of the user, registered as its listener.</summary>
        internal unsafe ExchangeService(void* pServiceSlot)
        {
            // The listener is registered on the same slot before the holder is built, and the
            // holder then takes both the slot and the returned listener.
            m_pExchangeService = new ExchangeServicePtr(pServiceSlot, Module1.RegisterServiceListener(pServiceSlot, this));
            m_selectedCalendars = new List<ExchangeCalendar>();
        }

        internal void OnExchangeServiceAvailable()
        {
            // Copying the event to a local first means that a handler removed on another thread
            // between the null check and the call cannot cause a null invocation.
            EventHandler eventHandler = ExchangeServiceAvailable;
            EventArgs e = EventArgs.Empty;
            if (eventHandler != null)
                eventHandler(this, e);
        }

        internal void OnExchangeServiceUnavailable()
        {
            EventHandler eventHandler = ExchangeServiceUnavailable;
            EventArgs e = EventArgs.Empty;
            if (eventHandler != null)
                eventHandler(this, e);
        }

        internal void OnCalendarListUpdated()
        {
            EventHandler eventHandler = CalendarListUpdated;
            EventArgs e = EventArgs.Empty;
            if (eventHandler != null)
                eventHandler(this, e);
        }

        unsafe internal void OnMeetingListUpdated(std.ExchangeCalendarVector* calendars)
        {
            clientsdk.CExchangeCalendar* calendar, end;
            List<ExchangeCalendar> calendarList = new List<ExchangeCalendar>();
            // The native vector's first 32-bit word is its begin pointer and its second is its end
            // pointer; each ++ steps over one whole native calendar record, and when begin equals
            // end the list stays empty.
            end = *(clientsdk.CExchangeCalendar**)((byte*)calendars + 4);
            for (calendar = *(clientsdk.CExchangeCalendar**)calendars; calendar != end; ++calendar)
                calendarList.Add(new ExchangeCalendar(calendar));
            EventHandler<CalendarListEventArgs> eventHandler = MeetingListUpdated;
            CalendarListEventArgs e = new CalendarListEventArgs(calendarList ?? new List<ExchangeCalendar>());
            if (eventHandler != null)
                eventHandler(this, e);
        }

        unsafe internal void OnFetchAllCalendarsSuccessful(std.ExchangeCalendarVector* calendars, void* pContext)
        {
            clientsdk.CExchangeCalendar* calendar, end;
            // Reading the delegate also frees its handle and context block. A null context gives
            // no delegate, and then the vector is not converted at all.
            CalendarFetchCompletionHandler completionHandler = CalendarFetchCompletionHandlerFromContextPointer(pContext);
            if (completionHandler != null)
            {
                List<ExchangeCalendar> calendarList = new List<ExchangeCalendar>();
                end = *(clientsdk.CExchangeCalendar**)((byte*)calendars + 4);
                for (calendar = *(clientsdk.CExchangeCalendar**)calendars; calendar != end; ++calendar)
                    calendarList.Add(new ExchangeCalendar(calendar));

                // On this success path the second argument is always null.
                completionHandler(calendarList ?? new List<ExchangeCalendar>(), null);
            }
            // Keeps this object reachable until the native data has been read and the handler has
            // returned.
            GC.KeepAlive(this);
        }

        unsafe internal void OnFetchAllMeetingsInCalendarsSuccessful(std.ExchangeMeetingVector* meetings, void* pContext)
        {
            clientsdk.CExchangeCalendarMeeting* meeting, end;
            // The same one-shot retrieval as for calendars: the context block is freed here
            // whether or not a handler comes back.
            MeetingFetchCompletionHandler completionHandler = MeetingFetchCompletionHandlerFromContextPointer(pContext);
            if (completionHandler != null)
            {
                List<ExchangeMeeting> meetingList = new List<ExchangeMeeting>();
                end = *(clientsdk.CExchangeCalendarMeeting**)((byte*)meetings + 4);
                // Walks from begin up to, but not including, end, building one ExchangeMeeting per
                // native record.
                for (meeting = *(clientsdk.CExchangeCalendarMeeting**)meetings; meeting != end; ++meeting)
                    meetingList.Add(new ExchangeMeeting(meeting));

                completionHandler(meetingList ?? new List<ExchangeMeeting>(), null);
            }
            GC.KeepAlive(this);
        }


        /// <summary>
        /// Returns null for a null delegate; otherwise returns a 4-byte native block holding a
        /// GCHandle that keeps the delegate alive until FromContextPointer frees it.
        /// </summary>
        unsafe private void* CalendarFetchCompletionHandlerToContextPointer(CalendarFetchCompletionHandler completionHandler)
        {
            if (completionHandler != null)
            {
                // If the allocation returns null, no handle is made and null is returned.
                void* pContext = Module1.@new(4u);
                void* result;
                bool succeeded = false;
                try
                {
                    if (pContext != null)
                    {
                        *(void**)pContext = ((IntPtr)GCHandle.Alloc(completionHandler)).ToPointer();
                    }
                    result = pContext;
                    succeeded = true;
                }
                finally
                {
                    // If GCHandle.Alloc throws, the block is deleted so it does not leak, and the
                    // exception keeps propagating.
                    if (!succeeded)
                        Module1.delete(pContext, 4u);
                }
                GC.KeepAlive(this);
                return result;
            }
            GC.KeepAlive(this);
            return null;
        }

        unsafe private CalendarFetchCompletionHandler CalendarFetchCompletionHandlerFromContextPointer(void* pContext)
        {
            if (pContext != null)
            {
                // The delegate is read before the handle is freed, because once freed the handle
                // no longer refers to it.
                CalendarFetchCompletionHandler result = Module1.AppContext_GetCalendarFetchHandler((ejt*)pContext);
                Module1.AppContext_FreeCalendarFetchHandle((ejt*)pContext);
                // After this delete the pointer is invalid and must not be passed here again.
                Module1.delete(pContext, 4u);
                GC.KeepAlive(this);
                return result;
            }
            return null;
        }

        unsafe private void* MeetingFetchCompletionHandlerToContextPointer(MeetingFetchCompletionHandler completionHandler)
        {
            if (completionHandler != null)
            {
                void* pContext = Module1.@new(4u);
                void* result;
                bool succeeded = false;
                try
                {
                    if (pContext != null)
                    {
                        *(void**)pContext = ((IntPtr)GCHandle.Alloc(completionHandler)).ToPointer();
                    }
                    result = pContext;
                    succeeded = true;
                }
                finally
                {
                    if (!succeeded)
                        Module1.delete(pContext, 4u);
                }
                GC.KeepAlive(this);
                return result;
            }
            GC.KeepAlive(this);
            return null;
        }

        /// <summary>
        /// Mirrors the calendar version: it reads the delegate, frees its handle, deletes the
        /// 4-byte block and returns null for a null context.
        /// </summary>
        unsafe private MeetingFetchCompletionHandler MeetingFetchCompletionHandlerFromContextPointer(void* pContext)
        {
            if (pContext != null)
            {
                MeetingFetchCompletionHandler result = Module1.AppContext_GetMeetingFetchHandler((eju*)pContext);
                Module1.AppContext_FreeMeetingFetchHandle((eju*)pContext);
                Module1.delete(pContext, 4u);
                GC.KeepAlive(this);
                return result;
            }
            return null;
        }

    }
}
