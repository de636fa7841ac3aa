/*
 * Managed wrappers around native client SDK data: a security policy configuration built from a
 * native struct, an exception that carries a certificate-store result, a size-capped rotating file
 * logger, log event arguments, and media statistics copied out of a native struct. In each case
 * the data moves from a native pointer into private fields inside a constructor. After that, the
 * properties only read or replace those fields. The logger is the one stateful type: every write
 * goes through a monitor on the instance, and it rotates numbered files when the next write would
 * go past its size cap.
 */
using Galdevia.ClientServices;
using System.Runtime.InteropServices;

namespace Galdevia.ClientServices {

    public partial class SecurityPolicyConfiguration {
        
        private bool continueOnTlsServerIdentityFailure;

        private SecurityPolicy revocationCheckPolicy;

        private string certificateStoreDirectory;

        private string cryptographicSalt;

        private bool privateTrustStoreEnabled;

        private bool usePrivateKeychainForIdentityCertificate;

        private int certificateRenewalValue;

        private bool fipsModeEnabled;

        private TLSProtocolVersion minimumPermittedTlsProtocolVersion;

        private ScepConfiguration scepConfiguration;

        private TrustStoreMode trustStoreMode;

        private System.Collections.Generic.List<string> blackListedCipherSuites;

        private int minimumRsaKeyLength;
        
        /// <summary>
        /// Sets every field to a fixed default first, such as a renewal value of 7, SSl3 as the
        /// minimum TLS version, an empty cipher list and a key length of 0. It then passes the
        /// native pointer to InitializeWithNativeConfiguration. That call runs last, so any field
        /// it assigns overrides these defaults.
        /// </summary>
        internal unsafe SecurityPolicyConfiguration(clientsdk.CSecurityPolicyConfiguration* config) {
            this.continueOnTlsServerIdentityFailure = false;
            this.revocationCheckPolicy = SecurityPolicy.Disabled;
            this.certificateStoreDirectory = null;
            this.cryptographicSalt = null;
            this.privateTrustStoreEnabled = false;
            this.usePrivateKeychainForIdentityCertificate = false;
            this.certificateRenewalValue = 7;
            this.fipsModeEnabled = false;
            this.minimumPermittedTlsProtocolVersion = TLSProtocolVersion.SSl3;
            this.scepConfiguration = null;
            this.trustStoreMode = TrustStoreMode.None;
            this.blackListedCipherSuites = new System.Collections.Generic.List<string>();
            this.minimumRsaKeyLength = 0;
            InitializeWithNativeConfiguration(config);
        }
        
        /// <summary>
        /// A security policy with the native defaults (a default-constructed native security
        /// policy, read as the native-pointer constructor reads it).
        /// </summary>
        public unsafe SecurityPolicyConfiguration() {
            // Only the cipher list is created before initialization. The other fields start at
            // their language defaults (false, null, 0 or the enum's zero value) unless the native
            // initialization sets them.
            this.blackListedCipherSuites = new System.Collections.Generic.List<string>();
            // Allocates a temporary native configuration block of the requested size, to be read
            // as a default native security policy.
            void* config = NativeClientSdk.NativeClients.NewConfiguration(88u);
            try {
                InitializeWithNativeConfiguration((clientsdk.CSecurityPolicyConfiguration*)config);
            }
            finally {
                // The block is released in finally, so it is freed even if initialization throws.
                // The managed object keeps no reference to it.
                NativeClientSdk.NativeClients.DeleteConfiguration(config);
            }
        }
        
        /// <summary>
        /// The U1 marshalling attributes make this bool cross interop as a single byte. The same
        /// pattern appears on the other bool properties.
        /// </summary>
        public bool ContinueOnTlsServerIdentityFailure {
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                return this.continueOnTlsServerIdentityFailure;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set {
                this.continueOnTlsServerIdentityFailure = value;
            }
        }
        
        public SecurityPolicy RevocationCheckPolicy {
            get {
                return this.revocationCheckPolicy;
            }
            set {
                this.revocationCheckPolicy = value;
            }
        }
        
        public string CertificateStoreDirectory {
            get {
                return this.certificateStoreDirectory;
            }
            set {
                this.certificateStoreDirectory = value;
            }
        }
        
        public string CryptographicSalt {
            get {
                return this.cryptographicSalt;
            }
            set {
                this.cryptographicSalt = value;
            }
        }
        
        public bool PrivateTrustStoreEnabled {
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                return this.privateTrustStoreEnabled;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set {
                this.privateTrustStoreEnabled = value;
            }
        }
        
        public bool UsePrivateKeychainForIdentityCertificate {
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                return this.usePrivateKeychainForIdentityCertificate;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set {
                this.usePrivateKeychainForIdentityCertificate = value;
            }
        }
        
        /// <summary>
        /// No range check is applied, so any int, including zero or a negative value, is stored as
        /// given.
        /// </summary>
        public int CertificateRenewalValue {
            get {
                return this.certificateRenewalValue;
            }
            set {
                this.certificateRenewalValue = value;
            }
        }
        
        public bool FIPSModeEnabled {
            [return: MarshalAs(UnmanagedType.U1)]
            get {
                return this.fipsModeEnabled;
            }
            [param: MarshalAs(UnmanagedType.U1)]
            set {
                this.fipsModeEnabled = value;
            }
        }
        
        public TLSProtocolVersion MinimumPermittedTLSProtocolVersion {
            get {
                return this.minimumPermittedTlsProtocolVersion;
            }
            set {
                this.minimumPermittedTlsProtocolVersion = value;
            }
        }
        
        public ScepConfiguration ScepConfiguration {
            get {
                return this.scepConfiguration;
            }
            set {
                this.scepConfiguration = value;
            }
        }
        
        public TrustStoreMode TrustStoreMode {
            get {
                return this.trustStoreMode;
            }
            set {
                this.trustStoreMode = value;
            }
        }
        
        /// <summary>
        /// The getter returns the live list, so callers can add or remove entries in place. The
        /// setter replaces the reference and accepts null.
        /// </summary>
        public System.Collections.Generic.List<string> BlackListedCipherSuites {
            get {
                return this.blackListedCipherSuites;
            }
            set {
                this.blackListedCipherSuites = value;
            }
        }
        
        public int MinimumRsaKeyLength {
            get {
                return this.minimumRsaKeyLength;
            }
            set {
                this.minimumRsaKeyLength = value;
            }
        }
    }

    /// <summary>
    /// Carries a CertificateStoreResult together with a native error code. Neither constructor
    /// shown sets the native code to anything but 0.
    /// </summary>
    public class CertificateStoreException : System.Exception {
        
        private CertificateStoreResult m_ErrorCode;
        
        private int m_nNativeErrorCode;
        
        public CertificateStoreException(CertificateStoreResult result) {
            this.m_ErrorCode = result;
            this.m_nNativeErrorCode = 0;
        }
        
        /// <summary>
        /// Leaves ErrorCode at the enum's zero value and nativeErrorCode at 0.
        /// </summary>
        public CertificateStoreException() {
        }
        
        public CertificateStoreResult ErrorCode {
            get {
                return this.m_ErrorCode;
            }
        }
        
        public int nativeErrorCode {
            get {
                return this.m_nNativeErrorCode;
            }
        }
        
        /// <summary>
        /// Reads the first int of the native result struct and maps it one-to-one onto the managed
        /// enum. Native values 6, 12 and 15 all become Corrupted, and values outside 0 to 18 go to
        /// Module1.abort() before Error is returned. The method reads no instance state; it only
        /// translates the value.
        /// </summary>
        internal unsafe CertificateStoreResult InternalCertificateStoreResultToCertificateStoreResult(clientsdk.CCertificateStoreResult* result) {
            switch (*(int*)result) {
                case 0:
                    return CertificateStoreResult.Error;
                case 1:
                    return CertificateStoreResult.Success;
                case 2:
                    return CertificateStoreResult.BadCertificates;
                case 3:
                    return CertificateStoreResult.InternalError;
                case 4:
                    return CertificateStoreResult.CreateFailed;
                case 5:
                    return CertificateStoreResult.Exists;
                case 6:
                case 12:
                case 15:
                    return CertificateStoreResult.Corrupted;
                case 7:
                    return CertificateStoreResult.BadPrivateKey;
                case 8:
                    return CertificateStoreResult.CryptographicKeyContainerFailure;
                case 9:
                    return CertificateStoreResult.PrivateKeyStorageError;
                case 10:
                    return CertificateStoreResult.PrivateKeyExportFailure;
                case 11:
                    return CertificateStoreResult.Unavailable;
                case 13:
                    return CertificateStoreResult.EncryptionFailure;
                case 14:
                    return CertificateStoreResult.DecryptionFailure;
                case 16:
                    return CertificateStoreResult.InvalidKeyLength;
                case 17:
                    return CertificateStoreResult.InvalidAsymmetricEncryptionAlgorithm;
                case 18:
                    return CertificateStoreResult.InvalidDigestAlgorithm;
                default: {
                    Module1.abort();
                    return CertificateStoreResult.Error;
                }
            }
        }
    }

    /// <summary>
    /// Writes UTF-8 text to a log file. When a write would push the file past the size cap, it
    /// shifts the numbered files up one slot and starts the base file again, dropping the file in
    /// the highest slot.
    /// </summary>
    internal class CircularLogger {
        
        /// <summary>
        /// Always at least 1048576 bytes after construction, because smaller requests are raised to
        /// that floor.
        /// </summary>
        private int m_maxFileLength;
        
        /// <summary>
        /// Always at least 2: the base file plus at least one rotated file.
        /// </summary>
        private int m_maxFileCount;
        
        private string m_fullPath;
        
        private string m_fileDir;
        
        private string m_fileBase;
        
        private string m_fileExt;
        
        /// <summary>
        /// Either 0 or 1. It is added to every index in MakeLogFilename, so a path given as "_1"
        /// keeps its numbering from 1 upward.
        /// </summary>
        private int m_fileOffset;
        
        private bool m_baseFileNumbered;
        
        private System.IO.FileStream m_stream;
        
        public CircularLogger(string path, int maxFileLength, int maxFileCount, System.IO.FileMode mode) {
            int a;
            string b;
            string c;
            string e;
            string n;
            int r;
            int s;
            System.IO.FileMode t;
            System.Guid u;
            // Both limits are clamped. For example, a maxFileLength of 500000 becomes 1048576, and
            // a maxFileCount of 1 becomes 2.
            if ((maxFileLength >= 1048576)) {
                s = maxFileLength;
            }
            else {
                s = 1048576;
            }
            this.m_maxFileLength = s;
            if ((maxFileCount >= 2)) {
                r = maxFileCount;
            }
            else {
                r = 2;
            }
            this.m_maxFileCount = r;
            n = System.IO.Path.GetFullPath(path);
            this.m_fullPath = n;
            this.m_fileDir = System.IO.Path.GetDirectoryName(n);
            this.m_fileBase = System.IO.Path.GetFileNameWithoutExtension(this.m_fullPath);
            this.m_fileExt = System.IO.Path.GetExtension(this.m_fullPath);
            e = this.m_fileBase;
            if ((e == null)) {
                throw new System.ArgumentException("Unable to determine the base filename from the supplied pathname.", "path");
            }
            // A trailing "_0" or "_1" marks the given path as already numbered, and the suffix is
            // stripped from the base. For "app_1.log" the base becomes "app" with offset 1, so
            // index 0 is "app_1.log" and index 1 is "app_2.log". For "app.log", index 0 stays
            // "app.log" and index 1 is "app_1.log".
            if (e.EndsWith("_0", System.StringComparison.Ordinal)) {
                this.m_fileBase = this.m_fileBase.Remove((this.m_fileBase.Length - 2));
                this.m_baseFileNumbered = true;
                this.m_fileOffset = 0;
            }
            else {
                if (this.m_fileBase.EndsWith("_1", System.StringComparison.Ordinal)) {
                    this.m_fileBase = this.m_fileBase.Remove((this.m_fileBase.Length - 2));
                    this.m_baseFileNumbered = true;
                    this.m_fileOffset = 1;
                }
                else {
                    this.m_baseFileNumbered = false;
                    this.m_fileOffset = 0;
                }
            }
            // In the modes that start a fresh log, rotated files at indices 1 to count-1 are
            // deleted so old rotations are not mixed with the new log. The base file is handled by
            // the mode itself.
            if ((((mode == System.IO.FileMode.CreateNew) 
                        || ((mode == System.IO.FileMode.Create) 
                        || (mode == System.IO.FileMode.Truncate))) 
                        && (1 < this.m_maxFileCount))) {
                for (a = 1; (a < this.m_maxFileCount); a = (a + 1)) {
                    c = this.MakeLogFilename(a);
                    if (System.IO.File.Exists(c)) {
                        System.IO.File.Delete(c);
                    }
                }
            }
            try {
                t = mode;
                // Append is opened as OpenOrCreate. The seek to the end after this block then puts
                // new writes after any existing content.
                if ((mode == System.IO.FileMode.Append)) {
                    t = System.IO.FileMode.OpenOrCreate;
                }
                this.m_stream = new System.IO.FileStream(this.m_fullPath, t, System.IO.FileAccess.Write);
            }
            catch (System.IO.IOException ) {
                u = System.Guid.NewGuid();
                this.m_fileBase = (this.m_fileBase + ("_" + u.ToString("", System.Globalization.CultureInfo.InvariantCulture)));
                b = this.MakeLogFilename(0);
                this.m_fullPath = b;
                this.m_stream = new System.IO.FileStream(b, System.IO.FileMode.CreateNew, System.IO.FileAccess.Write);
            }
            this.m_stream.Seek(((long)(0L)), System.IO.SeekOrigin.End);
            System.GC.KeepAlive(this);
        }
        
        /// <summary>
        /// Encodes the text before taking the lock, so that work stays outside the critical
        /// section. Because the lock is the instance itself, outside code that locks the logger
        /// also blocks writers.
        /// </summary>
        public void Write(string logText) {
            var a = System.Text.Encoding.UTF8.GetBytes(logText);
            System.Threading.Monitor.Enter(this);
            try {
                // Rotates when the bytes would pass the cap. For example, with a 1048576 cap, a
                // position of 1048000 and 600 bytes, the total is 1048600, so rotation happens
                // first. A single message larger than the cap is still written whole into the
                // fresh file.
                if (((this.m_stream.Position + a.Length) 
                            > this.m_maxFileLength)) {
                    this.ShuffleFiles();
                }
                this.m_stream.Write(a, ((int)(0)), ((int)(a.Length)));
                // Flushes after every message, so content reaches the file before the lock is
                // released.
                this.m_stream.Flush();
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Must be called with the stream open and under the write lock. It closes the stream, then
        /// walks indices from highest to lowest, so each move target is emptied before it is
        /// refilled. With count 3 and "app.log", app_2 is deleted, app_1 moves to app_2, and
        /// app.log moves to app_1.
        /// </summary>
        private void ShuffleFiles() {
            int a;
            string b;
            string c;
            this.m_stream.Close();
            for (a = (this.m_maxFileCount - 1); (0 < a); a = (a - 1)) {
                b = this.MakeLogFilename(a);
                c = this.MakeLogFilename((a - 1));
                if (System.IO.File.Exists(b)) {
                    System.IO.File.Delete(b);
                }
                if (System.IO.File.Exists(c)) {
                    System.IO.File.Move(c, b);
                }
            }
            // m_fullPath always equals MakeLogFilename(0), including after the GUID fallback, so
            // the base slot has just been vacated. CreateNew would throw if another file had taken
            // that name in the meantime.
            this.m_stream = new System.IO.FileStream(this.m_fullPath, System.IO.FileMode.CreateNew, System.IO.FileAccess.Write);
        }
        
        /// <summary>
        /// Builds the path for slot index as base, underscore, offset plus index, then extension.
        /// The number is left out only for index 0 of an unnumbered base, which gives back the
        /// original file name.
        /// </summary>
        private string MakeLogFilename(int index) {
            string a;
            string b;
            a = "{0}_{1}{2}";
            if (((index == 0) 
                        && !this.m_baseFileNumbered)) {
                a = "{0}{2}";
            }
            b = System.IO.Path.Combine(this.m_fileDir, string.Format(a, this.m_fileBase, (this.m_fileOffset + index), this.m_fileExt));
            System.GC.KeepAlive(this);
            return b;
        }
    }

    /// <summary>
    /// Immutable carrier for one log message: its level, tag and text, all fixed at construction.
    /// </summary>
    public class LogMessageEventArgs : System.EventArgs {
        
        private LogLevel m_Level;
        
        private string m_Tag;
        
        private string m_Message;
        
        public LogMessageEventArgs(LogLevel level, string tag, string message) {
            this.m_Level = level;
            this.m_Tag = tag;
            this.m_Message = message;
        }
        
        public LogLevel Level {
            get {
                return this.m_Level;
            }
        }
        
        public string Tag {
            get {
                return this.m_Tag;
            }
        }
        
        public string Message {
            get {
                return this.m_Message;
            }
        }
    }

    /// <summary>
    /// A snapshot of collaboration media statistics, copied once from native memory. All properties
    /// are read-only, so the values never change after construction.
    /// </summary>
    public class CollaborationStatistics {
        
        private long m_resolutionWidth;
        
        private long m_resolutionHeight;
        
        private long m_actualFrameRate;
        
        private string m_codec;
        
        private long m_rttMs;
        
        private long m_actualBitRate;
        
        private long m_targetBitRate;
        
        private long m_jitterMillis;
        
        private long m_packetLossCount;
        
        private long m_packetLossPercentage;
        
        public long ResolutionWidth {
            get {
                return this.m_resolutionWidth;
            }
        }
        
        public long ResolutionHeight {
            get {
                return this.m_resolutionHeight;
            }
        }
        
        public long ActualFrameRate {
            get {
                return this.m_actualFrameRate;
            }
        }
        
        public string Codec {
            get {
                return this.m_codec;
            }
        }
        
        public long RoundTripTimeMilliseconds {
            get {
                return this.m_rttMs;
            }
        }
        
        public long ActualBitRate {
            get {
                return this.m_actualBitRate;
            }
        }
        
        public long TargetBitRate {
            get {
                return this.m_targetBitRate;
            }
        }
        
        public long JitterBufferMilliseconds {
            get {
                return this.m_jitterMillis;
            }
        }
        
        public long PacketLossCount {
            get {
                return this.m_packetLossCount;
            }
        }
        
        public long PacketLossPercentage {
            get {
                return this.m_packetLossPercentage;
            }
        }
        
        /// <summary>
        /// Reads each value at a fixed byte offset of the native struct. These offsets must match
        /// the native layout exactly, and any change there silently misreads every later field. The
        /// codec is an STL string at offset 24, converted by Module1.STLStringToString, and the
        /// numeric fields resume at offset 48.
        /// </summary>
        internal unsafe CollaborationStatistics(clientsdk.CCollaborationStatistics* details) {
            this.m_resolutionWidth = *(long*)details;
            this.m_resolutionHeight = *(long*)((byte*)details + 8);
            this.m_actualFrameRate = *(long*)((byte*)details + 16);
            this.m_codec = Module1.STLStringToString((std.StlString*)((byte*)details + 24));
            this.m_rttMs = *(long*)((byte*)details + 48);
            this.m_actualBitRate = *(long*)((byte*)details + 56);
            this.m_targetBitRate = *(long*)((byte*)details + 64);
            this.m_jitterMillis = *(long*)((byte*)details + 72);
            this.m_packetLossCount = *(long*)((byte*)details + 80);
            this.m_packetLossPercentage = *(long*)((byte*)details + 88);
        }
    }

    public class CollaborationReceiveStatistics : CollaborationStatistics {
        
        /// <summary>
        /// Passes the native pointer unchanged to the base constructor, which copies the shared
        /// statistics. This constructor adds no reads of its own.
        /// </summary>
        internal unsafe CollaborationReceiveStatistics(clientsdk.CCollaborationStatistics* details) : base(details) {
        }
        
        private int m_frameCount;
        
        private int m_frameLossPercentage;
        
        private int m_queueSize;
        
        public int FrameCount {
            get {
                return this.m_frameCount;
            }
        }
        
        public int FrameLossPercentage {
            get {
                return this.m_frameLossPercentage;
            }
        }
        
        public int QueueSize {
            get {
                return this.m_queueSize;
            }
        }
    }
}
