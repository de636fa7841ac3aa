/*
 * Wraps a native shape block as a circle and exposes one byte of the native object as a boolean.
 */
using System;
namespace Galdevia.ClientServices
{
	public partial class Circle : AbstractShape
    {
	    public unsafe bool IsFilled()
        {
            bool result = *((byte*)GetNativeCircle() + 116) != 0;
            // Keeps this wrapper from being collected before the raw pointer read above has
            // finished.
            GC.KeepAlive(this);
            return result;
        }


        unsafe internal Circle(NativeStd.SharedBlock* pShape)
            : base(pShape)
	    {
	    }

        /// <summary>
        /// The native circle this wrapper refers to.
        /// </summary>
        private unsafe clientsdk.IAbstractShape* GetNativeCircle()
        {
            return GetShape();
        }
	}
}
