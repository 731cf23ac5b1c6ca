/*
 * Declares the remote-side document contract: downloading, uploading and converting FxDocument
 * objects into Document records, with errors exposed through LastError.
 */
using TALMEVEL.CAPI;
using TALMEVEL.CAPI.ErrorHandling;
using TALMEVEL.CAPI.Types;
using TALMEVEL.SQL.DomainModel;
using System;

namespace TALMEVEL.Worker.Global.FX.Doc
{
    public interface IclsMain
    {
        /// <summary>
        /// When omitted, version defaults to -1 and errorHandlingType to NONE.
        /// </summary>
        bool DownloadDoc(Document doc, int version = -1, ErrorHandlingType errorHandlingType = ErrorHandlingType.NONE);

        Document GetDocumentFromFxDocument(FxDocument fxDoc, ErrorHandlingType errorHandlingType = ErrorHandlingType.NONE);

        Guid UploadDoc(Document doc, ErrorHandlingType errorHandlingType = ErrorHandlingType.NONE);

        SyncErrorWrapper LastError { get; }
    }
}
