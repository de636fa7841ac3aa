using System;

namespace Galdevia.ClientServices
{
	/// <summary>Provides operations to manipulate whiteboard shapes.</summary>
	public class Shape : AbstractShape
	{
		public unsafe void FinishDrawing()
		{
			// KeepAlive holds this wrapper until the native call has returned, so it is not
			// collected while the call runs.
			NativeMethods.FinishShapeDrawing(this.GetNativeWhiteboardShape());
			GC.KeepAlive(this);
		}

		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public unsafe bool IsFinished()
		{
			bool isFinished = NativeMethods.IsShapeDrawingFinished(this.GetNativeWhiteboardShape());
			GC.KeepAlive(this);
			return isFinished;
		}

		[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
		public unsafe bool IsFilled()
		{
			// The fill flag is read straight from the native shape's memory; nonzero means filled.
			bool isFilled = *((byte*)this.GetNativeWhiteboardShape() + 128) != 0;
			GC.KeepAlive(this);
			return isFilled;
		}

		internal unsafe Shape(NativeStd.NativeShape* pShape) : base(pShape)
		{
		}
	}
}
