using System;
using System.Collections.Generic;

namespace Galdevia.ClientServices
{
    public partial class Conference
    {
        // The native conference reports its active, pending and dropped participants joining and
        // leaving its lists: each (an 8-byte shared block of the native participant, with its id)
        // is wrapped once, kept by id and reported through ParticipantsChanged,
        // PendingParticipantsChanged or DroppedParticipantsChanged; those leaving (by id) are
        // reported and forgotten.

        internal unsafe void OnParticipantsAdded(List<KeyValuePair<string, IntPtr>> participants)
        {
            Added(m_NativeParticipantMap, m_pParticipants, participants, (p, id) => new ActiveParticipant(p.ToPointer(), id));
        }

        internal void OnParticipantsRemoved(List<string> participantIds)
        {
            Removed(m_NativeParticipantMap, m_pParticipants, participantIds);
        }

        internal unsafe void OnPendingParticipantsAdded(List<KeyValuePair<string, IntPtr>> participants)
        {
            Added(m_NativePendingParticipantMap, m_pPendingParticipants, participants, (p, id) => new PendingParticipant(p.ToPointer(), id));
        }

        internal void OnPendingParticipantsRemoved(List<string> participantIds)
        {
            Removed(m_NativePendingParticipantMap, m_pPendingParticipants, participantIds);
        }

        internal unsafe void OnDroppedParticipantsAdded(List<KeyValuePair<string, IntPtr>> participants)
        {
            Added(m_NativeDroppedParticipantMap, m_pDroppedParticipants, participants, (p, id) => new DroppedParticipant(p.ToPointer(), id));
        }

        internal void OnDroppedParticipantsRemoved(List<string> participantIds)
        {
            Removed(m_NativeDroppedParticipantMap, m_pDroppedParticipants, participantIds);
        }

        /// <summary>
        /// The native conference reports a change of a participant (by id): callback passes it on
        /// to the participant's wrapper, if this conference lists it.
        /// </summary>
        internal void OnParticipantChanged(string participantId, Action<ActiveParticipant> callback)
        {
            ActiveParticipant participant;
            lock (m_NativeParticipantMap)
            {
                m_NativeParticipantMap.TryGetValue(participantId, out participant);
            }
            if (participant != null)
            {
                callback(participant);
            }
            GC.KeepAlive(this);
        }

        private void Added<T>(Dictionary<string, T> map, DataSetWatcher<T> watcher, List<KeyValuePair<string, IntPtr>> participants, Func<IntPtr, string, T> wrap)
        {
            List<T> added = new List<T>();
            lock (map)
            {
                foreach (KeyValuePair<string, IntPtr> participant in participants)
                {
                    if (!map.ContainsKey(participant.Key))
                    {
                        T wrapper = wrap(participant.Value, participant.Key);
                        map.Add(participant.Key, wrapper);
                        added.Add(wrapper);
                    }
                }
            }
            if (added.Count > 0)
            {
                watcher.AddItems(added);
            }
            GC.KeepAlive(this);
        }

        private void Removed<T>(Dictionary<string, T> map, DataSetWatcher<T> watcher, List<string> participantIds)
        {
            List<T> removed = new List<T>();
            lock (map)
            {
                foreach (string id in participantIds)
                {
                    T participant;
                    if (map.TryGetValue(id, out participant))
                    {
                        map.Remove(id);
                        removed.Add(participant);
                    }
                }
            }
            if (removed.Count > 0)
            {
                watcher.RemoveItems(removed);
            }
            GC.KeepAlive(this);
        }
    }
}
