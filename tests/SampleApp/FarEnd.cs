using System.Collections.Generic;
using Galdevia.ClientServices;

namespace Tests.SampleApp
{
    /// <summary>What the far end of a call got that the SDK has no event for (read from the stand-in).</summary>
    internal static class FarEnd
    {
        public static unsafe List<int> DtmfReceived(Call call)
        {
            object holder = typeof(Call).GetField("m_pCall", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(call);
            void* pCall = ((NativeCall)holder).op_MemberSelection();
            return new List<int>(NativeClientSdk.CallState.For(pCall).DtmfReceived);
        }
    }
}
