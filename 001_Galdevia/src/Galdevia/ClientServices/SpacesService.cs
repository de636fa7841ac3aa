using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Galdevia.ClientServices.Spaces
{
    /// <summary>
    /// The user's spaces service: whether the spaces server can be reached, the user's address
    /// there, and the retrieval of the user's active spaces. Held by the User; holds a share of
    /// its native service object, which calls it back through OnServiceAvailable,
    /// OnServiceUnavailable and the completion of a retrieval.
    /// </summary>
    public class SpacesService : ISpacesService
    {
        private readonly NativeObjectHolder m_pSpacesService;

        /// <summary>A service over the native service in the 8-byte shared slot of the user, registered as its listener.</summary>
        internal unsafe SpacesService(void* pServiceSlot)
        {
            m_pSpacesService = new NativeObjectHolder(pServiceSlot, Module1.RegisterServiceListener(pServiceSlot, this));
        }

        public event EventHandler ServiceAvailable;

        public event EventHandler ServiceUnavailable;

        public unsafe bool IsServiceAvailable
        {
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                bool available = Module1.IsSpacesServiceAvailable(m_pSpacesService.op_MemberSelection());
                GC.KeepAlive(this);
                return available;
            }
        }

        public unsafe string SelfAddress
        {
            get
            {
                string address = Module1.GetSpacesSelfAddress(m_pSpacesService.op_MemberSelection());
                GC.KeepAlive(this);
                return address;
            }
        }

        /// <summary>
        /// Retrieves the user's active spaces; the watcher reports them and the end of the
        /// retrieval.
        /// </summary>
        public unsafe void RetrieveActiveSpaces(SpacesRetrievalWatcher watcher)
        {
            DataRetrievalImpl<ISpace, SpacesError> retrieval = new DataRetrievalImpl<ISpace, SpacesError>(watcher);
            Module1.RetrieveActiveSpaces(m_pSpacesService.op_MemberSelection(), Module1.HandleToContextCell(retrieval));
            GC.KeepAlive(this);
        }

        internal void OnServiceAvailable()
        {
            EventHandler eventHandler = this.ServiceAvailable;
            if (eventHandler != null)
            {
                eventHandler(this, EventArgs.Empty);
            }
        }

        internal void OnServiceUnavailable()
        {
            EventHandler eventHandler = this.ServiceUnavailable;
            if (eventHandler != null)
            {
                eventHandler(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// The end of a retrieval started by RetrieveActiveSpaces: error is SpacesError.None when
        /// it succeeded, and each native space of vSpaces then becomes a Space reported to the
        /// watcher. The context is consumed here.
        /// </summary>
        internal unsafe void OnRetrieveActiveSpacesCompleted(void* pContext, NativeSpaceArray* vSpaces, SpacesError error)
        {
            DataRetrievalImpl<ISpace, SpacesError> retrieval = Module1.ContextCellTarget(pContext) as DataRetrievalImpl<ISpace, SpacesError>;
            Module1.DeleteContextCell(pContext);
            if (retrieval == null)
            {
                return;
            }
            if (error == SpacesError.None)
            {
                List<ISpace> spaces = new List<ISpace>();
                for (int element = vSpaces->_Myfirst; element != vSpaces->_Mylast; element += Space.NativeSize)
                {
                    spaces.Add(new Space((byte*)(long)element));
                }
                if (spaces.Count > 0)
                {
                    retrieval.OnDataRetrievalProgress(spaces);
                }
                retrieval.OnDataRetrievalDone();
            }
            else
            {
                retrieval.OnDataRetrievalFailed(error);
            }
        }
    }
}
