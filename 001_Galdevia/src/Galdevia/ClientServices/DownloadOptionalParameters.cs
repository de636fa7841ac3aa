namespace Galdevia.ClientServices
{
  /// <summary>
  /// Definition of the class <see cref="DownloadOptionalParameters" />
  /// </summary>
  public class DownloadOptionalParameters
  {
    /// <summary>
    /// Entity tag to send with the request so the server can answer not modified.
    /// </summary>
    public string ETag { get; set; }
  }
}
