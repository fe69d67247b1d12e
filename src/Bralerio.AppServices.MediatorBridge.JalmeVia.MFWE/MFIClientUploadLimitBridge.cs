/*
 * Routes client limit upload work to a single MFIClientLimitUploadBL, created lazily from the
 * DataLib supplied at construction. The work covers file structure definitions, uploaded limit
 * rows, pending logs and ledger entries. Every public method first calls CreateBLInstance, then
 * forwards its arguments and returns the business result. The try blocks only rethrow, so
 * exceptions reach the caller as thrown. Because the business object is cached, all calls on one
 * bridge share it.
 */
using System;
using Bralerio.AppServices.IBridge.JalmeVia.MFWE;
using System.Data;
using Bralerio.AppServices.BusinessLogic.JalmeVia.MFWE;
using Bralerio.Shared.DataAccess;
using Bralerio.Shared;

namespace Bralerio.AppServices.MediatorBridge.JalmeVia.MFWE
{
    public class MFIClientUploadLimitBridge : IMFIClientLimitUploadBridge
    {
        /// <summary>
        /// Null until the first public call; CreateBLInstance fills it once and it is reused
        /// afterwards.
        /// </summary>
        MFIClientLimitUploadBL ClientLimitUploadBL = null;

        DataLib dataLibrary = null;

        public MFIClientUploadLimitBridge(DataLib datalib)
        {
            try
            {
                dataLibrary = datalib;
            }
            catch { throw; }
        }

        /// <summary>
        /// The null check keeps one business object per bridge. Without it, every call would build
        /// a new one and lose whatever state the previous one held.
        /// </summary>
        private void CreateBLInstance()
        {
            try
            {
                if (ClientLimitUploadBL == null)
                {
                    ClientLimitUploadBL = new MFIClientLimitUploadBL(dataLibrary);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public bool SaveFileStructure(DataTable dtFileStructure)
        {
            try
            {
                CreateBLInstance();
                return ClientLimitUploadBL.SaveFileStructure(dtFileStructure);
            }
            catch { throw; }
            finally { }
        }


        /// <summary>
        /// The ref parameter is handed straight to the business method. Anything it writes to
        /// output is visible to the caller once control returns, whatever the bool result.
        /// </summary>
        public bool SaveClientLimitUploadFile(DataTable dtClientLimit, ref string output)
        {
            try
            {
                CreateBLInstance();
                return ClientLimitUploadBL.SaveClientLimitUploadFile(dtClientLimit, ref output);
            }
            catch
            {
                throw;
            }
            finally { }
        }
        /// <summary>
        /// GetDetailsData and ValidateMFIOrder take a DBParameters bundle rather than typed
        /// arguments. The caller must fill in the names and values the business layer expects;
        /// nothing is checked here.
        /// </summary>
        public DataTable GetDetailsData(DBParameters parameters)
        {
            try
            {
                CreateBLInstance();
                return ClientLimitUploadBL.GetDetailsData(parameters);
            }
            catch { throw; }
            finally { }
        }
        public DataTable GetStructureDataByID(int StruID)
        {
            try
            {
                CreateBLInstance();
                return ClientLimitUploadBL.GetStructureDataByID(StruID);
            }
            catch { throw; }
            finally { }
        }
        public DataTable GetStructureData()
        {
            try
            {
                CreateBLInstance();
                return ClientLimitUploadBL.GetStructureData();
            }
            catch { throw; }
            finally { }
        }

        /// <summary>
        /// Deletes are by ID only: a structure by StruID, limit data by LedgID. The bool result is
        /// passed back unchanged.
        /// </summary>
        public bool DeleteFileStructure(int StruID)
        {
            try
            {
                CreateBLInstance();
                return ClientLimitUploadBL.DeleteFileStructure(StruID);
            }
            catch { throw; }
            finally { }
        }
        public bool DeleteClientUploadLimitData(int LedgID)
        {
            try
            {
                CreateBLInstance();
                return ClientLimitUploadBL.DeleteClientUploadLimitData(LedgID);
            }
            catch { throw; }
            finally { }
        }
        public bool ValidateMFIOrder(DBParameters parameters)
        {
            try
            {
                CreateBLInstance();
                return ClientLimitUploadBL.ValidateMFIOrder(parameters);
            }
            catch { throw; }
            finally { }
        }

        /// <summary>
        /// Pending-log variant of SaveClientLimitUploadFile with the same ref output behaviour;
        /// GetPendingLogData below goes through the same cached business object.
        /// </summary>
        public bool SaveClientLimitUploadFile_PendingLog(DataTable dtClientLimit, ref string output)
        {
            try
            {
                CreateBLInstance();
                return ClientLimitUploadBL.SaveClientLimitUploadFile_PendingLog(dtClientLimit, ref output);
            }
            catch { throw; }
            finally { }
        }

        public DataTable GetPendingLogData()
        {
            try
            {
                CreateBLInstance();
                return ClientLimitUploadBL.GetPendingLogData();
            }
            catch { throw; }
            finally { }
        }

        public bool SaveClieLedgEntry(DBParameters parameters)
        {
            try
            {
                CreateBLInstance();
                return ClientLimitUploadBL.SaveClieLedgEntry(parameters);
            }
            catch { throw; }
            finally { }
        }

        public DataTable GetLedgerAmountByCustRegiID(int CustRegiID)
        {
            try
            {
                CreateBLInstance();
                return ClientLimitUploadBL.GetLedgerAmountByCustRegiID(CustRegiID);
            }
            catch { throw; }
            finally { }
        }
    }
}
