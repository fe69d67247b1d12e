/*
 * Wraps a DataLib for portfolio reads. Each method passes its ids, in parameter order, to one
 * named procedure through dataLibrary.In(dbName) and returns the DataTable it gets back. The only
 * state is the injected DataLib, so calls can come in any order.
 */
using System.Data;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.JalmeVia.MFWE
{
    public class ClientPortfolioBL
    {
        private readonly DataLib dataLibrary;

        public ClientPortfolioBL(DataLib dataLib)
        {
            dataLibrary = dataLib;
        }

        public DataTable GetClientPortfolioData(string dbName, int grouID)
        {
            return dataLibrary.In(dbName).GetDataTable("GetClientPortfolioData_Grou", grouID);
        }

        public DataTable GetAMCData(string dbName, int foliID)
        {
            return dataLibrary.In(dbName).GetDataTable("GetAMCData", foliID);
        }

        public DataTable GetMembData(string dbName, int grouID)
        {
            return dataLibrary.In(dbName).GetDataTable("GetMembData", grouID);
        }

        public DataTable GetFolioData(string dbName, int grouID, int membID)
        {
            return dataLibrary.In(dbName).GetDataTable("GetFolioData", grouID, membID);
        }

        public DataTable GetFundData(string dbName, int grouID, int foliID)
        {
            return dataLibrary.In(dbName).GetDataTable("GetFundData", grouID, foliID);
        }

        /// <summary>
        /// Overloaded by arity: the (dbName, grouID) form calls the _Grou procedure, while this
        /// (dbName, groupID, membID) form calls the _Memb one.
        /// </summary>
        public DataTable GetClientPortfolioData(string dbName, int groupID, int membID)
        {
            return dataLibrary.In(dbName).GetDataTable("GetClientPortfolioData_Memb", groupID, membID);
        }
    }
}
