/*
 * Receives success callbacks from the native client SDK for data-transfer requests and passes
 * their results to managed completion delegates. Each callback reads the handler stored behind the
 * opaque pContext, then deletes the managed connection tied to that context. If a handler was
 * registered, the callback converts the native payload and result arguments to managed values and
 * invokes the handler with a null error. When the native result is marked not-modified, the
 * handler gets null data instead of converted data. Every callback ends with GC.KeepAlive, so the
 * service object stays reachable until the callback returns.
 */
using System;
using System.IO;
using System.Security.Permissions;
using clientsdk;
using std;
using Galdevia.ClientServices.Solution;

namespace Galdevia.ClientServices
{
  using COMPLETIONHANDLER = DataTransferService.DataTransferCompletionHandler;
  using DATACOMPLETIONHANDLER = DataTransferService.DataTransferWithDataCompletionHandler<byte[]>;
  using TEXTCOMPLETIONHANDLER = DataTransferService.DataTransferWithDataCompletionHandler<string>;
  using FILECOMPLETIONHANDLER = DataTransferService.DataTransferWithDataCompletionHandler<FileInfo>;
  using DATARETRIEVAL = std.RetrievedByteVector;
  using TEXTDATARETRIEVAL = std.StlString;
  using FILEINFO = std.StlString;
  using CONTEXTWRAPPER = Solution.ContextWrapper<clientsdk.tag_HostContext>;

  public partial class DataTransferService
  {
    private readonly DataTransferServicePointer m_pService;

    internal unsafe void OnRetrieveDataFromUrlSuccessful(DATARETRIEVAL* dataRetrieval, CDataTransferResultArgs* resultArgs, void* pContext)
    {
      // Read the handler before the next line deletes the managed connection for pContext, so the
      // read comes ahead of the teardown of that context.
      DATACOMPLETIONHANDLER success = CONTEXTWRAPPER.GetSuccessHandler<DATACOMPLETIONHANDLER, clientsdk.CCallServices_RetrieveDataFromUrl_Contexter>(pContext);
      CONTEXTWRAPPER.DeleteManagedConnection<clientsdk.CCallServices_RetrieveDataFromUrl_Contexter>(pContext);
      // When no handler was registered nothing is invoked, but the connection for the context has
      // already been deleted either way.
      if (success != null)
      {
        byte[] result = null;
        // When the result is not-modified, no body is copied and the handler receives null.
        // Callers must check resultArgs.IsNotModified to tell this apart from other null data.
        if (resultArgs->IsNotModified)
        {
          result = null;
        }
        else
        {
          byte[] bytes = null;
          // Fill bytes from the native byte vector. It starts as null and is assigned through ref.
          PlatformInterop.STLArrayToArray(dataRetrieval, ref bytes);
          result = bytes;
        }
        // The error argument is always null on this success path. The native result arguments are
        // converted by CreateDataTransferResultArgs.
        success(result, CreateDataTransferResultArgs(resultArgs), null);
      }
      GC.KeepAlive(this);
    }

    internal unsafe void OnRetrieveTextFromUrlSuccessful(TEXTDATARETRIEVAL* textData, CDataTransferResultArgs* resultArgs, void* pContext)
    {
      TEXTCOMPLETIONHANDLER success = CONTEXTWRAPPER.GetSuccessHandler<TEXTCOMPLETIONHANDLER, clientsdk.CCallServices_RetrieveTextFromUrl_Contexter>(pContext);
      CONTEXTWRAPPER.DeleteManagedConnection<clientsdk.CCallServices_RetrieveTextFromUrl_Contexter>(pContext);
      if (success != null)
      {
        string stringTextData = null;
        // Text is converted only when the result is modified. Otherwise the handler receives null.
        if (!resultArgs->IsNotModified)
        {
          stringTextData = PlatformInterop.STLStringToString(textData);
        }
        success(stringTextData, CreateDataTransferResultArgs(resultArgs), null);
      }
      GC.KeepAlive(this);
    }

    internal unsafe void OnDownloadFileFromUrlSuccessful(FILEINFO* filePath, CDataTransferResultArgs* resultArgs, void* pContext)
    {
      FILECOMPLETIONHANDLER success = CONTEXTWRAPPER.GetSuccessHandler<FILECOMPLETIONHANDLER, clientsdk.CCallServices_DownloadFileFromUrl_Contexter>(pContext);
      CONTEXTWRAPPER.DeleteManagedConnection<clientsdk.CCallServices_DownloadFileFromUrl_Contexter>(pContext);
      if (success != null)
      {
        FileInfo fileInfo = null;
        if (resultArgs->IsNotModified)
        {
          fileInfo = null;
        }
        else
        {
          // The native string is treated as a path. Building a FileInfo does not check that the
          // file exists.
          fileInfo = new FileInfo(PlatformInterop.STLStringToString(filePath));
        }
        success(fileInfo, CreateDataTransferResultArgs(resultArgs), null);
      }
      GC.KeepAlive(this);
    }

    #region CDataTransferService4 members

    /// <summary>
    /// This completion carries no payload, so only the converted result arguments and a null error
    /// reach the handler.
    /// </summary>
    internal unsafe void OnUploadFileToDestinationSuccessful(CDataTransferResultArgs* resultArgs, void* pContext)
    {
      var success = CONTEXTWRAPPER.GetSuccessHandler<COMPLETIONHANDLER, clientsdk.CCallServices_DownloadFileFromUrl_Contexter>(pContext);
      CONTEXTWRAPPER.DeleteManagedConnection<clientsdk.CCallServices_DownloadFileFromUrl_Contexter>(pContext);
      if (success != null)
      {
        success(CreateDataTransferResultArgs(resultArgs), null);
      }
      GC.KeepAlive(this);
    }

    internal unsafe void OnRemoveFileFromServerSuccessful(CDataTransferResultArgs* resultArgs, void* pContext)
    {
      var success = CONTEXTWRAPPER.GetSuccessHandler<COMPLETIONHANDLER, clientsdk.CCallServices_DownloadFileFromUrl_Contexter>(pContext);
      CONTEXTWRAPPER.DeleteManagedConnection<clientsdk.CCallServices_DownloadFileFromUrl_Contexter>(pContext);
      if (success != null)
      {
        success(CreateDataTransferResultArgs(resultArgs), null);
      }
      GC.KeepAlive(this);
    }
    #endregion

    /// <summary>
    /// Signature for completions without a payload. The success callbacks here always pass null for
    /// error.
    /// </summary>
    public delegate void DataTransferCompletionHandler(DataTransferResultArgs resultArgs, DataTransferServiceErrorEventArgs error);

    /// <summary>
    /// Generic completion signature. Data is null when resultArgs reports not-modified.
    /// </summary>
    public delegate void DataTransferWithDataCompletionHandler<T>(T data, DataTransferResultArgs resultArgs, DataTransferServiceErrorEventArgs error);
  }
}
