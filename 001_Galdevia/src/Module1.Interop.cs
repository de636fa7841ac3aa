using System;
using System.Runtime.InteropServices;
using System.Text;

/// <summary>
/// Helpers that reach native memory, called from more than one area of the library: string and
/// time conversion, abort, and the holder-teardown names that stand for the shared steps.
/// </summary>
internal static unsafe partial class Module1
{
    /// <summary>
    /// Reads a native std::string (MSVC x86 layout, 24 bytes: a 16-byte inline buffer or a 32-bit
    /// pointer at +0, the length at +16, the capacity at +20) and returns its UTF-8 text. A null
    /// pointer gives null.
    /// </summary>
    internal static string STLStringToString(void* nativeString)
    {
        if (nativeString == null)
        {
            return null;
        }
        int length = *(int*)((byte*)nativeString + 16);
        if (length <= 0)
        {
            return string.Empty;
        }
        return Encoding.UTF8.GetString(StdStringData(nativeString), length);
    }

    /// <summary>
    /// The first byte of a native std::string's text: the inline buffer while the capacity is
    /// below 16, else the 32-bit pointer stored at +0.
    /// </summary>
    internal static byte* StdStringData(void* nativeString)
    {
        uint capacity = *(uint*)((byte*)nativeString + 20);
        if (capacity >= 16u)
        {
            return (byte*)(ulong)*(uint*)nativeString;
        }
        return (byte*)nativeString;
    }

    /// <summary>
    /// Seconds since 1970-01-01 UTC to a DateTime of kind Utc.
    /// </summary>
    internal static DateTime UnixTimeToDateTime(long unixTime)
    {
        return new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(unixTime);
    }

    /// <summary>
    /// The C runtime's abort: ends the process at once.
    /// </summary>
    internal static void abort()
    {
        Environment.FailFast("abort() called by the client SDK");
    }

    /// <summary>
    /// Holder teardown, step 3: releases the control block whose address is the second word of an
    /// 8-byte shared block.
    /// </summary>
    internal static void FreeGCHandle(uint controlBlock)
    {
        ReleaseSharedControlBlock(controlBlock);
    }

    /// <summary>
    /// Holder teardown, step 1 on the 40-byte deleter block.
    /// </summary>
    internal static void NativeDeleterRelease(NativeStd.NativeDeleterBase* deleter)
    {
        ReleaseDeleter(deleter);
    }

    /// <summary>
    /// Holder teardown, step 2 on the 40-byte deleter block.
    /// </summary>
    internal static void NativeDeleterDestruct(NativeStd.NativeDeleterBase* deleter)
    {
        DestroyDeleter(deleter);
    }

    /// <summary>
    /// A 4-byte native cell holding a GCHandle to the given object as a 32-bit int; the form every
    /// completion-handler context of the library takes. Null gives a null cell.
    /// </summary>
    internal static void* HandleToContextCell(object target)
    {
        if (target == null)
        {
            return null;
        }
        void* cell = @new(4u);
        *(int*)cell = GCHandle.ToIntPtr(GCHandle.Alloc(target)).ToInt32();
        return cell;
    }

    /// <summary>
    /// The object whose GCHandle a context cell holds, or null for a null or emptied cell. The
    /// handle stays allocated.
    /// </summary>
    internal static object ContextCellTarget(void* cell)
    {
        if (cell == null || *(int*)cell == 0)
        {
            return null;
        }
        return GCHandle.FromIntPtr(new IntPtr(*(int*)cell)).Target;
    }

    /// <summary>
    /// Frees the GCHandle a context cell holds and zeroes the cell; the cell itself stays.
    /// </summary>
    internal static void FreeContextCellHandle(void* cell)
    {
        if (cell == null || *(int*)cell == 0)
        {
            return;
        }
        GCHandle.FromIntPtr(new IntPtr(*(int*)cell)).Free();
        *(int*)cell = 0;
    }

    /// <summary>
    /// Frees the GCHandle of a context cell, then the 4-byte cell.
    /// </summary>
    internal static void DeleteContextCell(void* cell)
    {
        if (cell == null)
        {
            return;
        }
        FreeContextCellHandle(cell);
        delete(cell, 4u);
    }
}
