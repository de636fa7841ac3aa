/*
 * Wraps native results for client use: one class builds a leave-conversation result from a raw
 * pointer and control block, and another holds a native resource and a Slider.
 */
using System.Windows;
using Microsoft.Win32;

namespace Galdevia.ClientServices
{
    public class LeaveConversationResponse
    {
        #region Private Members
        private readonly LeaveConversationResult m_pLeaveConversationResponse;
        #endregion

        internal unsafe LeaveConversationResponse(void* pResult, uint controlBlock)
        {
            m_pLeaveConversationResponse = new LeaveConversationResult(pResult, controlBlock);
        }

    }

    public class SliderSlide
    {
        #region Private Members
        private readonly NativeResourceHolder m_pSliderSlide;
        private Slider m_Slider;
        #endregion

        #region Delegates
        /// <summary>
        /// Callback signature that delivers image bytes together with failure event arguments.
        /// </summary>
        public delegate void FetchImageCompletionHandler(byte[] imageData, CollaborationFailureEventArgs failureEventArgs);
        #endregion

    }
}
