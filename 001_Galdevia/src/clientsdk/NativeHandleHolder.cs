using NativeStd;
using System;
using System.CodeDom.Compiler;
using System.Runtime;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;

namespace clientsdk;

internal sealed class NativeHandleHolder
{
	private unsafe CountedBlock* m_pShared;

	private unsafe NativeDeleter* m_pDeleter;

	~NativeHandleHolder()
	{
		Dispose(false);
	}

	private unsafe void ReleaseNative()
	{
		NativeDeleter* pDeleter = m_pDeleter;
		if (pDeleter != null)
		{
			Module1.jpr((NativeDeleterBase*)pDeleter);
			NativeDeleter* ptr = m_pDeleter;
			if (ptr != null)
			{
				Module1.jqm((NativeDeleterBase*)ptr);
				Module1.delete((void*)ptr, 40u);
			}
			m_pDeleter = null;
		}
		CountedBlock* pShared = m_pShared;
		if (pShared != null)
		{
			// The handle sits at byte offset 4 of the shared block; zero means none is held.
			uint num = (uint)(*(int*)((byte*)pShared + 4));
			if (num != 0)
			{
				Module1.jxo(num);
			}
			Module1.delete((void*)pShared, 8u);
		}
		m_pShared = null;
	}

	[SpecialName]
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe bool op_Inequality(void** other)
	{
		// The argument is ignored; m_pShared must be non-null here.
		bool result = *(void**)m_pShared != null;
		// Keeps the finalizer from freeing the block during the read.
		GC.KeepAlive(this);
		return result;
	}

	[SpecialName]
	internal unsafe ICallFeatureService* op_MemberSelection()
	{
		ICallFeatureService* result = (ICallFeatureService*)(*(void**)m_pShared);
		GC.KeepAlive(this);
		return result;
	}

	[HandleProcessCorruptedStateExceptions]
	protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		// Native memory is freed only on the finalizer path; a call with true releases nothing.
		if (!disposing)
		{
			ReleaseNative();
		}
	}
}
