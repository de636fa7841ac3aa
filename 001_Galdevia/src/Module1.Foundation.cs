using System;
using System.Runtime.InteropServices;
using NativeClientSdk;

/// <summary>
/// The native memory operations and holder teardown the built code calls: operator new and
/// delete, memmove, the three teardown steps of the holders (ReleaseDeleter, DestroyDeleter, ReleaseSharedControlBlock) and the destroy and
/// copy helpers of the native value structs. Native blocks come from the stand-in's arena, which
/// keeps every address below 2 GiB so that the 32-bit pointer words of the native layouts hold
/// them.
/// </summary>
internal static unsafe partial class Module1
{
    /// <summary>operator new: a zero-filled block of size bytes from the native arena.</summary>
    internal static void* @new(uint size)
    {
        return NativeArena.Allocate(size);
    }

    /// <summary>operator delete(void*, size): frees a block of the native arena (null does nothing).</summary>
    internal static void delete(void* block, uint size)
    {
        NativeArena.Free(block);
    }

    /// <summary>operator delete(void*): frees a block of the native arena (null does nothing).</summary>
    internal static void delete(void* block)
    {
        NativeArena.Free(block);
    }

    /// <summary>Copies count bytes from source to destination; the ranges may overlap.</summary>
    internal static void* memmove(void* destination, void* source, uint count)
    {
        byte* d = (byte*)destination;
        byte* s = (byte*)source;
        if (d < s)
        {
            for (uint i = 0; i < count; i++)
            {
                d[i] = s[i];
            }
        }
        else if (d > s)
        {
            for (uint i = count; i > 0; i--)
            {
                d[i - 1] = s[i - 1];
            }
        }
        return destination;
    }

    /// <summary>
    /// Holder construction: a new 8-byte shared block sharing the object of the caller's shared
    /// pointer (one more use of its control block); null for a null source.
    /// </summary>
    internal static NativeStd.SharedBlock* CopySharedBlock(void* source)
    {
        return source == null ? null : (NativeStd.SharedBlock*)NativeShared.CopyBlock(source);
    }

    /// <summary>
    /// Service construction: a new listener block for the service wrapper, registered with the
    /// native service of the user's 8-byte shared slot, so that the native service calls the
    /// wrapper's On... methods. The wrapper hands it to its holder, whose deleter destroys it
    /// (NewListenerDeleter) when the holder lets go of the service.
    /// </summary>
    internal static void* RegisterServiceListener<T>(void* pServiceSlot, T wrapper) where T : class
    {
        void* listener = NativeListeners.Create(wrapper);
        NativeListeners.Add((void*)(ulong)*(uint*)pServiceSlot, listener);
        return listener;
    }

    /// <summary>
    /// Holder construction: a new 40-byte deleter block that destroys the wrapper's listener
    /// block when the holder lets go (null for no listener).
    /// </summary>
    internal static NativeStd.NativeDeleter* NewListenerDeleter(void* listener)
    {
        if (listener == null)
        {
            return null;
        }
        IntPtr block = (IntPtr)listener;
        return (NativeStd.NativeDeleter*)NativeDeleters.Create(() => NativeListeners.Destroy((void*)block));
    }

    /// <summary>
    /// Holder teardown, step 1: runs the 40-byte deleter block's callable (what the holder's
    /// owner registered to happen when it lets go of the native object).
    /// </summary>
    internal static void ReleaseDeleter(void* deleter)
    {
        NativeDeleters.Release(deleter);
    }

    /// <summary>
    /// Holder teardown, step 2: destroys the deleter block's callable; the caller then deletes
    /// the 40-byte block.
    /// </summary>
    internal static void DestroyDeleter(void* deleter)
    {
        NativeDeleters.Destroy(deleter);
    }

    /// <summary>
    /// Holder teardown, step 3: releases one use of the shared-pointer control block whose
    /// address is the word at +4 of an 8-byte shared block. The last use destroys the object.
    /// </summary>
    internal static void ReleaseSharedControlBlock(uint controlBlock)
    {
        NativeShared.Release(controlBlock);
    }

    /// <summary>
    /// Destroys a 4-byte GCHandle slot (the NativeHandle value): frees the handle stored in it
    /// as a 32-bit int and zeroes the slot.
    /// </summary>
    internal static void FreeHandleSlot(int* holder)
    {
        IntPtr handle = new IntPtr(*holder);
        if (handle != IntPtr.Zero)
        {
            GCHandle gcHandle = GCHandle.FromIntPtr(handle);
            gcHandle.Free();
        }
        *holder = 0;
    }

    /// <summary>Destroys an 8-byte shared pointer {obj, ctrl}: releases the control block at +4.</summary>
    internal static void DestroySharedBlock(NativeStd.SharedBlock* sharedPointer)
    {
        uint ctrl = (uint)*(int*)((byte*)sharedPointer + 4);
        if (ctrl != 0)
        {
            ReleaseSharedControlBlock(ctrl);
        }
    }

    // The 12-byte map of NativeStd.NativeBlock: +0 the head node, +4 the size. Tree nodes are 28
    // bytes: +0 left, +4 parent, +8 right, +12 color, +13 is-nil flag, +16 the 12-byte value whose
    // word at +4 (node +20) is a shared-pointer control block.
    private const uint MapNodeSize = 28;

    /// <summary>Copy-constructs the map at destination from the map at source.</summary>
    internal static void InitMap(NativeStd.NativeBlock* destination, NativeStd.NativeBlock* source)
    {
        byte* head = (byte*)@new(MapNodeSize);
        *(int*)head = (int)(long)head;
        *(int*)(head + 4) = (int)(long)head;
        *(int*)(head + 8) = (int)(long)head;
        *(head + 12) = 1;
        *(head + 13) = 1;
        *(int*)destination = (int)(long)head;
        *(int*)((byte*)destination + 4) = 0;
        byte* sourceHead = (byte*)(long)*(int*)source;
        if (sourceHead == null)
        {
            return;
        }
        byte* sourceRoot = (byte*)(long)*(int*)(sourceHead + 4);
        if (*(sourceRoot + 13) != 0)
        {
            return;
        }
        byte* root = CopyMapNodes(sourceRoot, head, head);
        *(int*)(head + 4) = (int)(long)root;
        byte* leftmost = root;
        while (*((byte*)(long)*(int*)leftmost + 13) == 0)
        {
            leftmost = (byte*)(long)*(int*)leftmost;
        }
        byte* rightmost = root;
        while (*((byte*)(long)*(int*)(rightmost + 8) + 13) == 0)
        {
            rightmost = (byte*)(long)*(int*)(rightmost + 8);
        }
        *(int*)head = (int)(long)leftmost;
        *(int*)(head + 8) = (int)(long)rightmost;
        *(int*)((byte*)destination + 4) = *(int*)((byte*)source + 4);
    }

    private static byte* CopyMapNodes(byte* sourceNode, byte* parent, byte* head)
    {
        byte* node = (byte*)@new(MapNodeSize);
        memmove(node, sourceNode, MapNodeSize);
        *(int*)(node + 4) = (int)(long)parent;
        NativeShared.AddRef((uint)*(int*)(node + 20));
        byte* left = (byte*)(long)*(int*)sourceNode;
        byte* right = (byte*)(long)*(int*)(sourceNode + 8);
        *(int*)node = (int)(long)(*(left + 13) != 0 ? head : CopyMapNodes(left, node, head));
        *(int*)(node + 8) = (int)(long)(*(right + 13) != 0 ? head : CopyMapNodes(right, node, head));
        return node;
    }

    /// <summary>Destroys the map: every node's value is released, the nodes and the head freed.</summary>
    internal static void DestroyMap(NativeStd.NativeBlock* map)
    {
        byte* head = (byte*)(long)*(int*)map;
        if (head == null)
        {
            return;
        }
        EraseMapNodes((byte*)(long)*(int*)(head + 4));
        delete(head, MapNodeSize);
        *(int*)map = 0;
        *(int*)((byte*)map + 4) = 0;
    }

    private static void EraseMapNodes(byte* node)
    {
        while (*(node + 13) == 0)
        {
            EraseMapNodes((byte*)(long)*(int*)(node + 8));
            byte* left = (byte*)(long)*(int*)node;
            uint ctrl = (uint)*(int*)(node + 20);
            if (ctrl != 0)
            {
                ReleaseSharedControlBlock(ctrl);
            }
            delete(node, MapNodeSize);
            node = left;
        }
    }
    // CFeatureParams (80 bytes): the code shows no owned member in it (no string or shared
    // pointer is read from it), so a copy is a copy of its 80 bytes and destroying it clears them.
    private const uint FeatureParamsSize = 80;

    /// <summary>Copy-constructs a CFeatureParams at target from source.</summary>
    internal static void CopyFeatureParams(void* target, void* source)
    {
        memmove(target, source, FeatureParamsSize);
    }

    /// <summary>Destroys a CFeatureParams in place.</summary>
    internal static void DestroyFeatureParams(void* featureParams)
    {
        for (uint i = 0; i < FeatureParamsSize; i += 4)
        {
            *(int*)((byte*)featureParams + i) = 0;
        }
    }

    // The std::string members of CFeatureStatusParams (1200 bytes), as its member-wise copy lays
    // them out: its own strings, those of the call forwarding (+140), pickup (+312), team button
    // (+444), crisis alert (+528), service observing (+728) and sim-ring (+840) blocks.
    private static readonly uint[] s_featureStatusStrings =
    {
        12, 36, 60, 84, 116,
        148, 176, 204, 232, 260, 288,
        320, 344, 368, 392, 416,
        460, 484,
        552, 576, 600, 624, 648,
        752, 784, 808,
        840, 864, 892, 916, 944, 968, 996, 1020, 1048,
        1076, 1100, 1136, 1160,
    };

    // The shared pointer of CFeatureStatusParams at +1184; its control block word is at +1188.
    private const uint FeatureStatusSharedControl = 1188;

    /// <summary>
    /// Destroys a CFeatureStatusParams in place: frees its strings and releases its shared pointer.
    /// </summary>
    internal static void DestroyFeatureStatusParams(void* featureStatus)
    {
        byte* p = (byte*)featureStatus;
        foreach (uint offset in s_featureStatusStrings)
        {
            StdString.Destroy(p + offset);
        }
        uint ctrl = *(uint*)(p + FeatureStatusSharedControl);
        *(uint*)(p + FeatureStatusSharedControl) = 0;
        if (ctrl != 0)
        {
            ReleaseSharedControlBlock(ctrl);
        }
    }
}
