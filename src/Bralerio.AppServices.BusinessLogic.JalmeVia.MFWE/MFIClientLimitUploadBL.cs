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

        public bool SaveFileStructure(DataTable dtFileStructure)
        {
            return dataLibrary.ForEachRow("SaveFileStructure", dtFileStructure.Rows) > 0;
        }

        public bool SaveClientLimitUploadFile(DataTable dtClientLimit, ref string output)
        {
            int saved = dataLibrary.ForEachRow("SaveClientLimitUploadFile", dtClientLimit.Rows);
            output = saved + " of " + dtClientLimit.Rows.Count + " rows saved";
            return saved > 0;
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

        public bool SaveClientLimitUploadFile_PendingLog(DataTable dtClientLimit, ref string output)
        {
            int saved = dataLibrary.ForEachRow("SaveClientLimitUploadFile_PendingLog", dtClientLimit.Rows);
            output = saved + " of " + dtClientLimit.Rows.Count + " rows saved";
            return saved > 0;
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
    }
}
