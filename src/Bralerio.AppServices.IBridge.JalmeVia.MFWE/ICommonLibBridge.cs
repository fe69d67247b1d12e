/*
 * Declares distributor, group, header, NAV and admin-login lookups and updates. Some methods are
 * keyed by a subdomain and others by a database name, and most of the rest by a group ID.
 */
using System.Data;

namespace Bralerio.AppServices.IBridge.JalmeVia.MFWE
{
    public interface ICommonLibBridge
    {
        string GetSubDomainImagePath(string subDomain);
        DataTable GetDistributorDetails(string subdomain);
        string GetGroupName(string dbName, int grouID);
        DataTable GetGroupDetails(string dbName, int grouID);
        string GetLastNAVDate(string dbName);
        string GetNAVTicker(string dbName, int grouID);
        string GetDataLastUpdatedOn(string dbName);
        int GetDefaultView(string dbName, int grouID);
        bool UpdateDefaultPage(string dbName, int grouID, int defaView);
        /// <summary>
        /// The result depends on pageIndex, in contrast to GetDefaultView, which returns the stored
        /// view number.
        /// </summary>
        bool CheckDefaultPage(string dbName, int grouID, int pageIndex);
        bool ValidateAdminLogin(string subdomain, string password);
        bool UpdateHeaderInfo(string dbName, string custTele, string custFax, string custEmai, string custWeb, string custNote, string custAdd);
        DataTable GetHeaderInfo(string dbName);
        /// <summary>
        /// This returns one DataRow rather than a table, keyed by subdomain and login ID.
        /// </summary>
        DataRow GetAdminPassword(string subDomain, string logiID);
        bool UpdateAdminPassword(string subDomain, string password);
        DataTable GetDocumentsList(int MembID, int GrouID);
        string GetDistributorSubDomain(int ifaID);
        DataTable GetSupportDetailByGroupID(string dbName, int grouID, int ifaid);
    }
}
