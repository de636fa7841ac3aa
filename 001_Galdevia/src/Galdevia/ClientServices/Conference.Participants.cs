using System;
using System.Collections.Generic;

namespace Galdevia.ClientServices
{
    public partial class Conference
    {
        /// <summary>
        /// Participants joined the native conference: each (an 8-byte shared block of a native
        /// active participant, with its id) is wrapped once, kept by id and reported through
        /// ParticipantsChanged.
        /// </summary>
        internal unsafe void OnParticipantsAdded(List<KeyValuePair<string, IntPtr>> participants)
        {
            List<ActiveParticipant> added = new List<ActiveParticipant>();
            lock (m_NativeParticipantMap)
            {
                foreach (KeyValuePair<string, IntPtr> participant in participants)
                {
                    if (!m_NativeParticipantMap.ContainsKey(participant.Key))
                    {
                        ActiveParticipant activeParticipant = new ActiveParticipant(participant.Value.ToPointer(), participant.Key);
                        m_NativeParticipantMap.Add(participant.Key, activeParticipant);
                        added.Add(activeParticipant);
                    }
                }
            }
            if (added.Count > 0)
            {
                m_pParticipants.AddItems(added);
            }
            GC.KeepAlive(this);
        }

        /// <summary>Participants (by id) left the native conference: they are reported and forgotten.</summary>
        internal void OnParticipantsRemoved(List<string> participantIds)
        {
            List<ActiveParticipant> removed = new List<ActiveParticipant>();
            lock (m_NativeParticipantMap)
            {
                foreach (string id in participantIds)
                {
                    ActiveParticipant activeParticipant;
                    if (m_NativeParticipantMap.TryGetValue(id, out activeParticipant))
                    {
                        m_NativeParticipantMap.Remove(id);
                        removed.Add(activeParticipant);
                    }
                }
            }
            if (removed.Count > 0)
            {
                m_pParticipants.RemoveItems(removed);
            }
            GC.KeepAlive(this);
        }
    }
}
