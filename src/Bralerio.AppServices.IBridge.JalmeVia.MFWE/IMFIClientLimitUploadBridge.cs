/*
 * Declares file-structure, client-limit upload, pending-log and ledger operations for MFI client
 * limits.
 */
using System.Data;
using Bralerio.Shared;

namespace Bralerio.AppServices.IBridge.JalmeVia.MFWE
{
    public interface IMFIClientLimitUploadBridge
    {
        bool SaveFileStructure(DataTable dtFileStructure);
        /// <summary>
        /// Because output is a ref parameter, the implementation can overwrite the caller's string
        /// alongside the bool it returns.
        /// </summary>
        bool SaveClientLimitUploadFile(DataTable dtClientLimit, ref string output);
        DataTable GetDetailsData(DBParameters parameters);
        DataTable GetStructureDataByID(int StruID);
        DataTable GetStructureData();
        bool DeleteFileStructure(int StruID);
        bool DeleteClientUploadLimitData(int LedgID);
        bool ValidateMFIOrder(DBParameters parameters);
        bool SaveClientLimitUploadFile_PendingLog(DataTable dtClientLimit, ref string output);
        DataTable GetPendingLogData();
        bool SaveClieLedgEntry(DBParameters parameters);
        DataTable GetLedgerAmountByCustRegiID(int CustRegiID);
    }
}
