/*
 * Builds a managed snapshot of one native meeting record by reading each field at its fixed byte
 * offset and converting it: native strings become strings, times become DateTime, string vectors
 * become arrays and single bytes become bools. Once the constructor returns, the properties only
 * return the copied fields and the native record is not read again.
 */
using System;
using Galdevia.ClientSDK;
using System.Runtime.CompilerServices;

namespace Galdevia.ClientServices
{
    public class ExchangeMeeting
    {
        /// <summary>
        /// Copies a native meeting (see CExchangeCalendarMeeting for the layout; times are 64-bit
        /// Unix seconds).
        /// </summary>
        unsafe internal ExchangeMeeting(clientsdk.CExchangeCalendarMeeting* nativeMeeting)
        {
            // Every field is read at a fixed byte offset into the native record, so these offsets
            // must match the native layout exactly; a wrong offset reads another field's bytes.
            byte* native = (byte*)nativeMeeting;
            m_Id = Module1.STLStringToString(native);
            m_Subject = Module1.STLStringToString(native + 24);
            m_Location = Module1.STLStringToString(native + 48);
            // The start time is an 8-byte value at 72, right after the 24-byte location string at
            // 48, and the end time follows at 80.
            m_StartTime = Module1.UnixTimeToDateTime(*(long*)(native + 72));
            m_EndTime = Module1.UnixTimeToDateTime(*(long*)(native + 80));
            m_Organizer = Module1.STLStringToString(native + 88);
            // Each attendee vector takes 12 bytes, so the optional list starts at 112 + 12 = 124
            // and the body string at 124 + 12 = 136.
            m_RequiredAttendees = Module1.NativeStringVector(native + 112);
            m_OptionalAttendees = Module1.NativeStringVector(native + 124);
            m_Body = Module1.STLStringToString(native + 136);
            // The flags are one byte each at offsets 160 to 164, and any non-zero byte counts as
            // true; the next string begins at 168, so bytes 165 to 167 are never read.
            m_IsAllDayEvent = native[160] != 0;
            m_IsRecurring = native[161] != 0;
            m_IsCurrentUserModerator = native[162] != 0;
            m_IsCancelled = native[163] != 0;
            m_IsAccepted = native[164] != 0;
            m_RecurrencePattern = Module1.STLStringToString(native + 168);
            m_Status = Module1.STLStringToString(native + 192);
            m_LastModifiedTime = Module1.UnixTimeToDateTime(*(long*)(native + 216));
            // Keeps this object reachable until all the native reads above are finished.
            GC.KeepAlive(this);
        }

        public string Id { get { return m_Id; } }

        public string Subject { get { return m_Subject; } }

        public string Location { get { return m_Location; } }

        public DateTime StartTime { get { return m_StartTime; } }

        public DateTime EndTime { get { return m_EndTime; } }

        public string Organizer { get { return m_Organizer; } }

        public string[] RequiredAttendees { get { return m_RequiredAttendees; } }

        public string[] OptionalAttendees { get { return m_OptionalAttendees; } }

        public string Body { get { return m_Body; } }

        public bool IsAllDayEvent { get { return m_IsAllDayEvent; } }

        public bool IsRecurring { get { return m_IsRecurring; } }

        public bool IsCurrentUserModerator { get { return m_IsCurrentUserModerator; } }

        public bool IsCancelled { get { return m_IsCancelled; } }

        public bool IsAccepted { get { return m_IsAccepted; } }

        public string RecurrencePattern { get { return m_RecurrencePattern; } }

        public string Status { get { return m_Status; } }

        public DateTime LastModifiedTime { get { return m_LastModifiedTime; } }

        string m_Id;
        string m_Subject;
        string m_Location;
        DateTime m_StartTime;
        DateTime m_EndTime;
        string m_Organizer;
        string[] m_RequiredAttendees;
        string[] m_OptionalAttendees;
        string m_Body;
        bool m_IsAllDayEvent;
        bool m_IsRecurring;
        bool m_IsCurrentUserModerator;
        bool m_IsCancelled;
        bool m_IsAccepted;
        string m_RecurrencePattern;
        string m_Status;
        DateTime m_LastModifiedTime;
    }
}
