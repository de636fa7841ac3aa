using Galdevia.ClientServices.Solution;

namespace Galdevia.ClientServices
{
  /// <summary>
  /// Definition of the class <see cref="DownloadServiceErrorEventArgs"/>.
  /// </summary>
  public class DownloadServiceErrorEventArgs : ProtocolEventArgs
  {
    /// <summary>
    /// Only read here; no code in this class assigns it.
    /// </summary>
    private DownloadServiceError m_Error;

    /// <summary>
    /// Gets detailed error information regarding the event.
    /// </summary>
    public DownloadServiceError Error
    { 
      get { return m_Error; }
    }
  }
}
