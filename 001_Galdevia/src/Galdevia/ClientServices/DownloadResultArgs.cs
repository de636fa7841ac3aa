using System;
using Galdevia.ClientServices.Solution;

namespace Galdevia.ClientServices
{
  /// <summary>
  /// Definition of the class <see cref="DownloadResultArgs" />
  /// </summary>
  public class DownloadResultArgs
  {
    /// <summary>
    /// Entity tag returned by the server for the downloaded resource.
    /// </summary>
    public string ETag { get; set; }

    /// <summary>
    /// When true, the with-parameters handlers receive null content.
    /// </summary>
    public bool IsNotModified { get; set; }
    
    /// <summary>
    /// Location the content was actually fetched from, which can differ from the requested URL
    /// after a redirect.
    /// </summary>
    public Uri ActualLocationURL { get; set; }

    public bool IsMovedPermanently { get; set; }
  }
}
