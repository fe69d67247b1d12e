/*
 * Forwards login, password, login-name and session-token operations for a client database to
 * LoginBL. A new LoginBL is built from the stored DataLib on every call, so no business-object
 * state is shared between requests. Return values (int codes, rows, tables, data sets and strings)
 * come back from the business layer untouched, and its exceptions propagate to the caller.
 */
using System.Data;
using Bralerio.AppServices.BusinessLogic.JalmeVia.MFWE;
using Bralerio.AppServices.IBridge.JalmeVia.MFWE;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.MediatorBridge.JalmeVia.MFWE
{
    public class LoginBridge : ILoginBridge
    {
        /// <summary>
        /// Assigned once in the constructor and the only state the bridge keeps; each LoginBL
        /// created below receives this same reference.
        /// </summary>
        DataLib dataLibrary = null;

        public LoginBridge(DataLib datalib)
        {
            try
            {
                dataLibrary = datalib;
            }
            catch { throw; }

        }

        #region ILoginBridg Members

        //Not used now
        public bool IsValidateSession(string sessionID)
        {
            return false;
        }

        /// <summary>
        /// The authentication result is an int from the business layer, passed through without
        /// interpretation. isECR, the client IP address and the token are forwarded alongside the
        /// credentials in the same order.
        /// </summary>
        public int AuthenticateUser(string dbName, string loginID, string password, bool isECR, string ipAddress, string Token)
        {
            LoginBL loginBL = new LoginBL(dataLibrary);
            return loginBL.AuthenticateUser(dbName, loginID, password, isECR, ipAddress, Token);
        }
      
        /// <summary>
        /// Same forwarding as AuthenticateUser, but keyed on a PAN number in place of the login ID
        /// and password.
        /// </summary>
        public int AuthenticateUserPAN(string dbName, string panno, bool isECR, string ipAddress, string Token)
        {
            LoginBL loginBL = new LoginBL(dataLibrary);
            return loginBL.AuthenticateUserPAN(dbName, panno, isECR, ipAddress, Token);
        }
        public DataTable GetUserDetails(string dbName, string panno, string ipAddress)
        {
            LoginBL loginBL = new LoginBL(dataLibrary);
            return loginBL.GetUserDetails(dbName, panno, ipAddress);
        }

        //Not used now
        public bool HandleLogout(string sessionID)
        {
            return false;
        }

        public DataRow GetForgotPassword(string dbName,string logiID)
        {
            LoginBL loginBL = new LoginBL(dataLibrary);
            return loginBL.GetForgotPassword(dbName,logiID);
        }
        public DataRow GetImageFileName(string dbName)
        {
            LoginBL loginBL = new LoginBL(dataLibrary);
            return loginBL.GetImageFileName(dbName);
        }
        public bool ValidatePassword(string dbName, string password, int grouID)
        {
            LoginBL loginBL = new LoginBL(dataLibrary);
            return loginBL.ValidatePassword(dbName, password, grouID);
        }

        public bool UpdateChangePassword(string dbName, string password, int grouID)
        {
            LoginBL loginBL = new LoginBL(dataLibrary);
            return loginBL.UpdateChangePassword(dbName, password, grouID);
        }

        //Change Login
        public string UpdateLoginChange(string dbName, string oldLogin, string newLogin, int grouID)
        {
            // Both the old and new login names go to the business layer, which produces the
            // returned string; this layer does not check that they differ.
            LoginBL loginBL = new LoginBL(dataLibrary);
            return loginBL.UpdateLoginChange(dbName, oldLogin, newLogin, grouID);
        }

        public string GetLoginName(string dbName, int grouID)
        {
            LoginBL loginBL = new LoginBL(dataLibrary);
            return loginBL.GetLoginName(dbName, grouID);
        }

        /// <summary>
        /// ValidateToken and LastLoginDetails return DataSets rather than single tables.
        /// LastLoginDetails takes no database name, only the group ID.
        /// </summary>
        public DataSet ValidateToken(string dbName, string Token)
        {
            LoginBL loginBL = new LoginBL(dataLibrary);
            return loginBL.ValidateToken(dbName, Token);

        }

        public DataSet LastLoginDetails(int GroupID)
        {
            LoginBL loginBL = new LoginBL(dataLibrary);
            return loginBL.LastLoginDetails(GroupID);
        }
        #endregion

    }
}
