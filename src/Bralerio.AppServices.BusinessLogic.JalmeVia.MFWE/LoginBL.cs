/*
 * Wraps a DataLib for login and account calls. Each method forwards its arguments, in order, to
 * one named procedure and returns the DataTable, DataRow, DataSet or GetValue<T> scalar it gets
 * back. All but LastLoginDetails go through dataLibrary.In(dbName); that one has no dbName and
 * calls dataLibrary directly.
 */
using System.Data;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.JalmeVia.MFWE
{
    public class LoginBL
    {
        private readonly DataLib dataLibrary;

        public LoginBL(DataLib dataLib)
        {
            dataLibrary = dataLib;
        }

        /// <summary>
        /// The int is the procedure's scalar, passed back unchanged; loginID, password, isECR,
        /// ipAddress and Token are sent in that order.
        /// </summary>
        public int AuthenticateUser(string dbName, string loginID, string password, bool isECR, string ipAddress, string Token)
        {
            return dataLibrary.In(dbName).GetValue<int>("AuthenticateUser", loginID, password, isECR, ipAddress, Token);
        }

        /// <summary>
        /// Takes the same trailing isECR, ipAddress and Token as AuthenticateUser but identifies
        /// the user by panno alone, with no password.
        /// </summary>
        public int AuthenticateUserPAN(string dbName, string panno, bool isECR, string ipAddress, string Token)
        {
            return dataLibrary.In(dbName).GetValue<int>("AuthenticateUserPAN", panno, isECR, ipAddress, Token);
        }

        public DataTable GetUserDetails(string dbName, string panno, string ipAddress)
        {
            return dataLibrary.In(dbName).GetDataTable("GetUserDetails", panno, ipAddress);
        }

        public DataRow GetForgotPassword(string dbName, string logiID)
        {
            return dataLibrary.In(dbName).GetDataRow("GetForgotPassword", logiID);
        }

        public DataRow GetImageFileName(string dbName)
        {
            return dataLibrary.In(dbName).GetDataRow("GetImageFileName");
        }

        public bool ValidatePassword(string dbName, string password, int grouID)
        {
            return dataLibrary.In(dbName).GetValue<bool>("ValidatePassword", password, grouID);
        }

        public bool UpdateChangePassword(string dbName, string password, int grouID)
        {
            return dataLibrary.In(dbName).GetValue<bool>("UpdateChangePassword", password, grouID);
        }

        /// <summary>
        /// Returns the procedure's scalar as a string, not a bool; the old and new login are sent
        /// before grouID.
        /// </summary>
        public string UpdateLoginChange(string dbName, string oldLogin, string newLogin, int grouID)
        {
            return dataLibrary.In(dbName).GetValue<string>("UpdateLoginChange", oldLogin, newLogin, grouID);
        }

        public string GetLoginName(string dbName, int grouID)
        {
            return dataLibrary.In(dbName).GetValue<string>("GetLoginName", grouID);
        }

        public DataSet ValidateToken(string dbName, string Token)
        {
            return dataLibrary.In(dbName).GetDataSet("ValidateToken", Token);
        }

        public DataSet LastLoginDetails(int GroupID)
        {
            return dataLibrary.GetDataSet("LastLoginDetails", GroupID);
        }
    }
}
