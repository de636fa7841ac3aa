/*
 * Turns a native participant range into a managed list, resolving each entry through
 * GetBindingForNative. The store keeps a dictionary of participants keyed by string, which starts
 * empty.
 */
namespace Galdevia.ClientServices
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Internal class used to manage message participant data for conversations
    /// </summary>
    partial class MessagingParticipantStore
	{
		unsafe public List<MessagingParticipant> ConvertParticipants( NativeParticipantArray* nativeParticipants )
		{
			List<MessagingParticipant> list = new List<MessagingParticipant>();
	
		    // Walks from _Myfirst in steps of 8 and stops only when id equals _Mylast exactly, so
		    // an empty range yields an empty list.
		    for( int id = nativeParticipants->_Myfirst; id != nativeParticipants->_Mylast; id += 8 )
		    {
			    list.Add( GetBindingForNative( id ) );
		    }

			GC.KeepAlive( this );
		    return list;
		}
		private Dictionary<string, MessagingParticipant>	m_Participants;   

		internal MessagingParticipantStore()
		{
			m_Participants = new Dictionary<string, MessagingParticipant>();
		}
	}
}
