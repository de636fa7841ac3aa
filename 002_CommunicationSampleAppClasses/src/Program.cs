/*
 * Runs the sample as a console program: the arguments go into Configuration, command handlers and
 * event printers are set up, and then the login starts. Main pumps its own Dispatcher in a
 * DispatcherFrame until the frame's Continue is cleared, then logs out. A successful login starts
 * a background thread that reads console lines and posts each one to the main Dispatcher at
 * Background priority, waiting for it to finish. So all commands, SDK callbacks and shared statics
 * (Commands, s_MainFrame, s_Peer, s_PeerCall) are touched only from the main thread. The exit code
 * is 2 for bad arguments, 0 if the login succeeded, else 1.
 */
using CommunicationSampleApp.Classes;
using Galdevia.ClientServices;
using Galdevia.ClientServices.Media;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Threading;

namespace CommunicationSampleApp
{
    /// <summary>
    /// The console start of the sample application: takes the SIP settings from its arguments,
    /// logs in through SDKManager, prints what the managers raise, and maps one typed command to
    /// each manager method. The SDK's callbacks and the commands all run on the main thread's
    /// Dispatcher; a second thread only reads the console.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Four arguments are required; the port is optional.
        /// </summary>
        private const string Usage = "usage: CommunicationSampleApp.exe <sip user> <password> <sip domain> <sip server address> [port]";

        /// <summary>
        /// Filled by RegisterCommands before the login; read only on the main thread, by Run and by
        /// the login callback.
        /// </summary>
        private static readonly Dictionary<string, Action<string>> Commands = new Dictionary<string, Action<string>>();
        /// <summary>
        /// Clearing Continue ends PushFrame in Main. It is cleared on a login failure, by the quit
        /// command and at the end of console input.
        /// </summary>
        private static DispatcherFrame s_MainFrame;

        static int Main(string[] args)
        {
            if (args.Length < 4)
            {
                Console.WriteLine(Usage);
                return 2;
            }
            Configuration.SipUserName = args[0];
            Configuration.SipPassword = args[1];
            Configuration.SipDomain = args[2];
            Configuration.SipServerAddress = args[3];
            // A fifth argument goes through int.Parse, which throws on text that is not a number.
            // With exactly four arguments, SipPort keeps the value Configuration already holds.
            if (args.Length > 4)
            {
                Configuration.SipPort = int.Parse(args[4]);
            }

            // Captured on the main thread so that the reader thread can post to this Dispatcher;
            // Dispatcher.CurrentDispatcher called on the reader thread would return a different
            // one.
            Dispatcher dispatcher = Dispatcher.CurrentDispatcher;
            RegisterCommands();
            PrintManagerEvents();

            Console.WriteLine("CommunicationSampleApp " + Configuration.ProductVersion + ": logging in " + Configuration.SipUserName + "@" + Configuration.SipDomain + " at " + Configuration.SipServerAddress + ":" + Configuration.SipPort);
            // The reader thread starts only on success, so no command can run before the user is
            // logged in.
            SDKManager.Login(error =>
            {
                if (error != null)
                {
                    Console.WriteLine("Login failed: " + error);
                    s_MainFrame.Continue = false;
                    return;
                }
                Console.WriteLine("Logged in. Commands: " + string.Join(", ", Commands.Keys));
                Thread reader = new Thread(() => ReadCommands(dispatcher));
                // A background thread does not keep the process alive, so Main can return while
                // this thread is still blocked in Console.ReadLine.
                reader.IsBackground = true;
                reader.Start();
            });

            s_MainFrame = new DispatcherFrame();
            // Runs the main thread's message loop here; the login callback, the SDK events and
            // every posted command execute inside this call.
            Dispatcher.PushFrame(s_MainFrame);
            // The login state is read before Logout is called.
            bool loggedIn = Configuration.Isloginsuccess;
            SDKManager.Logout();
            return loggedIn ? 0 : 1;
        }

        /// <summary>Reads commands from the console and runs each on the main thread's Dispatcher.</summary>
        private static void ReadCommands(Dispatcher dispatcher)
        {
            string line;
            // ReadLine returns null at the end of input, for example when stdin is redirected from
            // a file; the loop then ends and the frame is stopped below.
            while ((line = Console.ReadLine()) != null)
            {
                string command = line;
                using (ManualResetEvent done = new ManualResetEvent(false))
                {
                    // Below the SDK's callbacks: a command runs once those that earlier commands
                    // caused have run (a peer is registered before it is called).
                    dispatcher.BeginInvoke(DispatcherPriority.Background, new Action(() =>
                    {
                        Run(command);
                        done.Set();
                    }));
                    // Waiting here means the next line is read only after this command has run, so
                    // commands never overlap or run out of order.
                    done.WaitOne();
                }
                // Checked after the command has run; the quit handler has already cleared
                // Continue, so the thread just returns without posting a stop.
                if (line.Trim() == "quit")
                {
                    return;
                }
            }
            dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() => s_MainFrame.Continue = false));
        }

        private static void Run(string line)
        {
            string trimmed = line.Trim();
            if (trimmed.Length == 0)
            {
                return;
            }
            // For the line "  dtmf 12# ", trimmed is "dtmf 12#", space is 4, name is "dtmf" and
            // argument is "12#"; a line with no space gives an empty argument.
            int space = trimmed.IndexOf(' ');
            string name = space < 0 ? trimmed : trimmed.Substring(0, space);
            string argument = space < 0 ? string.Empty : trimmed.Substring(space + 1).Trim();
            Action<string> command;
            if (!Commands.TryGetValue(name, out command))
            {
                Console.WriteLine("Unknown command. Commands: " + string.Join(", ", Commands.Keys));
                return;
            }
            try
            {
                command(argument);
            }
            catch (Exception e)
            {
                Console.WriteLine(name + " failed: " + e.GetType().Name + ": " + e.Message);
            }
        }

        private static void RegisterCommands()
        {
            CallManager calls = CallManager.GetInstance();
            Commands["call"] = address =>
            {
                // The call is created first and then read back from the static
                // CallManager.OutgoingCall; Failed is attached before StartCall, so a failure
                // raised during the start is printed.
                calls.CreateAudioCall(address);
                Call call = CallManager.OutgoingCall;
                call.Failed += (sender, e) => Console.WriteLine("Call to " + address + " failed: " + e.Reason);
                calls.StartCall(call);
            };
            Commands["end"] = _ => calls.EndCall(CallManager.CurrentCall);
            Commands["accept"] = _ => calls.AcceptCall();
            Commands["ignore"] = _ => calls.IgnoreIncomingCall();
            Commands["mute"] = _ => calls.MuteCall();
            Commands["dtmf"] = tone =>
            {
                // Each character is sent as a separate tone: "12#" sends '1', '2', then '#'.
                foreach (char c in tone)
                {
                    calls.SendDTMF(c);
                }
            };
            Commands["video"] = _ => calls.AddVideo(CallManager.CurrentCall);
            Commands["stopvideo"] = _ => calls.StopLocalVideo();
            Commands["muteall"] = _ =>
            {
                calls.MuteAll();
                // Printing is deferred with AfterCallbacks so that it comes after the callbacks
                // already queued; the log command below prints at once, without waiting for
                // callbacks.
                AfterCallbacks(PrintConference);
            };
            Commands["unmuteall"] = _ =>
            {
                calls.UnmuteAll();
                AfterCallbacks(PrintConference);
            };
            Commands["lock"] = _ =>
            {
                calls.LockConference();
                AfterCallbacks(PrintConference);
            };
            Commands["sac"] = _ => CallFeatureManager.GetInstance().SendAllCalls();
            Commands["log"] = _ =>
            {
                CallLogManager.GetInstance().GetCallLog();
                PrintCallLog();
            };
            Commands["status"] = _ => PrintStatus();
            Commands["peer"] = CreatePeer;
            Commands["peercall"] = _ =>
            {
                // Needs s_Peer from a completed "peer" command; it calls the application's own
                // user.
                s_PeerCall = s_Peer.CallService.CreateCall();
                s_PeerCall.RemoteAddress = Configuration.SipUserName + "@" + Configuration.SipDomain;
                s_PeerCall.Start();
            };
            // s_PeerCall comes either from peercall or from the peer's incoming-call handler.
            Commands["peeranswer"] = _ => s_PeerCall.Accept();
            Commands["peerend"] = _ => s_PeerCall.End();
            Commands["quit"] = _ => s_MainFrame.Continue = false;
        }

        /// <summary>
        /// A second user of the process (on a Client of its own), so that the application's user
        /// has someone to call and to be called by: "peer bob", then "call bob" and "peeranswer",
        /// or "peercall" and "accept" / "ignore", and "peerend".
        /// </summary>
        private static void CreatePeer(string name)
        {
            // Runs on the main thread, since commands do, so the peer's Client shares the main
            // Dispatcher; it uses the same data directory and password as the application's user.
            Client client = new Client(new ClientConfiguration(Configuration.DataDirectory), Dispatcher.CurrentDispatcher);
            UserConfiguration configuration = new UserConfiguration();
            configuration.SipUserConfiguration.Enabled = true;
            configuration.SipUserConfiguration.UserId = name;
            configuration.SipUserConfiguration.Domain = Configuration.SipDomain;
            configuration.SipUserConfiguration.CredentialProvider = new SDKManager.SipCredentialProvider(name, Configuration.SipPassword);
            client.CreateUser(configuration, (user, error) =>
            {
                if (user == null)
                {
                    Console.WriteLine("Peer not created: " + error.Message);
                    return;
                }
                s_Peer = user;
                // Handlers are attached before Start, so events raised by the registration are not
                // missed.
                user.CallService.IncomingCallReceived += (sender, e) =>
                {
                    s_PeerCall = e.Call;
                    Console.WriteLine("Peer " + name + ": incoming call from " + e.Call.RemoteAddress + " (peeranswer / peerend)");
                };
                user.AllRegistrationsSuccessful += (sender, e) => Console.WriteLine("Peer " + name + "@" + Configuration.SipDomain + " registered");
                user.RegistrationFailed += (sender, e) => Console.WriteLine("Peer " + name + " not registered: " + e.Error);
                user.Start();
            });
        }

        private static User s_Peer;
        private static Call s_PeerCall;

        /// <summary>The view's part: renderers for the video grid, and a line for each manager event.</summary>
        private static void PrintManagerEvents()
        {
            CallManager calls = CallManager.GetInstance();
            // The renderers are registered once; UpdateVideoUIEvent prints their frame sizes.
            VideoRenderer2 local = new VideoRenderer2();
            VideoRenderer2 remote = new VideoRenderer2();
            calls.AddLocalVideoRenderer(local);
            calls.AddRemoteVideoRenderer(remote);

            calls.IncomingCallEvent += (s, e) => Console.WriteLine("Incoming call from " + calls.IncomingCall.RemoteAddress + " (accept / ignore)");
            calls.CallIgnoredEvent += (s, e) => Console.WriteLine("Call ignored");
            calls.CallEndedEvent += (s, e) => Console.WriteLine("Call ended");
            calls.CallStartedEvent += (s, e) => Console.WriteLine("Call started");
            calls.CallEstablishedEvent += (s, e) => Console.WriteLine("Call established");
            calls.CallStateChangedEvent += (s, e) => Console.WriteLine("Call state changed");
            calls.RemoteAddressChangedEvent += (s, e) => Console.WriteLine("Remote address changed");
            // The mute state is read from the active call when the event fires; with no active
            // call it prints "unmuted".
            calls.MuteEvent += (s, e) => Console.WriteLine("Mute: " + (CallManager.CallServiceInstance.ActiveCall != null && CallManager.CallServiceInstance.ActiveCall.AudioMuted ? "muted" : "unmuted"));
            calls.ConferenceStartedEvent += (s, e) => Console.WriteLine("Conference started");
            calls.ConferenceCapabilitiesChangedEvent += (s, e) => Console.WriteLine("Conference capabilities changed");
            calls.ParticipantsChangedEvent += (s, e) => Console.WriteLine("Participants changed: " + CallManager.ConferenceInstance.Participants.Count + " in the conference" + (CallManager.ConferenceInstance.IsLocked ? ", locked" : ""));
            calls.UpdateVideoUIEvent += (s, e) => Console.WriteLine("Video: local " + local.FrameWidth + "x" + local.FrameHeight + ", remote " + remote.FrameWidth + "x" + remote.FrameHeight);
            CallFeatureManager.GetInstance().UpdateSACUIEvent += (s, e) => Console.WriteLine("Send all calls: " + (CallFeatureManager.CallFeatureServiceInstance.SendAllCallsEnabled ? "on" : "off"));
        }

        /// <summary>Runs the action once the SDK's callbacks queued so far have run.</summary>
        private static void AfterCallbacks(Action action)
        {
            // Called from commands on the main thread, so this is the main Dispatcher. Background
            // ranks below Normal and the other higher priorities, so work queued at those
            // priorities runs first.
            Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Background, action);
        }

        private static void PrintConference()
        {
            Conference conference = CallManager.ConferenceInstance;
            if (conference == null)
            {
                Console.WriteLine("Conference: none");
                return;
            }
            List<string> participants = new List<string>();
            foreach (ActiveParticipant participant in conference.Participants)
            {
                participants.Add(participant.Id + (participant.IsAudioMutedByServer ? " (muted)" : ""));
            }
            Console.WriteLine("Conference" + (conference.IsLocked ? " (locked)" : "") + ": " + string.Join(", ", participants));
        }

        private static void PrintCallLog()
        {
            // A null log prints "empty"; a non-null but empty one prints only the header.
            if (CallLogManager.CallLogItem == null)
            {
                Console.WriteLine("Call log: empty");
                return;
            }
            Console.WriteLine("Call log:");
            foreach (CallLogItem item in CallLogManager.CallLogItem)
            {
                Console.WriteLine("  " + item);
            }
        }

        private static void PrintStatus()
        {
            Call active = CallManager.CallServiceInstance.ActiveCall;
            Console.WriteLine("Active call: " + (active == null ? "none" : active.RemoteAddress + (active.AudioMuted ? " (muted)" : "") + (active.IsConference ? " (conference)" : "")));
            Console.WriteLine("Send all calls: " + (CallFeatureManager.CallFeatureServiceInstance.SendAllCallsEnabled ? "on" : "off") + (CallFeatureManager.CallFeatureServiceInstance.SendAllCallsCapability.Allowed ? "" : " (not allowed)"));
            // Conference details are printed only when the active call is a conference.
            if (active != null && active.IsConference)
            {
                PrintConference();
            }
        }
    }
}
