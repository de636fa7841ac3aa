/*
 * Captures a presence snapshot: an overall state, per-channel states for manual, phone, video,
 * enterprise IM and calendar, the matching contact strings, a calendar time window, a location
 * mode and a note. The native constructor copies each value out of a native structure once, so
 * later native changes do not reach this object. The public constructor leaves everything at
 * defaults, and callers fill only the settable members. Equals and GetHashCode compare all fifteen
 * fields, so two snapshots match only when every state, string and time agrees.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;

namespace Galdevia.ClientServices
{
	public class Presence
	{
		/// <summary>
		/// Only SupportedOptions, the manual, phone, video and enterprise-IM states, LocationMode
		/// and Note have setters; the rest are fixed once constructed.
		/// </summary>
		private PresenceOptions m_SupportedOptions;

		private PresenceState m_ManualState;

		private PresenceState m_PhoneState;

		private PresenceState m_VideoState;

		private PresenceState m_EnterpriseIMState;

		private PresenceLocationMode m_LocationMode;

		private string m_Note;

		private string m_Presentity;
		private PresenceState m_OverallState;
		private string m_PhoneContact;
		private string m_VideoContact;
		private string m_EnterpriseIMContact;
		private PresenceState m_CalendarState;
		private DateTime m_CalendarStartTime;
		private DateTime m_CalendarEndTime;

		/// <summary>
		/// Reads every field at a fixed byte offset from the native pointer; the pointer must stay
		/// valid for the whole constructor, and strings are converted through STLStringToString.
		/// </summary>
		internal unsafe Presence(clientsdk.CPresence* presence)
		{
			m_SupportedOptions = (global::Galdevia.ClientServices.PresenceOptions)(*(int*)presence);
			m_Presentity = Module1.STLStringToString((NativeStd.NativeString*)((long)(ulong)presence + 72));
			m_OverallState = (global::Galdevia.ClientServices.PresenceState)(*(int*)((long)(ulong)presence + 4));
			m_ManualState = (global::Galdevia.ClientServices.PresenceState)(*(int*)((long)(ulong)presence + 8));
			m_PhoneState = (global::Galdevia.ClientServices.PresenceState)(*(int*)((long)(ulong)presence + 12));
			m_VideoState = (global::Galdevia.ClientServices.PresenceState)(*(int*)((long)(ulong)presence + 16));
			m_EnterpriseIMState = (global::Galdevia.ClientServices.PresenceState)(*(int*)((long)(ulong)presence + 20));
			m_CalendarState = (global::Galdevia.ClientServices.PresenceState)(*(int*)((long)(ulong)presence + 24));
			// Calendar times are converted only when positive; zero or negative leaves the
			// DateTime at its default, so callers see default(DateTime) for "no time".
			long startTime, endTime;
			if ((startTime = *(long*)((long)(ulong)presence + 32)) > 0L)
			{
				m_CalendarStartTime = Module1.UnixTimeToDateTime(startTime);
			}
			if ((endTime = *(long*)((long)(ulong)presence + 40)) > 0L)
			{
				m_CalendarEndTime = Module1.UnixTimeToDateTime(endTime);
			}
            m_PhoneContact = Module1.STLStringToString((NativeStd.NativeString*)((long)(ulong)presence + 96));
			m_VideoContact = Module1.STLStringToString((NativeStd.NativeString*)((long)(ulong)presence + 120));
            m_EnterpriseIMContact = Module1.STLStringToString((NativeStd.NativeString*)((long)(ulong)presence + 144));
            m_LocationMode = (PresenceLocationMode)(*(int*)((long)(ulong)presence + 28));
			m_Note = Module1.STLStringToString((NativeStd.NativeString*)((long)(ulong)presence + 48));
		}

		/// <summary>
		/// The native presence handed over as an IntPtr (PresenceListSubscription).
		/// </summary>
		internal unsafe Presence(IntPtr presence) : this((clientsdk.CPresence*)presence.ToPointer())
		{
		}

		/// <summary>
		/// Leaves strings null, enum states at 0 and both calendar times at default(DateTime).
		/// </summary>
		public Presence()
		{
		}

		public PresenceOptions SupportedOptions
		{
			get
			{
				return m_SupportedOptions;
			}
			set
			{
				m_SupportedOptions = value;
			}
		}
		public string Presentity
		{
			get
			{
				return m_Presentity;
			}
		}
		public PresenceState OverallState
		{
			get
			{
				return m_OverallState;
			}
		}
		public PresenceState ManualState
		{
			get
			{
				return m_ManualState;
			}
			set
			{
				m_ManualState = value;
			}
		}
		public PresenceState PhoneState
		{
			get
			{
				return m_PhoneState;
			}
			set
			{
				m_PhoneState = value;
			}
		}
		public string PhoneContact
		{
			get
			{
				return m_PhoneContact;
			}
		}
		public PresenceState VideoState
		{
			get
			{
				return m_VideoState;
			}
			set
			{
				m_VideoState = value;
			}
		}
		public string VideoContact
		{
			get
			{
				return m_VideoContact;
			}
		}
		public PresenceState EnterpriseIMState
		{
			get
			{
				return m_EnterpriseIMState;
			}
			set
			{
				m_EnterpriseIMState = value;
			}
		}
		public string EnterpriseIMContact
		{
			get
			{
				return m_EnterpriseIMContact;
			}
		}
		public PresenceState CalendarState
		{
			get
			{
				return m_CalendarState;
			}
		}
		public DateTime CalendarStartTime
		{
			get
			{
				return m_CalendarStartTime;
			}
		}
		public DateTime CalendarEndTime
		{
			get
			{
				return m_CalendarEndTime;
			}
		}
		public PresenceLocationMode LocationMode
		{
			get
			{
				return m_LocationMode;
			}
			set
			{
				m_LocationMode = value;
			}
		}
		public string Note
		{
			get
			{
				return m_Note;
			}
			set
			{
				m_Note = value;
			}
		}
		/// <summary>
		/// Requires the exact same runtime type, so a subclass instance never equals a plain
		/// Presence even with identical fields.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public override bool Equals(object obj)
		{
			if (obj != null && GetType() == obj.GetType())
			{
				Presence presence = obj as Presence;
				// Strings and times go through object.Equals, so two null strings compare equal
				// rather than throwing.
				return m_SupportedOptions == presence.m_SupportedOptions && (object.Equals(m_Presentity, presence.m_Presentity) && m_OverallState == presence.m_OverallState && m_ManualState == presence.m_ManualState && m_PhoneState == presence.m_PhoneState && object.Equals(m_PhoneContact, presence.m_PhoneContact) && m_VideoState == presence.m_VideoState && object.Equals(m_VideoContact, presence.m_VideoContact) && m_EnterpriseIMState == presence.m_EnterpriseIMState && object.Equals(m_EnterpriseIMContact, presence.m_EnterpriseIMContact) && m_CalendarState == presence.m_CalendarState && object.Equals(m_CalendarStartTime, presence.m_CalendarStartTime) && object.Equals(m_CalendarEndTime, presence.m_CalendarEndTime) && m_LocationMode == presence.m_LocationMode && object.Equals(m_Note, presence.m_Note));
			}
			
			return false;
		}

		/// <summary>
		/// XORs the hash of every field Equals compares, so equal snapshots always hash alike; null
		/// strings and default times add 0.
		/// </summary>
		public override int GetHashCode()
		{
			int hashCode;
			int hashCode2 = (m_Presentity?.GetHashCode()).GetValueOrDefault();
			int hashCode3 = (m_PhoneContact?.GetHashCode()).GetValueOrDefault();
			int hashCode4 = (m_VideoContact?.GetHashCode()).GetValueOrDefault();
			int hashCode5 = (m_EnterpriseIMContact?.GetHashCode()).GetValueOrDefault();
			int hashCode6;
			if (m_CalendarStartTime != default(DateTime))
			{
				DateTime dateTime = m_CalendarStartTime;
				hashCode6 = dateTime.GetHashCode();
			}
			else
			{
				hashCode6 = 0;
			}
			int hashCode7;
			if (m_CalendarEndTime != default(DateTime))
			{
				DateTime dateTime = m_CalendarEndTime;
				hashCode7 = dateTime.GetHashCode();
			}
			else
			{
				hashCode7 = 0;
			}
			int hashCode8 = ((m_Note != null) ? m_Note.GetHashCode() : 0);
			PresenceOptions presenceOptions = m_SupportedOptions;
			PresenceState presenceState = m_OverallState;
			PresenceState presenceState2 = m_ManualState;
			PresenceState presenceState3 = m_PhoneState;
			PresenceState presenceState4 = m_VideoState;
			PresenceState presenceState5 = m_EnterpriseIMState;
			PresenceState presenceState6 = m_CalendarState;
			PresenceLocationMode presenceLocationMode = m_LocationMode;
			// XOR ignores order and cancels equal values: PhoneState 2 and VideoState 2 give 2 ^ 2
			// = 0, the same as both being 0.
			hashCode = (int)presenceLocationMode ^ (int)presenceState6 ^ (int)presenceState5 ^ (int)presenceState4 ^ (int)presenceState3 ^ (int)presenceState2 ^ (int)presenceState ^ (int)presenceOptions ^ hashCode8 ^ hashCode7 ^ hashCode6 ^ hashCode5 ^ hashCode4 ^ hashCode3 ^ hashCode2;
			return hashCode;

		}
	}
}
