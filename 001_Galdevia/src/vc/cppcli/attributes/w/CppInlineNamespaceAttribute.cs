/*
 * Repeatable assembly-level attribute whose single string argument the constructor discards.
 */
using System;

namespace vc.cppcli.attributes.w
{
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    internal class CppInlineNamespaceAttribute : Attribute
    {
        public CppInlineNamespaceAttribute(string A_0) { }
    }
}
