/*
 * Exposes a native whiteboard shape to managed code by reading and writing fields at fixed byte
 * offsets of the structure that AbstractShapeHandle points to. Each accessor gets that pointer
 * through GetShape and then calls GC.KeepAlive, so the wrapper stays reachable until the native
 * access is done. WhiteboardShapeEventArgs carries one such shape to event handlers.
 */
using System;
using System.Runtime.InteropServices;
using clientsdk;
using System.Windows.Media; 

namespace Galdevia.ClientServices
{
    public class WhiteboardShapeEventArgs : EventArgs
    {
        /// <summary>
        /// Shared instance whose Shape is null, for events that have no shape.
        /// </summary>
        public static readonly WhiteboardShapeEventArgs Empty = new WhiteboardShapeEventArgs(null);

        private AbstractShape m_Shape;

        public AbstractShape Shape
        {
            get
            {
                return m_Shape;
            }
        }

        internal WhiteboardShapeEventArgs(AbstractShape shape)
        {
            m_Shape = shape;
        }
    }

    public class AbstractShape
    {
        private readonly AbstractShapeHandle m_pShape;

        public virtual unsafe Color GetColor()
        {
            uint num = *(uint*)((byte*)GetShape() + 28);
            // The 32-bit value is unpacked high byte first as alpha, red, green, blue; for example
            // 0x80FF0000 gives alpha 0x80, red 0xFF, green 0 and blue 0.
            Color result = Color.FromArgb((byte)(num >> 24), (byte)(num >> 16), (byte)(num >> 8), (byte)num);
            GC.KeepAlive(this);
            return result; 
        }

        public virtual unsafe uint GetWidth()
        {
            // Only 16 bits are read and then widened, so the result is at most 65535.
            uint result = *(ushort*)((byte*)GetShape() + 32);
            GC.KeepAlive(this);
            return result;
        }

        public virtual unsafe string GetOwnerDisplayName()
        {
            string result = Module1.STLStringToString((std.StlString*)((byte*)GetShape() + 52));
            GC.KeepAlive(this);
            return result;
        }

        public virtual unsafe ShapeStatus GetStatus()
        {
            ShapeStatus result = (ShapeStatus)(*(int*)((byte*)GetShape() + 44));
            GC.KeepAlive(this);
            return result;
        }

        /// <summary>
        /// Writes at the same offset 44 that GetStatus reads, so a later GetStatus returns this
        /// value.
        /// </summary>
        public virtual unsafe void SetStatus(ShapeStatus status)
        {
            *(int*)((byte*)GetShape() + 44) = (int)status;
            GC.KeepAlive(this);
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public virtual unsafe bool IsMine()
        {
            // Any nonzero byte counts as true.
            byte b = *((byte*)GetShape() + 48);
            GC.KeepAlive(this);
            return b != 0;
        }

        internal unsafe AbstractShape(NativeStd.SharedBlock* pShape)
        {
            m_pShape = new AbstractShapeHandle(pShape);
        }

        private protected unsafe IAbstractShape* GetShape()
        {
            IAbstractShape* result = m_pShape.GetAbstractShapePointer();
            GC.KeepAlive(this);
            return result;
        }
    }
}
