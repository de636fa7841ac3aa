using System;


namespace Galdevia.ClientServices
{
    public partial class MessagingParticipant : Participant
    {
        private readonly ParticipantNativeWrapper m_pParticipant;

        internal MessagingParticipant(ParticipantNativeWrapper participant)
        {
            m_pParticipant = participant;
        }

        /// <summary>
        /// The messaging address of the participant (the native participant's std::string at
        /// +4).
        /// </summary>
        public unsafe string Address
        {
            get
            {
                string address = Module1.STLStringToString((byte*)m_pParticipant.op_MemberSelection() + 4);
                GC.KeepAlive(this);
                return address;
            }
        }

        internal unsafe void OnMessagingParticipantRetrievePictureSucceeded(void* pAppContext, std.ByteVector* pictureData)
        {
            HandleOnOperationSuccess(pAppContext, pictureData);
        }

        /// <summary>
        /// A null context means no completion handler was registered, so nothing is invoked and the
        /// picture data is ignored.
        /// </summary>
        private unsafe void HandleOnOperationSuccess(void* pAppContext, std.ByteVector* pictureData)
        {
            byte [] buffer = null;

            if (pAppContext != null)
            {
                // The handler is read out before the native context is deleted, because the
                // context is not valid after the delete call.
                RetrievePictureCompletionHandler ch = CSTLCToNETConverterUtilityFunctions.CSTLCToNET_MessagingParticipantRetrievePictureCompletionHandler(pAppContext);
                clientsdk.MessagingNative.imported_CSTLCToNET_MessagingParticipantRetrievePicture_Delete(pAppContext);
                
                // Convert the native picture data to a .NET byte array.
                buffer = null;
                CSTLCToNETConverterUtilityFunctions.CSTLCToNET_StdVectorOfByteToDotNETByteArray(pictureData, ref buffer);

                // Success is reported with a null error argument, so callers tell success from
                // failure by checking that the error is null.
                ch.Invoke(buffer, null);
            }

            // Keeps this participant reachable until the native callback has finished.
            GC.KeepAlive(this);
        }

        /// <summary>
        /// This delegate will be called once the Retrieve Picture call has completed successfully.
        /// If a failure occurs during the retrieve picture call, the failure callback will be called
        /// with an error code of type eResultCode.
        /// </summary>
        public delegate void RetrievePictureCompletionHandler(byte [] pictureData, MessagingFailureEventArgs error);
    }
}
