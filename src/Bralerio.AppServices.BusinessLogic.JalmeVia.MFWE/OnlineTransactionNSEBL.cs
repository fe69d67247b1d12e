/*
 * Runs NSE order, mandate, IIN, tax-status and bank stored procedures, one method per procedure,
 * each passing its arguments to DataLib. Plain values are bound in the procedure's parameter
 * order, and a single DBParameters is bound by name. Bool and string results are the first column
 * of the first selected row, or false or null when there is none. SaveNSEOrderDeta chains two
 * procedures, passing the order ID from the first into every detail row of the second.
 */
using System.Data;
using Bralerio.Shared;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.JalmeVia.MFWE
{
    public class OnlineTransactionNSEBL
    {
        /// <summary>
        /// Each DataLib call opens its own connection, so this reference is the only state the
        /// class keeps between calls.
        /// </summary>
        private readonly DataLib dataLibrary;

        public OnlineTransactionNSEBL(DataLib dataLib)
        {
            dataLibrary = dataLib;
        }

        /// <summary>
        /// Only the first result set is returned, or an empty DataTable when the procedure selects
        /// none, so Rows can be read without a null check.
        /// </summary>
        public DataTable GetNSEMaster(int type)
        {
            return dataLibrary.GetDataTable("GetNSEMaster", type);
        }

        public bool UpdateNSECustomerOrderConfirmation(string OrderNo, int Status)
        {
            // Convert.ChangeType makes a selected 1 true and 0 false, and no row or a NULL also
            // gives false, so those cases cannot be told apart here.
            return dataLibrary.GetValue<bool>("UpdateNSECustomerOrderConfirmation", OrderNo, Status);
        }

        public bool UpdateNSEPaymentInfo(int orderID, int orderDetailID, string paymentRefNo)
        {
            return dataLibrary.GetValue<bool>("UpdateNSEPaymentInfo", orderID, orderDetailID, paymentRefNo);
        }

        public DataTable GetNSEAMCList(string callFrom, int distID)
        {
            return dataLibrary.GetDataTable("GetNSEAMCList", callFrom, distID);
        }

        public DataSet GetNSECustomerMandateData(int mandateID)
        {
            return dataLibrary.GetDataSet("GetNSECustomerMandateData", mandateID);
        }

        public bool SaveNSEMandateRegistration(DataTable CustomerDetails)
        {
            // ForEachRow runs the procedure once per row, binding that row's columns by name, and
            // adds up the integer each call selects. An empty table totals 0 and gives false,
            // while rows selecting 1, 0 and 1 total 2 and give true.
            return dataLibrary.ForEachRow("SaveNSEMandateRegistration", CustomerDetails.Rows) > 0;
        }

        public string SaveData(DBParameters parameters)
        {
            return dataLibrary.GetValue<string>("SaveData", parameters);
        }

        public void UpDateNSECustomerDcoumentStaus(string nseIIN)
        {
            // Whatever the procedure selects is discarded, so callers get no result from this
            // update.
            dataLibrary.Execute("UpDateNSECustomerDcoumentStaus", nseIIN);
        }

        public void UpdateNSEOrderStatus(string nseOrderID, string nseIIN, string nseStatus, string nseRefID, string nseRemark, string nseTranID, string nseOrderDetailID, string paymentURL, int Isotp, int Isvalidateotp)
        {
            // The ten values are bound by position, so their order must match the parameter order
            // of UpdateNSEOrderStatus_Args, and null strings are sent as NULL.
            dataLibrary.Execute("UpdateNSEOrderStatus_Args", nseOrderID, nseIIN, nseStatus, nseRefID, nseRemark, nseTranID, nseOrderDetailID, paymentURL, Isotp, Isvalidateotp);
        }

        public DataSet GetDetailsData(DBParameters parameters)
        {
            return dataLibrary.GetDataSet("GetDetailsData_NSE", parameters);
        }

        public DataSet GetNSEPurchaseMasterRow(int membID, string nseOrderID, int grouID)
        {
            return dataLibrary.GetDataSet("GetNSEPurchaseMasterRow", membID, nseOrderID, grouID);
        }

        public string SaveNSEOrderDeta(DataSet dsPurchaseDetail)
        {
            // Only the first row of the first table is bound, by column name, to the header
            // procedure. Its first selected value becomes the order ID, or null when it selects
            // nothing.
            string orderID = dataLibrary.GetValue<string>("SaveNSEOrderDeta", new DBParameters(dsPurchaseDetail.Tables[0].Rows[0]));
            // Each row of the second table is saved with NSEOrderID added, and that value
            // overrides any column of the same name in the row. The total that ForEachRow returns
            // is ignored.
            dataLibrary.ForEachRow("SaveNSEOrderDetail", dsPurchaseDetail.Tables[1].Rows, new DBParameters { { "NSEOrderID", orderID } });
            return orderID;
        }

        public bool IsINNExists(string INN)
        {
            return dataLibrary.GetValue<bool>("IsINNExists", INN);
        }

        public DataTable GetNSEOrdersData(int groupID, int membID, string Status)
        {
            return dataLibrary.GetDataTable("GetNSEOrdersData", groupID, membID, Status);
        }

        public DataSet GetNSEPurchaseDetails(DBParameters parameters)
        {
            return dataLibrary.GetDataSet("GetNSEPurchaseDetails", parameters);
        }

        public string UpdateNSEACHData(DBParameters parameters)
        {
            return dataLibrary.GetValue<string>("UpdateNSEACHData", parameters);
        }

        public DataSet GetNSEPlacedOrderDetail(int OrderID, int TransType)
        {
            return dataLibrary.GetDataSet("GetNSEPlacedOrderDetail", OrderID, TransType);
        }

        public void UpdateNSEIINStatus(DBParameters parameters)
        {
            dataLibrary.Execute("UpdateNSEIINStatus", parameters);
        }

        public void UpdateNSEOrderStatus(DBParameters parameters)
        {
            // This overload runs UpdateNSEOrderStatus_Params, matching parameter names to keys
            // without regard to case.
            dataLibrary.Execute("UpdateNSEOrderStatus_Params", parameters);
        }

        public DataTable GETIIN()
        {
            // With no values, the command text is CALL GETIIN() with an empty argument list.
            return dataLibrary.GetDataTable("GETIIN");
        }

        public DataTable GetNSEMinAmt(int groupID, int membID, string Product_Code, string Trxn_type, string Sub_trxn_type)
        {
            return dataLibrary.GetDataTable("GetNSEMinAmt", groupID, membID, Product_Code, Trxn_type, Sub_trxn_type);
        }

        public void DeleteIIN(string NSECustRegiID)
        {
            dataLibrary.Execute("DeleteIIN", NSECustRegiID);
        }

        public DataTable GetNsetaxstatus(string description)
        {
            return dataLibrary.GetDataTable("GetNsetaxstatus", description);
        }

        public DataTable GetWMtaxstatus(string IINNO)
        {
            return dataLibrary.GetDataTable("GetWMtaxstatus", IINNO);
        }

        public bool UpdateNSETaxstatusid(string nseiin, int taxstatusid)
        {
            return dataLibrary.GetValue<bool>("UpdateNSETaxstatusid", nseiin, taxstatusid);
        }

        public DataTable SaveAdditionalBank(DBParameters dBParameters)
        {
            return dataLibrary.GetDataTable("SaveAdditionalBank", dBParameters);
        }

        public DataSet GetNSEMembBankDetails(string BankNumber, string Bankifsccodes, int membids)
        {
            return dataLibrary.GetDataSet("GetNSEMembBankDetails", BankNumber, Bankifsccodes, membids);
        }

        public bool SaveNSEIINBankDetails(DBParameters Parameters)
        {
            return dataLibrary.GetValue<bool>("SaveNSEIINBankDetails", Parameters);
        }
    }
}
