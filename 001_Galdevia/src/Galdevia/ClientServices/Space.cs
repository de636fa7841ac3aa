using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Galdevia.ClientServices.Spaces
{
    /// <summary>
    /// One of the user's active spaces, as the native space (128 bytes: +0 id, +24 name, +48
    /// description, each a std::string, +72 creation time, a CDateTime) told it when retrieved.
    /// </summary>
    internal sealed class Space : ISpace
    {
        internal const int NativeSize = 128;

        private readonly string m_Id;
        private readonly string m_Name;
        private readonly string m_Description;
        private readonly DateTime m_CreationTime;

        internal unsafe Space(byte* pSpace)
        {
            m_Id = Module1.STLStringToString(pSpace);
            m_Name = Module1.STLStringToString(pSpace + 24);
            m_Description = Module1.STLStringToString(pSpace + 48);
            m_CreationTime = CSTLCToNETConverterUtilityFunctions.CDateTimeToDateTime(pSpace + 72);
        }

        public string Id { get { return m_Id; } }

        public string Name { get { return m_Name; } }

        public string Description { get { return m_Description; } }

        /// <summary>When the space was created (UTC), a boxed DateTime.</summary>
        public ValueType CreationTime { get { return m_CreationTime; } }
    }

    /// <summary>
    /// Native vector of spaces, each a 128-byte native space held by value, between begin (+0)
    /// and end (+4).
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 12)]
    [NativeCppClass]
    internal struct NativeSpaceArray
    {
        public int _Myfirst;
        public int _Mylast;
        public int _Myend;
    }
}
