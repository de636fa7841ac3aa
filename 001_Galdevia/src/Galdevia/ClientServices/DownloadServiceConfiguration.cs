using Galdevia.ClientServices.Solution;

namespace Galdevia.ClientServices
{
  /// <summary>
  /// Definition of the class <see cref="DownloadServiceConfiguration"/>.
  /// </summary>
  public class DownloadServiceConfiguration
  {
    /// <summary>
    /// Credential provider to be used by the download service.
    /// </summary>
    public ICredentialProvider CredentialProvider { get; set; }

    /// <summary>
    /// Authentication method preferences such as NTLM, Kerberos, Basic, Digest, etc. to be used by the download service.
    /// </summary>
    public AuthenticationMethod[] AuthenticationMethodPreferences { get; set; }
  }
}
