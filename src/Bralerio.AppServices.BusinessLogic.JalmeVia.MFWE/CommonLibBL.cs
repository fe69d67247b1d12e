/*
 * Wraps a DataLib for distributor, group, header and admin calls. Each method forwards its
 * arguments in order to one named procedure and returns a DataTable, a DataRow or a scalar typed
 * by GetValue<T>. Methods that take dbName route through dataLibrary.In(dbName), and the ones
 * without a dbName parameter call dataLibrary directly.
 */
using System.Data;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.JalmeVia.MFWE
{
    public class CommonLibBL
    {
        private readonly DataLib dataLibrary;

        public CommonLibBL(DataLib dataLib)
        {
            dataLibrary = dataLib;
        }

        public DataTable GetDistributorDetails(string subdomain)
        {
            return dataLibrary.GetDataTable("GetDistributorDetails", subdomain);
        }

        /// <summary>
        /// The string type comes from GetValue&lt;string&gt;; GetNAVTicker, GetLastNAVDate and
        /// GetDataLastUpdatedOn read their scalars the same way, so any date comes back as text.
        /// </summary>
        public string GetGroupName(string dbName, int grouID)
        {
            return dataLibrary.In(dbName).GetValue<string>("GetGroupName", grouID);
        }

        public DataTable GetGroupDetails(string dbName, int grouID)
        {
            return dataLibrary.In(dbName).GetDataTable("GetGroupDetails", grouID);
        }

        public string GetLastNAVDate(string dbName)
        {
            return dataLibrary.In(dbName).GetValue<string>("GetLastNAVDate");
        }

        public string GetNAVTicker(string dbName, int grouID)
        {
            return dataLibrary.In(dbName).GetValue<string>("GetNAVTicker", grouID);
        }

        public string GetDataLastUpdatedOn(string dbName)
        {
            return dataLibrary.In(dbName).GetValue<string>("GetDataLastUpdatedOn");
        }

        public int GetDefaultView(string dbName, int grouID)
        {
            return dataLibrary.In(dbName).GetValue<int>("GetDefaultView", grouID);
        }

        /// <summary>
        /// The update is read through GetValue&lt;bool&gt; rather than run without a result, so the
        /// caller's bool is the procedure's own scalar.
        /// </summary>
        public bool UpdateDefaultPage(string dbName, int grouID, int defaView)
        {
            return dataLibrary.In(dbName).GetValue<bool>("UpdateDefaultPage", grouID, defaView);
        }

        /// <summary>
        /// pageIndex is sent after grouID, in the position where UpdateDefaultPage sends defaView.
        /// </summary>
        public bool CheckDefaultPage(string dbName, int grouID, int pageIndex)
        {
            return dataLibrary.In(dbName).GetValue<bool>("CheckDefaultPage", grouID, pageIndex);
        }

        public bool ValidateAdminLogin(string subdomain, string password)
        {
            return dataLibrary.GetValue<bool>("ValidateAdminLogin", subdomain, password);
        }

        /// <summary>
        /// The six fields are passed by position, custTele first and custAdd last, so reordering
        /// the method's parameters changes what the procedure receives.
        /// </summary>
        public bool UpdateHeaderInfo(string dbName, string custTele, string custFax, string custEmai, string custWeb, string custNote, string custAdd)
        {
            return dataLibrary.In(dbName).GetValue<bool>("UpdateHeaderInfo", custTele, custFax, custEmai, custWeb, custNote, custAdd);
        }

        public DataTable GetHeaderInfo(string dbName)
        {
            return dataLibrary.In(dbName).GetDataTable("GetHeaderInfo");
        }

        /// <summary>
        /// Returns one DataRow built from subDomain and logiID, not a table.
        /// </summary>
        public DataRow GetAdminPassword(string subDomain, string logiID)
        {
            return dataLibrary.GetDataRow("GetAdminPassword", subDomain, logiID);
        }

        public bool UpdateAdminPassword(string subDomain, string password)
        {
            return dataLibrary.GetValue<bool>("UpdateAdminPassword", subDomain, password);
        }

        public DataTable GetDocumentsList(int MembID, int GrouID)
        {
            return dataLibrary.GetDataTable("GetDocumentsList", MembID, GrouID);
        }

        public string GetDistributorSubDomain(int ifaID)
        {
            return dataLibrary.GetValue<string>("GetDistributorSubDomain", ifaID);
        }

        public DataTable GetSupportDetailByGroupID(string dbName, int grouID, int ifaid)
        {
            return dataLibrary.In(dbName).GetDataTable("GetSupportDetailByGroupID", grouID, ifaid);
        }
    }
}
