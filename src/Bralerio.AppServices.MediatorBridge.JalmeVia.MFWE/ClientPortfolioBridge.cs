/*
 * Passes client portfolio queries to a ClientPortfolioBL built from the DataLib given at
 * construction, and returns its DataTables unchanged. CreateBLInstance creates the business object
 * lazily on the first query. Every later query on the same bridge reuses it, so all calls share
 * one instance and the DataLib it was built with.
 */
using System;
using System.Data;
using Bralerio.AppServices.BusinessLogic.JalmeVia.MFWE;
using Bralerio.AppServices.IBridge.JalmeVia.MFWE;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.MediatorBridge.JalmeVia.MFWE
{
    public class ClientPortfolioBridge : IClientPortfolioBridge
    {
        /// <summary>
        /// Stays null until the first query. Each public method must call CreateBLInstance before
        /// touching it, or the call fails with a NullReferenceException.
        /// </summary>
        ClientPortfolioBL clientPortfolioBL = null;
        DataLib dataLibrary = null;

        public ClientPortfolioBridge(DataLib datalib)
        {
            try
            {
                dataLibrary = datalib;
            }
            catch { throw; }
        }

        #region IClientPortfolioBridge Members

       
        /// <summary>
        /// Builds the business object only while the field is still null, so repeated calls cost
        /// only a null check and a created instance is never replaced.
        /// </summary>
        private void CreateBLInstance()
        {
            try
            {
                if (clientPortfolioBL == null)
                {
                    clientPortfolioBL = new ClientPortfolioBL(dataLibrary);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public DataTable GetClientPortfolioData(string dbName, int grouID)
        {
            CreateBLInstance();
            return clientPortfolioBL.GetClientPortfolioData(dbName, grouID);
        }

        public DataTable GetAMCData(string dbName, int foliID)
        {
            CreateBLInstance();
            return clientPortfolioBL.GetAMCData(dbName, foliID);
        }

        public DataTable GetMembData(string dbName, int grouID)
        {
            CreateBLInstance();
            return clientPortfolioBL.GetMembData(dbName, grouID);

        }

        public DataTable GetFolioData(string dbName, int grouID, int membID)
        {
            CreateBLInstance();
            return clientPortfolioBL.GetFolioData(dbName, grouID, membID);

        }

        public DataTable GetFundData(string dbName, int grouID, int foliID)
        {
            CreateBLInstance();
            return clientPortfolioBL.GetFundData(dbName, grouID, foliID);

        }
        /// <summary>
        /// Overload that adds a member ID to the group-level query above; both reach the same
        /// cached business object.
        /// </summary>
        public DataTable GetClientPortfolioData(string dbName, int groupID, int membID)
        {
            CreateBLInstance();
            return clientPortfolioBL.GetClientPortfolioData(dbName, groupID, membID);
        }
        #endregion





    }
}
