/*
 * Checks Call.Transfer between users registered in one process. In the first fact an answered call
 * is transferred to a third address, and the test follows the transfer's status callbacks and the
 * Ended events of both sides. In the second, a transfer to an unregistered address must fail with
 * UserNotFound and leave the call active.
 */
using System.Collections.Generic;
using Galdevia.ClientServices;
using Xunit;

namespace Tests.SdkLibrary
{
    /// <summary>Call.Transfer between users of the process, through the stand-in call server.</summary>
    public class CallTransferTests
    {
        [Fact]
        public void TransferConnectsTheFarEndToTheAddressAndEndsTheCall()
        {
            using (SipUsers users = new SipUsers("ann", "ben", "cid"))
            {
                Call transferred = null;
                // Answer runs the lambda, so transferred is assigned inside it: transferred is
                // ann's dialing side, and far is ben's answered call.
                Call far = SipUsers.Answer(users[1], () => transferred = SipUsers.Dial(users[0], "ben"));
                List<TransferStatus> statuses = new List<TransferStatus>();
                bool ended = false;
                bool farEnded = false;
                transferred.Ended += (s, e) => ended = true;
                far.Ended += (s, e) => farEnded = true;

                // cid answers the call that the transfer brings, so target is cid's incoming call.
                Call target = SipUsers.Answer(users[2], () => transferred.Transfer("cid", (status, error) => statuses.Add(status)));
                DispatcherPump.Until(() => ended);

                Assert.Equal(new List<TransferStatus> { TransferStatus.Started, TransferStatus.Completed }, statuses);
                Assert.True(ended);
                // Only the transferring side ends; ben's call stays up, and its remote address is
                // now cid.
                Assert.False(farEnded);
                Assert.Equal("ben@" + SipUsers.Domain, target.RemoteAddress);
                Assert.Equal("cid", far.RemoteAddress);
            }
        }

        [Fact]
        public void TransferToAnUnknownAddressFailsAndKeepsTheCall()
        {
            using (SipUsers users = new SipUsers("ann", "ben"))
            {
                Call transferred = null;
                SipUsers.Answer(users[1], () => transferred = SipUsers.Dial(users[0], "ben"));
                CallFailureException failure = null;

                // No Answer wraps this call because nobody picks up; the test waits on the error
                // callback instead.
                transferred.Transfer("nobody", (status, error) => failure = error);
                DispatcherPump.Until(() => failure != null);

                Assert.Equal(CallError.UserNotFound, failure.Reason);
                // After the failed transfer, ann's original call is still her active call.
                Assert.Same(transferred, users[0].CallService.ActiveCall);
            }
        }
    }
}
