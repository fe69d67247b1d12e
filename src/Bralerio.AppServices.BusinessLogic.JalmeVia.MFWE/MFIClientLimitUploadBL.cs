/*
 * Wraps a DataLib for client-limit uploads. The bulk saves hand a table's rows to ForEachRow and
 * treat a count above zero as success, while the other methods forward one id or a DBParameters
 * set to a named procedure. Both upload saves share SaveRows, which also writes a count summary
 * into the caller's output string.
 */
using System.Data;
using Bralerio.Shared;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.JalmeVia.MFWE
{
    public class MFIClientLimitUploadBL
    {
        private readonly DataLib dataLibrary;

        public MFIClientLimitUploadBL(DataLib dataLib)
        {
            dataLibrary = dataLib;
        }

        /// <summary>
        /// Uses the same above-zero test as SaveRows but writes no summary text.
        /// </summary>
        public bool SaveFileStructure(DataTable dtFileStructure)
        {
            return dataLibrary.ForEachRow("SaveFileStructure", dtFileStructure.Rows) > 0;
        }

        public bool SaveClientLimitUploadFile(DataTable dtClientLimit, ref string output)
        {
            return SaveRows("SaveClientLimitUploadFile", dtClientLimit, ref output);
        }

        public DataTable GetDetailsData(DBParameters parameters)
        {
            return dataLibrary.GetDataTable("GetDetailsData_MFI", parameters);
        }

        public DataTable GetStructureDataByID(int StruID)
        {
            return dataLibrary.GetDataTable("GetStructureDataByID", StruID);
        }

        public DataTable GetStructureData()
        {
            return dataLibrary.GetDataTable("GetStructureData");
        }

        public bool DeleteFileStructure(int StruID)
        {
            return dataLibrary.GetValue<bool>("DeleteFileStructure", StruID);
        }

        public bool DeleteClientUploadLimitData(int LedgID)
        {
            return dataLibrary.GetValue<bool>("DeleteClientUploadLimitData", LedgID);
        }

        public bool ValidateMFIOrder(DBParameters parameters)
        {
            return dataLibrary.GetValue<bool>("ValidateMFIOrder", parameters);
        }

        /// <summary>
        /// Differs from SaveClientLimitUploadFile only in the procedure name passed to SaveRows.
        /// </summary>
        public bool SaveClientLimitUploadFile_PendingLog(DataTable dtClientLimit, ref string output)
        {
            return SaveRows("SaveClientLimitUploadFile_PendingLog", dtClientLimit, ref output);
        }

        public DataTable GetPendingLogData()
        {
            return dataLibrary.GetDataTable("GetPendingLogData");
        }

        public bool SaveClieLedgEntry(DBParameters parameters)
        {
            return dataLibrary.GetValue<bool>("SaveClieLedgEntry", parameters);
        }

        public DataTable GetLedgerAmountByCustRegiID(int CustRegiID)
        {
            return dataLibrary.GetDataTable("GetLedgerAmountByCustRegiID", CustRegiID);
        }

        /// <summary>Saves each row; output tells how many of them were saved.</summary>
        private bool SaveRows(string procName, DataTable rows, ref string output)
        {
            // The caller's output is replaced once ForEachRow returns. With two rows and a count
            // of 2 it becomes "2 of 2 rows saved" and the method returns true; a count of 0 gives
            // "0 of 2 rows saved" and false.
            int saved = dataLibrary.ForEachRow(procName, rows.Rows);
            output = saved + " of " + rows.Rows.Count + " rows saved";
            return saved > 0;
        }
    }
}
