using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using clientsdk;

namespace Galdevia.ClientServices
{
    public partial class CallFeatureService
    {
        // The extension-aware operations behind the primary-extension members: a null or empty
        // extension stands for the primary extension.

        /// <summary>
        /// Invokes a feature with the given parameters (null for features that take none).
        /// </summary>
        public unsafe void InvokeFeature(FeatureType featureType, FeatureInvocationParameters parameters, FeatureCompletionHandler completionHandler)
        {
            FeatureAction action = parameters != null ? parameters.Action : FeatureAction.Undefined;
            string extension = parameters != null ? parameters.Extension : null;
            string destination = parameters != null ? parameters.Destination : null;
            InvokeFeature(featureType, action, extension, destination, completionHandler);
        }

        /// <summary>Capability of SendAllCalls for the extension.</summary>
        public Capability GetSendAllCallsCapability(string extension)
        {
            return GetFeatureCapability(FeatureType.SendAllCalls, extension);
        }

        /// <summary>Whether SendAllCalls is enabled for the extension.</summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsSendAllCallsEnabled(string extension)
        {
            return IsFeatureEnabled(FeatureType.SendAllCalls, extension);
        }

        /// <summary>Enables or disables SendAllCalls for the extension.</summary>
        public void EnableSendAllCalls(string extension, [MarshalAs(UnmanagedType.U1)] bool enabled, FeatureCompletionHandler completionHandler)
        {
            InvokeFeature(FeatureType.SendAllCalls, ToFeatureAction(enabled), extension, null, completionHandler);
        }

        /// <summary>Capability of CallForwarding for the extension.</summary>
        public Capability GetCallForwardingCapability(string extension)
        {
            return GetFeatureCapability(FeatureType.ForwardAllCalls, extension);
        }

        /// <summary>Whether CallForwarding is enabled for the extension.</summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsCallForwardingEnabled(string extension)
        {
            return IsFeatureEnabled(FeatureType.ForwardAllCalls, extension);
        }

        /// <summary>The CallForwarding destination of the extension.</summary>
        public string GetCallForwardingDestination(string extension)
        {
            return GetFeatureDestination(FeatureType.ForwardAllCalls, extension);
        }

        /// <summary>
        /// Enables or disables CallForwarding for the extension; an empty destination keeps the
        /// current one.
        /// </summary>
        public void EnableCallForwarding(string extension, [MarshalAs(UnmanagedType.U1)] bool enabled, string destination, FeatureCompletionHandler completionHandler)
        {
            InvokeFeature(FeatureType.ForwardAllCalls, ToFeatureAction(enabled), extension, enabled ? destination : null, completionHandler);
        }

        /// <summary>Capability of CallForwardingBusyNoAnswer for the extension.</summary>
        public Capability GetCallForwardingBusyNoAnswerCapability(string extension)
        {
            return GetFeatureCapability(FeatureType.ForwardBusyNoAnswerCalls, extension);
        }

        /// <summary>Whether CallForwardingBusyNoAnswer is enabled for the extension.</summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsCallForwardingBusyNoAnswerEnabled(string extension)
        {
            return IsFeatureEnabled(FeatureType.ForwardBusyNoAnswerCalls, extension);
        }

        /// <summary>The CallForwardingBusyNoAnswer destination of the extension.</summary>
        public string GetCallForwardingBusyNoAnswerDestination(string extension)
        {
            return GetFeatureDestination(FeatureType.ForwardBusyNoAnswerCalls, extension);
        }

        /// <summary>
        /// Enables or disables CallForwardingBusyNoAnswer for the extension; an empty destination
        /// keeps the current one.
        /// </summary>
        public void EnableCallForwardingBusyNoAnswer(string extension, [MarshalAs(UnmanagedType.U1)] bool enabled, string destination, FeatureCompletionHandler completionHandler)
        {
            InvokeFeature(FeatureType.ForwardBusyNoAnswerCalls, ToFeatureAction(enabled), extension, enabled ? destination : null, completionHandler);
        }

        /// <summary>Capability of Enhanced Call Forwarding for the extension.</summary>
        public Capability GetEnhancedCallForwardingCapability(string extension)
        {
            return GetFeatureCapability(FeatureType.EnhancedCallForwarding, extension);
        }

        /// <summary>The enhanced call forwarding status of the extension.</summary>
        public unsafe EnhancedCallForwardingStatus GetEnhancedCallForwardingStatus(string extension)
        {
            ICallFeatureService* service = m_pCallFeatureService.op_MemberSelection();
            CEnhancedCallForwardingStatus* status = (CEnhancedCallForwardingStatus*)Module1.@new(172u);
            try
            {
                Module1.GetEnhancedCallForwardingStatus(service, extension, status);
                return new EnhancedCallForwardingStatus(status);
            }
            finally
            {
                Module1.DestroyEnhancedCallForwardingStatus(status);
                Module1.delete(status, 172u);
                GC.KeepAlive(this);
            }
        }

        /// <summary>Sets the enhanced call forwarding status of the extension.</summary>
        public unsafe void SetEnhancedCallForwardingStatus(string extension, EnhancedCallForwardingStatus callForwardingStatus, FeatureCompletionHandler completionHandler)
        {
            ICallFeatureService* service = m_pCallFeatureService.op_MemberSelection();
            CEnhancedCallForwardingStatus* status = (CEnhancedCallForwardingStatus*)Module1.@new(172u);
            try
            {
                callForwardingStatus.CopyToNative(status);
                void* context = CompletionHandlerToContextPointer(completionHandler);
                Module1.SetEnhancedCallForwardingStatus(service, extension, status, context);
            }
            finally
            {
                Module1.DestroyEnhancedCallForwardingStatus(status);
                Module1.delete(status, 172u);
                GC.KeepAlive(this);
            }
        }

        /// <summary>Enables or disables extension to cellular (EC500) for the extension.</summary>
        public void EnableEC500([MarshalAs(UnmanagedType.U1)] bool enabled, string extension, FeatureCompletionHandler completionHandler)
        {
            InvokeFeature(FeatureType.EC500, ToFeatureAction(enabled), extension, null, completionHandler);
        }

        /// <summary>Unparks a call for the extension.</summary>
        public void UnparkCall(string extension, FeatureCompletionHandler completionHandler)
        {
            InvokeFeature(FeatureType.CallUnpark, FeatureAction.Undefined, extension, null, completionHandler);
        }

        /// <summary>Whether AutoCallback is enabled for the extension.</summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public bool IsAutoCallbackEnabled(string extension)
        {
            return IsFeatureEnabled(FeatureType.AutoCallback, extension);
        }

        /// <summary>Enables or disables AutoCallback for the extension.</summary>
        public void EnableAutoCallback([MarshalAs(UnmanagedType.U1)] bool enabled, string extension, FeatureCompletionHandler completionHandler)
        {
            InvokeFeature(FeatureType.AutoCallback, ToFeatureAction(enabled), extension, null, completionHandler);
        }

        /// <summary>
        /// Rebuilds the team button cache from the native service: one entry per configured team
        /// button, keyed by its position.
        /// </summary>
        private unsafe void UpdateTeamButtonsCollection()
        {
            int count = Module1.GetTeamButtonCount(m_pCallFeatureService.op_MemberSelection());
            lock (m_pTeamButtons)
            {
                m_pTeamButtons.Clear();
                for (int i = 0; i < count; i++)
                {
                    m_pTeamButtons.Add(i, new TeamButton());
                }
            }
            GC.KeepAlive(this);
        }

        private static FeatureAction ToFeatureAction(bool enabled)
        {
            return enabled ? FeatureAction.On : FeatureAction.Off;
        }

        private unsafe void InvokeFeature(FeatureType featureType, FeatureAction action, string extension, string destination, FeatureCompletionHandler completionHandler)
        {
            ICallFeatureService* service = m_pCallFeatureService.op_MemberSelection();
            void* context = CompletionHandlerToContextPointer(completionHandler);
            Module1.InvokeFeature(service, (int)featureType, (int)action, extension, destination, context);
            GC.KeepAlive(this);
        }

        private unsafe Capability GetFeatureCapability(FeatureType featureType, string extension)
        {
            ICallFeatureService* service = m_pCallFeatureService.op_MemberSelection();
            CCapability* capability = (CCapability*)Module1.@new(8u);
            try
            {
                Module1.GetFeatureCapability(service, (int)featureType, extension, capability);
                return new Capability(capability);
            }
            finally
            {
                Module1.delete(capability, 8u);
                GC.KeepAlive(this);
            }
        }

        private unsafe bool IsFeatureEnabled(FeatureType featureType, string extension)
        {
            bool enabled = Module1.IsFeatureEnabled(m_pCallFeatureService.op_MemberSelection(), (int)featureType, extension);
            GC.KeepAlive(this);
            return enabled;
        }

        private unsafe string GetFeatureDestination(FeatureType featureType, string extension)
        {
            string destination = Module1.GetFeatureDestination(m_pCallFeatureService.op_MemberSelection(), (int)featureType, extension);
            GC.KeepAlive(this);
            return destination;
        }
    }
}
