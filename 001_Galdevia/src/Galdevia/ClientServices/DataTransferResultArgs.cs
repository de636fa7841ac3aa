using System;
using Galdevia.ClientServices.Solution;

namespace Galdevia.ClientServices
{
  /// <summary>
  /// Definition of the class <see cref="DataTransferResultArgs" />
  /// </summary>
  public class DataTransferResultArgs
  {
    /// <summary>
    /// Entity tag reported for the transfer; a caller can keep it to make a later request
    /// conditional.
    /// </summary>
    public string ETag { get; set; }

    /// <summary>
    /// When true, the data-carrying completion handlers receive null instead of content.
    /// </summary>
    public bool IsNotModified { get; set; }
    
    public Uri ActualLocationURL { get; set; }

    public bool IsMovedPermanently { get; set; }
  }
}
