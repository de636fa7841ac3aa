/*
 * Declares the shared vocabulary of a client services layer: enumerations for errors, states and
 * settings used by downloads, telephony features, messaging, presence, registration, video and
 * conferencing. It also declares completion delegates, credential-provider interfaces and an
 * internal data-retrieval contract. A second namespace holds the Spaces error enumeration and
 * service interfaces. No member here holds logic, so behaviour depends entirely on the numeric
 * values the enums carry. The MarshalAs attributes make the runtime pass the marked booleans as
 * single bytes when they cross to unmanaged code, and Terminal keeps its native counterpart in a
 * NativeObjectHolder field.
 */
using System;
using System.Runtime.InteropServices;

namespace Galdevia.ClientServices
{
    // Enumerations
    public enum DownloadServiceError { Failed, ConnectionFailure, AuthenticationFailure, ServerCertificateError, SecureConnectionError, InvalidDestinationDirectory, ServerError, UnsupportedProtocol, ErrorWritingToFile, InvalidContentType, ClientCertificateMissing, ClientCertificateBad, ClientCertificateUnsupported, ClientCertificateRevoked, ClientCertificateExpired, ClientCertificateCAUnknown, InvalidIdentityCertificate, Cancelled, BinaryDataExceedsMaxSize, NetworkUnavailable, ProxyConnectionError, ProxyAuthenticationError }
    /// <summary>
    /// Zero through Nine take the values 0 to 9, so a digit tone's value equals its digit. Star is
    /// 10, Pound is 11, and A to D run from 12 to 15.
    /// </summary>
    public enum DtmfTone { Zero, One, Two, Three, Four, Five, Six, Seven, Eight, Nine, Star, Pound, A, B, C, D }
    public enum ExchangeServiceError { UnknownReason, UpdateInProgress, SourceNotConnected, AuthenticationFailure, SecureConnectionError, TimeOut, InternalError, DatabaseNotAccessible, DatabaseError, ConfigurationMismatch, NotIMUser, InvalidValue, NoListAvailable, ItemNotFound, Retry, HandleInvalid, DigestMismatch }
    /// <summary>
    /// The explicit values do not follow declaration order. Within each stage the value runs in
    /// progress, then completed or succeeded, then failed. For example MessageDownloadInProgress=5,
    /// MessageDownloadCompleted=6 and MessageDownloadFailed=7, while ExportFailed=3 sits below
    /// ExportNotSupported=4. Code that compares or stores these must rely on the numbers, not the
    /// listing order. Unknown=-1 lies outside every stage.
    /// </summary>
    public enum ExportStatus { ExportStarted = 0, ExportSucceeded = 1, ExportSucceededWithAttachmentFailure = 2, ExportNotSupported = 4, ExportFailed = 3, MessageDownloadInProgress = 5, MessageDownloadFailed = 7, MessageDownloadCompleted = 6, AttachmentDownloadInProgress = 8, AttachmentDownloadFailed = 10, AttachmentDownloadCompleted = 9, FileWritingInProgress = 11, FileWritingFailed = 13, FileWritingCompleted = 12, CancelInProgress = 14, CancelFailed = 16, CancelSucceeded = 15, Unknown = -1 }
    public enum FailbackPolicy { Automatic, Manual }
    public enum FeatureAction { Undefined, On, Off }
    public enum FeatureFailureReason { None, Unsupported, Rejected, Busy, UserNotFound, UserTemporarilyUnavailable, InvalidParameter, SendFailure, AuthenticationFailure, InvalidState, Failed, Cancelled }
    public enum FeatureLabelError { UnknownReason, UpdateInProgress, SourceNotConnected, AuthenticationFailure, SecureConnectionError, TimeOut, InternalError, DatabaseNotAccessible, DatabaseError, ConfigurationMismatch, NotIMUser, InvalidValue, NoListAvailable, ButtonNotFound, Retry, HandleInvalid, DigestMismatch }
    /// <summary>
    /// Uninitialized is 0, so an unassigned FeatureMode field reads as Uninitialized.
    /// </summary>
    public enum FeatureMode { Uninitialized, Transient, Permanent }
    public enum FeatureStatus { Undefined, On, Off, Alerting }
    /// <summary>
    /// Unknown through Exclusion take 0 to 4 implicitly; every later member is explicit, and
    /// LimitCalls=60 is listed early. The numbering has gaps: 6, 12, 18 to 21, 27, 30, 32 to 45, 48
    /// and 64 to 66 have no member. Casting such an integer still yields a FeatureType, but it has
    /// no name and Enum.IsDefined returns false for it.
    /// </summary>
    public enum FeatureType { Unknown, SendAllCalls, ForwardAllCalls, ForwardBusyNoAnswerCalls, Exclusion, LimitCalls = 60, EC500 = 5, ExtendCall = 7, CallPark = 8, CallUnpark = 9, AutoCallback = 10, WhisperPage = 11, GroupCallPickup = 13, ExtendedGroupCallPickup = 14, CallingPartyNumberBlock = 15, CallingPartyNumberUnblock = 16, OneTouchRecording = 17, DirectedCallPickup = 22, PriorityCall = 23, EnhancedCallForwarding = 24, BusyIndicator = 25, Autodial = 26, HuntGroupBusyPosition = 28, TeamButton = 29, CrisisAlert = 31, MaliciousCallTrace = 47, NoHoldConference = 49, ServiceObserving = 46, ForwardBusyCall = 51, ForwardNoAnswerCalls = 52, ForwardNumber = 53, ForwardBusyNumber = 54, AutoConference = 55, CancelAllForwarding = 56, ForwardToVoicemail = 50, StationLogout = 57, DirectDial = 58, AutoMessageWait = 59, MoveCall = 61, RetrieveCall = 62, InternalTwinning = 63, SendNN = 67 }
    public enum ForwardingOverride { No, Yes, Ask }
    public enum HIDButtonType { Mute, HookSwitch, Flash, Redial, Ignore, End }
    public enum HIDDeviceConnectionStatus { Connected, ConnectionFailed, Disconnected }
    /// <summary>
    /// Unsupported is 0, so default(IncomingVideoStatus) is Unsupported, not Unknown (1).
    /// </summary>
    public enum IncomingVideoStatus { Unknown = 1, Unsupported = 0, Supported = 2 }
    public enum JoinStatus { None, Started, WaitingForMediaResource, Completed }
    public enum LdapDirectoryType { ActiveDirectory, Novell, Domino, Undefined }
    public enum LdapScopeType { Base, OneLevel, Subtree }
    public enum LibraryDocumentType { Presentation, Document, Picture, Unknown }
    public enum LocalizedStringIdentifier { IdJoinedConversation, IdLeftConversation, IdRemovedFromConversation, IdSubjectChanged, IdAttachmentDownloaded, IdAttachementFailed, IdConversationHeaderTitle, IdConferenceHeaderTitle, IdHeaderConversation, IdHeaderConference, eHeaderParticipants, eHeaderExportedAt, eHeaderExportedBy, eAttachmentFolder }
    public enum LocationInfoMode { Disabled, Nomadic }
    /// <summary>
    /// Values rise with verbosity, from Error=0 to Debug=3, so a threshold test such as level &lt;=
    /// Info keeps Error, Warning and Info.
    /// </summary>
    public enum LogLevel { Error, Warning, Info, Debug }
    public enum MediaAddressMode { IPv4, IPv6, IPv4Then6, IPv6Then4 }
    /// <summary>
    /// SendReceive (3) and ReceiveSend (6) are separate values. A check for one does not match the
    /// other.
    /// </summary>
    public enum MediaDirection { Undefined, SendOnly, ReceiveOnly, SendReceive, Inactive, None, ReceiveSend }
    public enum MediaEncryptionType { None, Aes128Sha1Hmac32, Aes128Sha1Hmac80, Aes256Sha1Hmac32, Aes256Sha1Hmac80 }
    public enum MediaTransportPreference { NoMedia, AllTransports, WifiOnly }
    public enum MeetingMediaType { Undefined, AudioOnly, CompositeVideo, SwitchedVideo, MultiStreamSwitchedVideo }
    /// <summary>
    /// Undefined is -1 and Unsent continues at 0, so default(MessageDeliveryState) is Unsent rather
    /// than Undefined. Sent is 1, Delivered 2 and TransientNDR 3.
    /// </summary>
    public enum MessageDeliveryState { Undefined = -1, Unsent, Sent, Delivered, TransientNDR }
    public enum MessageImportance { Normal, Low, High }
    /// <summary>
    /// PartiallyRead=2 lies numerically between NotRead=1 and Read=3, though it is listed last.
    /// </summary>
    public enum MessageReadState { Unknown = 0, NotRead = 1, Read = 3, PartiallyRead = 2 }
    /// <summary>
    /// Undefined=-1 makes Unsent 0, Sending 1, Removing 2, Error 3 and Sent 4. An unassigned value
    /// therefore reads as Unsent.
    /// </summary>
    public enum MessageStatus { Undefined = -1, Unsent, Sending, Removing, Error, Sent }
    /// <summary>
    /// Start=5 is listed first, but Message restarts at 0, giving Joined=1, Left=2, Session=3 and
    /// SubjectChanged=4. Start therefore sits between SubjectChanged and Closed=6, and the default
    /// value is Message.
    /// </summary>
    public enum MessageType { Start = 5, Message = 0, Joined, Left, Session, SubjectChanged, Closed = 6 }
    public enum MessagingDisplayOrder { First, Last }
    public enum MessagingError { Unknown, UnSupported, Cancelled, InvalidState, InternalError, Timeout, RetryLimitExceeded, InvalidResponse, AuthenticationError, CertificateError, SecureConnectionError, ConnectionError, ServerError, NoParticipants, AttachmentNotFound, ParticipantAddressInvalid, MessageNotFound, BodyLengthExceeded, SubjectLengthExceeded, AttachmentSizeExceeded, ThumbnailSizeExceeded, FailedToOpenDestinationFile, FailedToOpenFileToAttach, WrongAttachmentPath, UnsupportedMediaTypeForAttachmentThumbnail, MaxNumberOfAttachmentsLimitExceeded, EmptyMessage, ClientCertificateMissing, ClientCertificateBad, ClientCertificateUnsupported, ClientCertificateRevoked, ClientCertificateExpired, ClientCertificateCAUnknown, InvalidIdentityCertificate, EmptyAttachment, ConversationAlreadyExists, ProxyConnectionError, ProxyAuthenticationError, ConversationNotFound, ParticipantsMismatch, ForcedLogout, HtmlBodyLengthExceeded }
    public enum MessagingParticipantPhoneNumberType { Undefined, Work, Mobile, Home, Pager, Fax, Custom }
    public enum MessagingParticipantSourceType { Undefined, Enterprise, Cloud }
    public enum MessagingParticipantType { Undefined, Contact, External, Topic, Team, DistributionList, SystemAdmin }
    public enum MessagingProviderType { AMM, XMPP, Calvitor, OneXPortal, MessagingProviderGaldeviaNetwork }
    public enum MessagingReasonType { None, Manual, Auto, Forced }
    public enum MinuteStatus { Pending, Confirmed, Error, Deleted }
    public enum MinuteType { Unknown, Note, Keyword, Question, Action }
    public enum MissedCallReason { Undefined, CFwdAll, CFwdBusy, LNCC, Coverage, AllLinesBusy }
    public enum Modality { Undefined, Text, Audio, Video, Image, GenericAttachment }
    public enum OpusFormatProfile { Off, Default, ConstrainedNarrowBand, NarrowBand, WideBand, SuperWideBand }
    public enum OtherPhoneServiceError { CallInProgress, InvalidNumber, InvalidState, Failed, Cancelled }
    public enum OverloadStatus { Normal, ResolutionReduced, DeactivationRequested }
    public enum ParticipantConnectionStatus { Unknown, Connecting, Connected, Disconnecting, Disconnected, Authorizing }
    public enum ParticipantMediaStatus { NoMedia, SendOnly, ReceiveOnly, SendReceive, SendBlockedByServer, SelfMuted, BothMuted }
    public enum PendingLogoutReason { Undefined, Timed, Forced, Requested }
    public enum PendingParticipantAdmissionCancellationReasonCode { Cancelled, TimeOut, AcceptedByAnotherModerator, RejectedByAnotherModerator }
    public enum PresenceAccessControlListPolicy { Undefined, Allow, Block, Confirm }
    public enum PresenceError { Unknown, Unsupported, Cancelled, InvalidState, InternalError, SendError, Timeout, RetryLimitExceeded, InvalidResponse, AuthenticationFailure, ServerError }
    public enum PresenceLocationMode { Unspecified, Office, Home, Mobile, Traveling }
    /// <summary>
    /// The options are bit flags over a uint, so they combine with bitwise OR. For example,
    /// ManualState | Note is 0x5. Test each one with a bitwise AND; None (0) means no option is
    /// set.
    /// </summary>
    [Flags] public enum PresenceOptions : uint { None = 0x00000000, ManualState = 0x00000001, LocationMode = 0x00000002, Note = 0x00000004 }
    /// <summary>
    /// Unspecified is 0 and the default, distinct from Unknown (1).
    /// </summary>
    public enum PresenceState { Unspecified, Unknown, Available, OnACall, Busy, Away, DoNotDisturb, OutOfOffice, Offline }
    /// <summary>
    /// The first four are numbered out of order: Ldap=0, Acs=1, Ppm=2, Local=3. The rest continue
    /// from Local, giving Other=4, Calvitor=5, Ipo=6 and MSExchange=7.
    /// </summary>
    public enum ProviderSourceType { Ldap = 0, Ppm = 2, Acs = 1, Local = 3, Other, Calvitor, Ipo, MSExchange }
    public enum ProxyMode { NoProxy, UseOperatingSystemSettings, UseOperatingSystemSettingsWithSTUN }
    public enum ReasonCodeLength { NotAvailable, SingleDigit, DoubleDigit }
    public enum ReasonCodeMode { None, Optional, Forced }
    public enum RecipientMessageState { Unknown, Delivered, Read, NotDelivered }
    /// <summary>
    /// PushMode is 0, OneMinute 1 and TwoMinutes 2; later timed members are explicit. For every
    /// timed member the value equals the minutes in its name, such as ThirtyMinutes=30.
    /// ManualMode=1000 is not an interval.
    /// </summary>
    public enum RefreshType { PushMode, OneMinute, TwoMinutes, FiveMinutes = 5, TenMinutes = 10, FifteenMinutes = 15, ThirtyMinutes = 30, SixtyMinutes = 60, ManualMode = 1000 }
    public enum RegistrationError { Unknown, AuthenticationFailure, ConnectionFailure, UnsupportedLocalNetwork, ServerUntrusted, InvalidDomain, InvalidState, ServerError, ServerEnded, MaximumRegistrationsExceeded, Redirected, General, UnrecognizedServerName, SslFatalAlert, InvalidServerIdentity, InvalidSipDomain, ServerCertificateRevoked, ServerConfigurationDataNotAvailable, InvalidClientIdentityCertificateUnknownCA, InvalidClientIdentityCertificateAccessDenied, InvalidClientIdentityCertificateBadCertificate, InvalidClientIdentityCertificateUnsupported, InvalidClientIdentityCertificateNoCertificate, InvalidClientIdentityCertificateRevoked, InvalidClientIdentityCertificateExpired, InvalidClientIdentityCertificateUnknown, SSLHandshakeFailure, PrivateTrustStoreError }
    public enum ReloadRequestType { All, EndpointConfiguration, Contacts, MaintenanceData, CallHistory }
    public enum ResolveContactsScopeType { Number, Handle }
    public enum ResourceDiscoveryItemType { OneXPortalPrimaryServer, OneXPortalSecondaryServer, OneXPortalUsername }
    public enum RingPattern { Undefined, HalfRing, InterCom }
    public enum RingType { Undefined, Abbreviated, Delayed, InterCom, On, Off, Continuous, IfBusySilent, IfBusySingle, Single }
    /// <summary>
    /// Numbering starts at Name=1, giving Handle=2 and All=3. No member has value 0, so
    /// default(SearchScopeType) is an unnamed value.
    /// </summary>
    public enum SearchScopeType { Name = 1, Handle, All }
    public enum SearchSourceType { Local, Network, All }
    public enum SecurityPolicy { Required, BestEffort, Disabled }
    public enum SensitivityLevel { Normal, Personal, Private, Confidential }
    public enum ServiceObservingError { GeneralError, InvalidAgentId, InvalidExtension, ObserveeAgentNotLoggedIn, PhysicalStationAlreadyObserved, LogicalIdAlreadyObserved, ExclusionActive, MaxObserversReached, ExtensionIsObserver, ExtensionBeingBusyVerified, ExtensionHasSixPartyConf, VectorDirectoryNumberNotOptioned, MaxVectorDirectoryNumberObserved, ServiceObservingByLocationInvalidVectorDirectoryNumber, ServiceObservingByLocationInvalidLocation, NoTalkOrNoConnectionAvailalbe, NoAvailableIdleCallApperance, TransferDialTone, TransferNotObservable, DestinationNotObservable, CanNotContinueObserving, BeingObserved, AttendantCanNotObserve, AlreadyObserved, CanNotObserveYourself, CanNotObserveMeetMeVectorDirectoryNumber, NotAuxiliary, AgentOnCall, CallOnHold, AgentBeingCoached, CoachingCanceledAlreadyCoachedConnection, NotObservingAgent, AgentStateNotCoachable, CoachingCanceledAgentStateNotCoachable, CoachingCanceledAgentLoggedOut, ListenOnlyOptionActive, AllowServiceObservingClassOfRestrictionDisabled, ReceiveServiceObservingClassOfRestrictionDisabled, ServiceObservingClassOfServiceRestrictionMismatch, DataRestrictionActive, DataPrivacyActive, MissingInfo, BridgedAppearance, InternalError }
    public enum ServiceObservingMode { None, ListenOnly, ListenTalk, Coaching }
    public enum ServiceObservingType { None, Basic, NoTalk, NextCall, ByLocation }
    public enum ShapeStatus { Pending, Confirmed, Error }
    /// <summary>
    /// InvalidError through RemoteControlLinkError take 0 to 11, and ControllingEndpointEnded is
    /// set to 13, so 12 has no member.
    /// </summary>
    public enum SharedControlDisconnectReason { InvalidError, LocallyDisconnected, ControlledEndpointEnded, LinkDown, AuthenticationError, ConnectionError, InvalidStateError, ServerError, ServerEndedError, GeneralError, LocalControlLinkError, RemoteControlLinkError, ControllingEndpointEnded = 13 }
    public enum SignalingAddressMode { IPv4, IPv6 }
    public enum SignalingEnvironment { Galdevia, OpenSips, MultiDialog, SingleDialog }
    public enum StatisticsDataResourceType { Undefined, Agent, AgentExtension, Skill, TrunkGroup, VectorDirectoryNumber }
    public enum SupervisorCallType { None, ConsultSupervisor, CallSupervisor, BargeIn }
    /// <summary>
    /// SSl3 is last, with value 4, the highest. An ordering comparison such as version &gt;= TLS1_2
    /// therefore includes it.
    /// </summary>
    public enum TLSProtocolVersion { TLS1_0, TLS1_1, TLS1_2, TLS1_3, SSl3 }
    public enum TransferStatus { None, Started, Accepted, RemoteCallStarted, RemoteCallInProgress, RemoteCallEstablished, Completed }
    /// <summary>
    /// Declaration order differs from value order: Automatic=0, Tcp=1, Udp=2 and Tls=3.
    /// </summary>
    public enum TransportType { Automatic = 0, Tls = 3, Tcp = 1, Udp = 2 }
    public enum TrustStoreMode { PrivateOnly, PrivateAndSystem, None }
    public enum UnifiedPortalError { Failed, SendError, TimeOut, AuthenticationFailure, CertificateError, SecureConnectionError, ServerError, InvalidParameter, NotAuthorized, ClientCertificateMissing, ClientCertificateBad, ClientCertificateUnsupported, ClientCertificateRevoked, ClientCertificateExpired, ClientCertificateCAUnknown, ClientCertificateInvalid, WrongCurrentConference, DisallowInitiateNonVirtualRoomMeeting, IncorrectInput, LockedConference, GuestAccessDenied, ValidationFailed, OneTimePinRequired, ForbiddenOneTimePinRequired, WebCollaborationDisabled, NotSupported, IViewNotConnected, VirtualRoomNotFound, TenantDoesNotExist, ProxyConnectionError, ProxyAuthenticationError, VirtualRoomDoesNotAllowInstantMeeting, VirtualRoomDisabled, UnauthorizedParticipantId, InvalidState, PinIsTooShort }
    public enum UserCreatedFailureReason { ClientShutDown, SipUserIdAlreadyExists, SipInvalidUserId, SipInvalidAddressOfRecord, SipInvalidDomain, SipServerListEmpty, SipInvalidServer, SipInvalidCredentialProvider, InvalidDataDirectory, HTTPUserIdAlreadyExists, HTTPInvalidUserId, HTTPInvalidCredentialProvider, UnsupportedConnectionPolicy, InvalidSessionRefreshInterval, CipherSuitesListEmpty }
    public enum VideoDisabledReason { None, LocalUser, RemoteUser, InsufficientBandwidth, LocalPlatformLimitations, LayoutSelection }
    public enum VideoLayoutType { None, Dynamic, OneVideoWindowOptionOne, OneVideoWindowOptionTwoWithPresentation, TwoVideoWindowsOptionOne, TwoVideoWindowsOptionTwo, TwoVideoWindowsOptionThree, TwoVideoWindowsOptionFour, ThreeVideoWindowsOptionOne, ThreeVideoWindowsOptionTwo, ThreeVideoWindowsOptionThree, ThreeVideoWindowsOptionFour, FourVideoWindowsOptionOne, FourVideoWindowsOptionTwo, FourVideoWindowsOptionThree, FourVideoWindowsOptionFour, FiveVideoWindowsOptionOne, FiveVideoWindowsOptionTwo, FiveVideoWindowsOptionThreeWithPresentation, FiveVideoWindowsOptionFourWithPresentation, SixVideoWindowsOptionOne, SixVideoWindowsOptionTwo, SevenVideoWindowsOptionOne, SevenVideoWindowsOptionTwoWithPresentation, SevenVideoWindowsOptionThreeWithPresentation, EightVideoWindowsOptionOne, EightVideoWindowsOptionTwo, NineVideoWindowsOptionOne, NineVideoWindowsOptionTwo, TenVideoWindowsOptionOne, TwelveVideoWindowsOptionOne, ThirteenVideoWindowsOptionOne, ThirteenVideoWindowsOptionTwo, SixteenVideoWindowsOptionOne, TwentyOneVideoWindowsOptionOne, TwentyOneVideoWindowsOptionTwo, TwentyEightVideoWindowsOptionOne }
    public enum VideoMode { None, SendReceive, ReceiveOnly, SendOnly, Inactive, Disable, SendRecv, RecvOnly, BaudLimited }
    /// <summary>
    /// Main-stream resolutions include 1080p, which the multi-stream enum below lacks. The shared
    /// names carry the same values in both enums, 0 to 2.
    /// </summary>
    public enum VideoResolutionForMainVideoStreaming { Resolution180p, Resolution360p, Resolution720p, Resolution1080p }
    public enum VideoResolutionForMultiVideoStreaming { Resolution180p, Resolution360p, Resolution720p }
    public enum VisualVoiceMailFileDownloadStatus { ReadyToDownload, Downloading, ReadyToConsume, Consumed }
    public enum WhiteboardTool { Move, Delete, Pen, Marker, LineSmall, LineMedium, LineBig, Rectangle, RectangleFilled, Ellipse, EllipseFilled, Stamp, TextSmall, TextMedium, TextBig, Text }
    public enum etSharingApplicationWindowState { Unknown, Minimized, Restored, Destroyed, Hide }

    // Delegates
    public delegate void EnrollmentCredentialCallback(EnrollmentCredential credential);
    /// <summary>
    /// Meetings and error information reach the handler through one call. The handler gets both
    /// parameters on each invocation and must tell from them which outcome occurred.
    /// </summary>
    public delegate void MeetingFetchCompletionHandler(System.Collections.Generic.List<ExchangeMeeting> meetings, ExchangeServiceErrorEventArgs error);
    public delegate void CalendarFetchCompletionHandler(System.Collections.Generic.List<ExchangeCalendar> calendars, ExchangeServiceErrorEventArgs error);

    // Interfaces
    public interface ICredentialProvider
    {
        /// <summary>
        /// The method returns void, so credentials go back through credentialCallback rather than a
        /// return value. That lets the provider answer after this call returns.
        /// </summary>
        void OnAuthenticationChallenge(Challenge challenge, CredentialCallback credentialCallback);
        /// <summary>
        /// Acceptance and cancellation receive the same Challenge type as the challenge call, which
        /// lets a provider match each outcome to the request it answered.
        /// </summary>
        void OnCredentialAccepted(Challenge challenge);
        void OnAuthenticationChallengeCancelled(Challenge challenge);
        /// <summary>
        /// U1 marshals the return as a single byte instead of the runtime's default four-byte
        /// Boolean marshaling.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)] bool SupportsPreEmptiveChallenge();
    }

    /// <summary>
    /// Pairs a numeric request id with cancellation, status polling and a List&lt;T&gt; snapshot.
    /// Because it is internal, only its own assembly can implement it.
    /// </summary>
    internal interface IDataRetrievalImpl<T>
    {
        uint RequestId { get; }
        void Cancel();
        DataRetrievalStatus GetStatus();
        System.Collections.Generic.List<T> GetSnapshot();
    }

    public interface IEnrollmentCredentialProvider
    {
        /// <summary>
        /// Unlike EnrollmentCredentialCallback, this returns the credential directly, so the
        /// provider must have it ready before the call returns.
        /// </summary>
        EnrollmentCredential OnEnrollmentAuthenticationChallenge();
        void OnCredentialAccepted();
    }

    // Classes
    public class Terminal
    {
        /// <summary>
        /// Being readonly, the holder can be set only by an initializer or constructor and never
        /// replaced afterwards.
        /// </summary>
        private readonly NativeObjectHolder m_pNativeTerminal;
    }
}

namespace Galdevia.ClientServices.Spaces
{
    /// <summary>
    /// None is 0, so an unassigned SpacesError reads as no error.
    /// </summary>
    public enum SpacesError { None, Unknown, Unsupported, Cancelled, InvalidState, InvalidParameter, InternalError, Timeout, RetryLimitExceeded, InvalidResponse, AuthenticationError, CertificateError, SecureConnectionError, ConnectionError, ServerError, ProxyConnectionError, ProxyAuthenticationError }

    public interface ISpace
    {
        string Id { get; }
        string Name { get; }
        string Description { get; }
        /// <summary>
        /// CreationTime is typed as ValueType, so any struct value arrives boxed. Reading it
        /// requires a type test or cast to the concrete type.
        /// </summary>
        ValueType CreationTime { get; }
    }

    public interface ISpacesService
    {
        /// <summary>
        /// The getter's return is marshalled as one byte, matching SupportsPreEmptiveChallenge.
        /// </summary>
        bool IsServiceAvailable { [return: MarshalAs(UnmanagedType.U1)] get; }
        string SelfAddress { get; }
        /// <summary>
        /// ServiceAvailable and ServiceUnavailable report changes in what IsServiceAvailable
        /// returns. A caller can read the property once and then follow these events.
        /// </summary>
        event EventHandler ServiceAvailable;
        event EventHandler ServiceUnavailable;
        /// <summary>
        /// The method returns void, so retrieved spaces reach the caller only through the watcher
        /// passed in.
        /// </summary>
        void RetrieveActiveSpaces(SpacesRetrievalWatcher watcher);
    }
}
