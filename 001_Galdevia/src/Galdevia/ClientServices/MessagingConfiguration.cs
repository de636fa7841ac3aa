using System;

namespace Galdevia.ClientServices
{
	/// <summary>
	/// Specifies configuration options related to messaging.
	/// </summary>
	public class MessagingConfiguration
	{
		private UInt16 m_InitialReconnectInterval;
		private UInt16 m_MaxReconnectInterval;
		private bool m_MessageDeliveryReadStateMonitoringEnabled;
		private bool m_MessageReadReportingEnabled;

        internal unsafe MessagingConfiguration(clientsdk.CMessagingConfiguration* configuration)
        {
            InitializeWithNativeConfiguration(configuration);
        }

		/// <summary>
		/// Set or retrieve the initial reconnect interval for messaging.  If the primary messaging server is not reachable,
		/// the SDK will attempt to reconnect at this interval, in milliseconds.
		/// </summary>
		public UInt16 InitialReconnectInterval
		{
			set
			{
				m_InitialReconnectInterval = value;
			}
			get
			{
				return m_InitialReconnectInterval;
			}
		}

		/// <summary>
		/// Set or retrieve the maximum reconnect interval for messaging.  If the primary messaging server is not reachable,
		/// the SDK will attempt to reconnect at an increasing interval, up to this maximum, in milliseconds.
		/// </summary>
		public UInt16 MaxReconnectInterval
		{
			set
			{
				m_MaxReconnectInterval = value;
			}
			get
			{
				return m_MaxReconnectInterval;
			}
		}

		/// <summary>
		/// Set or retrieve a flag that indicates whether the message delivery and read state monitoring
		/// functionality is enabled.
		/// </summary>
		public bool MessageDeliveryReadStateMonitoringEnabled
		{
			set
			{
				m_MessageDeliveryReadStateMonitoringEnabled = value;
			}
			get
			{
				return m_MessageDeliveryReadStateMonitoringEnabled;
			}
		}

		/// <summary>
		/// Set or retrieve a flag that indicates whether the message read receipts functionality is enabled.
		/// </summary>
		public bool MessageReadReportingEnabled
		{
			set
			{
				m_MessageReadReportingEnabled = value;
			}
			get
			{
				return m_MessageReadReportingEnabled;
			}
		}

		/// <summary>
		/// Returns whether this object and <paramref name="obj"/> are equal by value (rather than by reference).
		/// </summary>
		/// <param name="obj">The object to compare for equality.</param>
		/// <returns>A value indicating whether this object and <paramref name="obj"/> are equal.</returns>
		public unsafe override bool Equals(Object obj)
		{
			bool result;

			// An exact type match is required, so an instance of a derived type never equals a
			// base instance.
			if (obj != null && (this.GetType() == obj.GetType()))
			{
				MessagingConfiguration objVal = obj as MessagingConfiguration;

				// Only the two intervals are compared. Configurations that differ only in their
				// two flags are still equal.
				result = (m_InitialReconnectInterval == objVal.m_InitialReconnectInterval
					&& m_MaxReconnectInterval == objVal.m_MaxReconnectInterval);
			}
			else
			{
				result = false;
			}

			GC.KeepAlive(this);
			return result;
		}

		/// <summary>
		/// Get a hash code
		/// </summary>
		/// <returns>
		/// A 32-bit hash code.
		/// </returns>
		public override int GetHashCode()
		{
			// Uses the same two fields as Equals, so equal objects hash alike. For example, 1000 ^
			// 3000 = 2128, and swapping the two values gives the same hash.
			return ((int)m_MaxReconnectInterval ^ (int)m_InitialReconnectInterval);
		}

        /// <summary>
        /// Writes fixed byte offsets that must match the native layout: initial interval at 0,
        /// maximum at 2, then the two flags as single bytes at 4 and 5. The caller owns the memory,
        /// and the same pointer is returned.
        /// </summary>
        internal unsafe clientsdk.CMessagingConfiguration* GetNativeConfiguration(clientsdk.CMessagingConfiguration* a)
        {
            *(UInt16*)a = m_InitialReconnectInterval;
            *(UInt16*)((ulong)a + 2) = m_MaxReconnectInterval;
            *(bool*)((ulong)a + 4) = m_MessageDeliveryReadStateMonitoringEnabled;
            *(bool*)((ulong)a + 5) = m_MessageReadReportingEnabled;
            return a;
        }

        private unsafe void InitializeWithNativeConfiguration(clientsdk.CMessagingConfiguration* configuration)
        {
            // Reads the same offsets that GetNativeConfiguration writes. Any nonzero flag byte
            // counts as true.
            m_InitialReconnectInterval = *(UInt16*)configuration;
            m_MaxReconnectInterval = *(UInt16*)((ulong)configuration + 2);
            m_MessageDeliveryReadStateMonitoringEnabled = *(byte*)((ulong)configuration + 4) != 0;
            m_MessageReadReportingEnabled = *(byte*)((ulong)configuration + 5) != 0;
        }
	}
}
