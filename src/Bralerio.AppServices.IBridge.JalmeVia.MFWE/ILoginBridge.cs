/*
 * Declares session, login, password and token operations, most of them scoped by a database name.
 */
using System.Data;

namespace Bralerio.AppServices.IBridge.JalmeVia.MFWE
{
    public interface ILoginBridge
    {
        bool IsValidateSession(string sessionID);
        /// <summary>
        /// Both authentication methods return an int. This one takes a login ID and password, and
        /// AuthenticateUserPAN takes a PAN number instead.
        /// </summary>
        int AuthenticateUser(string dbName, string loginID, string password, bool isECR, string ipAddress, string Token);
        int AuthenticateUserPAN(string dbName, string panno, bool isECR, string ipAddress, string Token);
        DataTable GetUserDetails(string dbName, string panno, string ipAddress);
        bool HandleLogout(string sessionID);
        DataRow GetForgotPassword(string dbName, string logiID);
        DataRow GetImageFileName(string dbName);
        bool ValidatePassword(string dbName, string password, int grouID);
        bool UpdateChangePassword(string dbName, string password, int grouID);
        string UpdateLoginChange(string dbName, string oldLogin, string newLogin, int grouID);
        string GetLoginName(string dbName, int grouID);
        DataSet ValidateToken(string dbName, string Token);
        DataSet LastLoginDetails(int GroupID);
    }
}
