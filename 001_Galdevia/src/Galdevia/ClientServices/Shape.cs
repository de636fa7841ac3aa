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

		internal unsafe Shape(NativeStd.SharedBlock* pShape) : base(pShape)
		{
		}

		/// <summary>
		/// The native shape this wrapper refers to.
		/// </summary>
		private unsafe clientsdk.IAbstractShape* GetNativeWhiteboardShape()
		{
			return GetShape();
		}

		/// <summary>
		/// The points of the shape, read from the native point vector at offset 104 (begin at 104,
		/// end at 108, 12-byte elements holding x and y as 32-bit ints at 0 and 4).
		/// </summary>
		internal unsafe System.Windows.Point[] GetShapePoints()
		{
			byte* shape = (byte*)this.GetNativeWhiteboardShape();
			byte* it = (byte*)(ulong)*(uint*)(shape + 104);
			byte* end = (byte*)(ulong)*(uint*)(shape + 108);
			System.Collections.Generic.List<System.Windows.Point> points = new System.Collections.Generic.List<System.Windows.Point>();
			for (; it != end; it += 12)
			{
				points.Add(new System.Windows.Point(*(int*)it, *(int*)(it + 4)));
			}
			GC.KeepAlive(this);
			return points.ToArray();
		}
	}
}
