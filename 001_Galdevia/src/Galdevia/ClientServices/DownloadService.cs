/*
 * Passes native download-service completions to managed delegates for byte, text and file
 * downloads, each in a plain form and a with-parameters form. Every callback takes its handler
 * from pContext and deletes that context's managed connection. It invokes the handler only when
 * one exists, always with a null error. The plain forms convert the native payload without
 * conditions and pass no result arguments. The with-parameters forms also convert
 * CDownloadResultArgs, and they pass null data when the result is marked not-modified.
 */
using System;
using System.IO;
using clientsdk;
using std;
using Galdevia.ClientServices.Solution;

namespace Galdevia.ClientServices
{
  using BYTEDOWNLOADRESULT = DownloadService.DownloadCompletionHandler<byte[]>;
  using BYTEDOWNLOADRESULTWITHPARAMS = DownloadService.DownloadWithParametersCompletionHandler<byte[]>;
  using TEXTDOWNLOADRESULT = DownloadService.DownloadCompletionHandler<string>;
  using TEXTDOWNLOADRESULTWITHPARAMS = DownloadService.DownloadWithParametersCompletionHandler<string>;
  using FILEDOWNLOADRESULT = DownloadService.DownloadCompletionHandler<FileInfo>;
  using FILEDOWNLOADRESULTWITHPARAMS = DownloadService.DownloadWithParametersCompletionHandler<FileInfo>;
  using PATH = std.StlString;
  using DATARETRIEVAL = std.RetrievedByteVector;
  using TEXTDATARETRIEVAL = std.StlString;
  using WITHPARAM_DATARETRIEVAL = std.RetrievedByteVector;
  using WITHPARAM_TEXTDATARETRIEVAL = std.StlString;
  using CONTEXTWRAPPER = Solution.ContextWrapper<clientsdk.tag_HostContext>;

  public partial class DownloadService
  {
    private readonly DownloadServicePointer m_pDownloadService;

    internal unsafe void OnRetrieveDataFromUrlSuccessful(DATARETRIEVAL* dataRetrieval, ulong unRequestId, void* pContext)
    {
      // Get the handler before DeleteManagedConnection runs on pContext. That context is not
      // touched again after the deletion.
      BYTEDOWNLOADRESULT success = CONTEXTWRAPPER.GetSuccessHandler<BYTEDOWNLOADRESULT, clientsdk.CDownloadServices_RetrieveDataFromUrl_Contexter>(pContext);
      CONTEXTWRAPPER.DeleteManagedConnection<clientsdk.CDownloadServices_RetrieveDataFromUrl_Contexter>(pContext);

      if (success != null)
      {
        byte[] downloadedData = null;

        byte[] bytes = null;
        // The plain form has no result arguments and no not-modified case, so the native vector is
        // always copied.
        PlatformInterop.STLArrayToArray(dataRetrieval, ref bytes);
        downloadedData = bytes;

        // The plain handler has no result-args parameter. Its second argument is the error, which
        // is null on success.
        success(downloadedData, null);
      }
      GC.KeepAlive(this);
    }

    internal unsafe void OnRetrieveDataFromUrlWithParamsSuccessful(WITHPARAM_DATARETRIEVAL* dataRetrieval, CDownloadResultArgs* downloadResultArgs, ulong unRequestId, void* pContext)
    {
      BYTEDOWNLOADRESULTWITHPARAMS success = CONTEXTWRAPPER.GetSuccessHandler<BYTEDOWNLOADRESULTWITHPARAMS, clientsdk.CDownloadServices_RetrieveDataFromUrlWithParams_Contexter>(pContext);
      CONTEXTWRAPPER.DeleteManagedConnection<clientsdk.CDownloadServices_RetrieveDataFromUrlWithParams_Contexter>(pContext);

      if (success != null)
      {
        byte[] downloadedData = null;
        // A not-modified result skips the copy and hands the handler null data. Callers can tell
        // this case apart only through resultArgs.IsNotModified.
        if (downloadResultArgs->IsNotModified)
        {
          downloadedData = null;
        }
        else
        {
          byte[] bytes = null;
          PlatformInterop.STLArrayToArray(dataRetrieval, ref bytes);
          downloadedData = bytes;
          
        }
        // The native result arguments are converted by CreateDownloadResultArgs and passed with a
        // null error.
        success(downloadedData, CreateDownloadResultArgs(downloadResultArgs), null);
      }
      GC.KeepAlive(this);
    }

    internal unsafe void OnRetrieveTextFromUrlSuccessful(TEXTDATARETRIEVAL* textData, ulong unRequestId, void* pContext)
    {
      TEXTDOWNLOADRESULT success = CONTEXTWRAPPER.GetSuccessHandler<TEXTDOWNLOADRESULT, clientsdk.CDownloadServices_RetrieveTextFromUrl_Contexter>(pContext);
      CONTEXTWRAPPER.DeleteManagedConnection<clientsdk.CDownloadServices_RetrieveTextFromUrl_Contexter>(pContext);
      if (success != null)
      {
        // Text is converted directly, because this form has no result arguments to report
        // not-modified.
        success(PlatformInterop.STLStringToString(textData), null);
      }
      GC.KeepAlive(this);
    }

    internal unsafe void OnRetrieveTextFromUrlWithParamsSuccessful(WITHPARAM_TEXTDATARETRIEVAL* textData, CDownloadResultArgs* downloadResultArgs, ulong unRequestId, void* pContext)
    {
      TEXTDOWNLOADRESULTWITHPARAMS success = CONTEXTWRAPPER.GetSuccessHandler<TEXTDOWNLOADRESULTWITHPARAMS, clientsdk.CDownloadServices_RetrieveTextFromUrlWithParams_Contexter>(pContext);
      CONTEXTWRAPPER.DeleteManagedConnection<clientsdk.CDownloadServices_RetrieveTextFromUrlWithParams_Contexter>(pContext);
      if (success != null)
      {
        string stringTextData = null;
        // Text is converted only for a modified result. Otherwise the handler receives null.
        if (!downloadResultArgs->IsNotModified)
        {
          stringTextData = PlatformInterop.STLStringToString(textData);
        }
        success(stringTextData, CreateDownloadResultArgs(downloadResultArgs), null);
      }
      GC.KeepAlive(this);
    }

    internal unsafe void OnDownloadFileFromUrlSuccessful(PATH* filePath, ulong unRequestId, void* pContext)
    {
      FILEDOWNLOADRESULT success = CONTEXTWRAPPER.GetSuccessHandler<FILEDOWNLOADRESULT, clientsdk.CDownloadServices_DownloadFileFromUrl_Contexter>(pContext);
      CONTEXTWRAPPER.DeleteManagedConnection<clientsdk.CDownloadServices_DownloadFileFromUrl_Contexter>(pContext);

      if (success != null)
      {
        // The native string is used as a file path. The FileInfo built from it does not check that
        // the file exists.
        success(new FileInfo(PlatformInterop.STLStringToString(filePath)), null);
      }
      GC.KeepAlive(this);
    }

    internal unsafe void OnDownloadFileFromUrlWithParamsSuccessful(PATH* filePath, CDownloadResultArgs* downloadResultArgs, ulong unRequestId, void* pContext)
    {
      FILEDOWNLOADRESULTWITHPARAMS success = CONTEXTWRAPPER.GetSuccessHandler<FILEDOWNLOADRESULTWITHPARAMS, clientsdk.CDownloadServices_DownloadFileFromUrlWithParams_Contexter>(pContext);
      CONTEXTWRAPPER.DeleteManagedConnection<clientsdk.CDownloadServices_DownloadFileFromUrlWithParams_Contexter>(pContext);

      if (success != null)
      {
        FileInfo fileInfo = null;
        // A not-modified result yields a null FileInfo rather than a path to the file.
        if (downloadResultArgs->IsNotModified)
        {
          fileInfo = null;
        }
        else
        {
          fileInfo = new FileInfo(PlatformInterop.STLStringToString(filePath));
        }
        success(fileInfo, CreateDownloadResultArgs(downloadResultArgs), null);
      }
      GC.KeepAlive(this);
    }

    /// <summary>
    /// Plain completion signature with only data and error. The success callbacks always pass null
    /// for error.
    /// </summary>
    public delegate void DownloadCompletionHandler<T>(T downloaded, DownloadServiceErrorEventArgs error);

    /// <summary>
    /// Completion signature that adds DownloadResultArgs. When the result is not-modified,
    /// downloaded is null.
    /// </summary>
    public delegate void DownloadWithParametersCompletionHandler<T>(T downloaded, DownloadResultArgs resultArgs, DownloadServiceErrorEventArgs error);
  }
}
