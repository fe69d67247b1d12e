/*
 * Declares portfolio lookups that each return a DataTable, keyed by a database name plus group,
 * member or folio IDs.
 */
using System.Data;

namespace Bralerio.AppServices.IBridge.JalmeVia.MFWE
{
    public interface IClientPortfolioBridge
    {
        DataTable GetClientPortfolioData(string dbName, int grouID);
        DataTable GetAMCData(string dbName, int foliID);
        DataTable GetMembData(string dbName, int grouID);
        DataTable GetFolioData(string dbName, int grouID, int membID);
        DataTable GetFundData(string dbName, int grouID, int foliID);
        /// <summary>
        /// This differs from the first GetClientPortfolioData only by the added membID.
        /// </summary>
        DataTable GetClientPortfolioData(string dbName, int groupID, int membID);
    }
}
