using System;

namespace Galdevia.ClientServices
{
    /// <summary>Native-to-managed conversions used by the conference wrapper.</summary>
    internal static unsafe class SCPStringWrapper
    {
        internal static string STLStringToString(void* nativeString)
        {
            return Module1.STLStringToString(nativeString);
        }
    }

    /// <summary>Native-to-managed conversions used by the download and data-transfer services.</summary>
    internal static unsafe class PlatformInterop
    {
        internal static string STLStringToString(void* nativeString)
        {
            return Module1.STLStringToString(nativeString);
        }

        /// <summary>
        /// Copies a native std::vector of bytes (three 32-bit words: first, last, end of storage)
        /// into a new managed array; an empty vector gives an empty array.
        /// </summary>
        internal static void STLArrayToArray(void* nativeVector, ref byte[] array)
        {
            array = CSTLCToNETConverterUtilityFunctions.ByteVectorToArray(nativeVector);
        }
    }

    /// <summary>Native-to-managed conversions used by the messaging wrappers.</summary>
    internal static unsafe class CSTLCToNETConverterUtilityFunctions
    {
        internal static DateTime CDateTimeToDateTime(void* dateTime)
        {
            return NativeModule.CDateTimeToDateTime(dateTime);
        }

        internal static void CSTLCToNET_StdVectorOfByteToDotNETByteArray(void* nativeVector, ref byte[] array)
        {
            array = ByteVectorToArray(nativeVector);
        }

        /// <summary>
        /// The handler held by a retrieve-picture context cell; the cell and its handle stay (the
        /// caller deletes them).
        /// </summary>
        internal static MessagingParticipant.RetrievePictureCompletionHandler CSTLCToNET_MessagingParticipantRetrievePictureCompletionHandler(void* pAppContext)
        {
            return Module1.ContextCellTarget(pAppContext) as MessagingParticipant.RetrievePictureCompletionHandler;
        }

        internal static byte[] ByteVectorToArray(void* nativeVector)
        {
            if (nativeVector == null)
            {
                return new byte[0];
            }
            uint first = *(uint*)nativeVector;
            uint last = *(uint*)((byte*)nativeVector + 4);
            byte[] array = new byte[last > first ? (int)(last - first) : 0];
            for (int i = 0; i < array.Length; i++)
            {
                array[i] = *((byte*)(ulong)first + i);
            }
            return array;
        }
    }

    /// <summary>Context cells of the message operations: a 4-byte cell holding a GCHandle as a 32-bit int.</summary>
    internal static unsafe class GCHandleHelpers
    {
        /// <summary>The message completion handler of a context cell; the handle stays.</summary>
        internal static Message.CompletionHandler CompletionHandlerFromPointer(void* pContext)
        {
            return Module1.ContextCellTarget(pContext) as Message.CompletionHandler;
        }

        /// <summary>Frees the GCHandle of a context cell and zeroes it; the cell is deleted apart.</summary>
        internal static void ReleasePointerFromGCHandle(void* pContext)
        {
            Module1.FreeContextCellHandle(pContext);
        }
    }

    /// <summary>
    /// A managed object held from native memory: a 4-byte cell with a GCHandle as a 32-bit int,
    /// the context of the collaboration and whiteboard operations.
    /// </summary>
    internal static unsafe class gcroot<T> where T : class
    {
        /// <summary>A new context cell for the handler; null for a null handler.</summary>
        internal static void* Create(T target)
        {
            return Module1.HandleToContextCell(target);
        }

        /// <summary>
        /// Ends a callback: takes the handler out of the context cell, frees its handle and the
        /// cell. A null context gives null.
        /// </summary>
        internal static T CompleteCallback(void* pContext)
        {
            if (pContext == null)
            {
                return null;
            }
            T target = Module1.ContextCellTarget(pContext) as T;
            Module1.DeleteContextCell(pContext);
            return target;
        }
    }
}
