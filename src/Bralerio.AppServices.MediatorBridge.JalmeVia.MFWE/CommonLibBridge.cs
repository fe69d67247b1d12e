/*
 * Forwards each call to CommonLibBL. The calls are shared lookups and settings for a subdomain or
 * client group: group names, NAV dates, default views, header details, admin login and password,
 * documents and support details. Every method builds a fresh CommonLibBL from the stored DataLib,
 * so no business-object state survives between calls and the DataLib reference is the only shared
 * state. Results and exceptions from the business layer reach the caller unchanged.
 */
using System.Data;
using Bralerio.AppServices.BusinessLogic.JalmeVia.MFWE;
using Bralerio.AppServices.IBridge.JalmeVia.MFWE;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.MediatorBridge.JalmeVia.MFWE
{
    public class CommonLibBridge : ICommonLibBridge
    {
        /// <summary>
        /// Set only by the constructor and handed to each CommonLibBL the methods create, so every
        /// call uses the same data access object.
        /// </summary>
        DataLib dataLibrary = null;
       
        public CommonLibBridge(DataLib datalib)
        {
            try
            {
                dataLibrary = datalib;
            }
            catch { throw; }

        }
        #region IBridge Members       

        public string GetSubDomainImagePath(string subDomain)
        {
            return null;
        }

        /// <summary>
        /// Each method below follows this pattern: a new business object per call, then its result
        /// returned as is. Nothing one call leaves in a business object can affect the next.
        /// </summary>
        public DataTable GetDistributorDetails(string subdomain)
        {
            CommonLibBL commonBL = new CommonLibBL(dataLibrary);
            return commonBL.GetDistributorDetails(subdomain);
        }

        public string GetGroupName(string dbName, int grouID)
        {
            CommonLibBL commonBL = new CommonLibBL(dataLibrary);
            return commonBL.GetGroupName(dbName, grouID);
        }

        public DataTable GetGroupDetails(string dbName, int grouID)
        {
            CommonLibBL commonBL = new CommonLibBL(dataLibrary);
            return commonBL.GetGroupDetails(dbName, grouID);
        }

        public string GetLastNAVDate(string dbName)
        {
            CommonLibBL commonBL = new CommonLibBL(dataLibrary);
            return commonBL.GetLastNAVDate(dbName);
        }

        public string GetNAVTicker(string dbName, int grouID)
        {
            CommonLibBL commonBL = new CommonLibBL(dataLibrary);
            return commonBL.GetNAVTicker(dbName, grouID);
        }

        public string GetDataLastUpdatedOn(string dbName)
        {
            CommonLibBL commonBL = new CommonLibBL(dataLibrary);
            return commonBL.GetDataLastUpdatedOn(dbName);
        }

        /// <summary>
        /// GetDefaultView, UpdateDefaultPage and CheckDefaultPage each build their own business
        /// object. A check made right after an update therefore runs through a new instance, not
        /// the one that performed the update.
        /// </summary>
        public int GetDefaultView(string dbName, int grouID)
        {
            CommonLibBL commonBL = new CommonLibBL(dataLibrary);
            return commonBL.GetDefaultView(dbName, grouID);
        }

        public bool UpdateDefaultPage(string dbName, int grouID, int defaView)
        {
            CommonLibBL commonBL = new CommonLibBL(dataLibrary);
            return commonBL.UpdateDefaultPage(dbName, grouID, defaView);
        }

        public bool CheckDefaultPage(string dbName, int grouID, int pageIndex)
        {
            CommonLibBL commonBL = new CommonLibBL(dataLibrary);
            return commonBL.CheckDefaultPage(dbName, grouID, pageIndex);
        }

        /// <summary>
        /// ValidateAdminLogin, GetAdminPassword and UpdateAdminPassword are keyed by subdomain
        /// rather than by database name. The password strings are passed to the business layer
        /// exactly as received.
        /// </summary>
        public bool ValidateAdminLogin(string subdomain, string password)
        {
            CommonLibBL commonBL = new CommonLibBL(dataLibrary);
            return commonBL.ValidateAdminLogin(subdomain, password);
        }

        /// <summary>
        /// The six header strings are forwarded by position after the database name. Swapping two
        /// of them in a caller would send one field's value in another's place with no error from
        /// this layer.
        /// </summary>
        public bool UpdateHeaderInfo(string dbName, string custTele, string custFax, string custEmai, string custWeb, string custNote, string custAdd)
        {
            CommonLibBL commonBL = new CommonLibBL(dataLibrary);
            return commonBL.UpdateHeaderInfo(dbName, custTele, custFax, custEmai, custWeb, custNote, custAdd);

        }

        public DataTable GetHeaderInfo(string dbName)
        {
            CommonLibBL commonBL = new CommonLibBL(dataLibrary);
            return commonBL.GetHeaderInfo(dbName);
        }

        public DataRow GetAdminPassword(string subDomain, string logiID)
        {
            CommonLibBL commonBL = new CommonLibBL(dataLibrary);
            return commonBL.GetAdminPassword(subDomain, logiID);
        }

        public bool UpdateAdminPassword(string subDomain, string password)
        {
            CommonLibBL commonBL = new CommonLibBL(dataLibrary);
            return commonBL.UpdateAdminPassword(subDomain, password);
        }


        /// <summary>
        /// Unlike most methods here, this takes no database name; only the member and group IDs are
        /// forwarded, member first, then group.
        /// </summary>
        public DataTable GetDocumentsList(int MembID, int GrouID)
        {
            CommonLibBL commonBL = new CommonLibBL(dataLibrary);
            return commonBL.GetDocumentsList(MembID, GrouID);
        }


        public string GetDistributorSubDomain(int ifaID)
        {
            CommonLibBL commonBL = new CommonLibBL(dataLibrary);
            return commonBL.GetDistributorSubDomain(ifaID);
        }

        public DataTable GetSupportDetailByGroupID(string dbName, int grouID, int ifaid)
        {
            CommonLibBL commonBL = new CommonLibBL(dataLibrary);
            return commonBL.GetSupportDetailByGroupID(dbName, grouID, ifaid);
        }
        #endregion

    }
}
