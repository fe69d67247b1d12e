/*
 * Declares the NSE order, mandate, IIN, tax-status and bank operations with the same signatures
 * that OnlineTransactionNSEBL defines.
 */
using System.Data;
using Bralerio.Shared;

namespace Bralerio.AppServices.IBridge.JalmeVia.MFWE
{
    public interface IOnlineTransactionNSEBridge
    {
        DataTable GetNSEMaster(int type);
        bool UpdateNSECustomerOrderConfirmation(string OrderNo, int Status);
        bool UpdateNSEPaymentInfo(int orderID, int orderDetailID, string paymentRefNo);
        DataTable GetNSEAMCList(string callFrom, int distID);
        DataSet GetNSECustomerMandateData(int mandateID);
        bool SaveNSEMandateRegistration(DataTable CustomerDetails);
        string SaveData(DBParameters parameters);
        void UpDateNSECustomerDcoumentStaus(string nseIIN);
        /// <summary>
        /// The default of 0 for Isotp and Isvalidateotp applies only when calling through this
        /// interface. The matching method on OnlineTransactionNSEBL declares no defaults, so calls
        /// on that class must pass both values.
        /// </summary>
        void UpdateNSEOrderStatus(string nseOrderID, string nseIIN, string nseStatus, string nseRefID, string nseRemark, string nseTranID, string nseOrderDetailID, string paymentURL, int Isotp = 0, int Isvalidateotp = 0);
        DataSet GetDetailsData(DBParameters parameters);
        DataSet GetNSEPurchaseMasterRow(int membID, string nseOrderID, int grouID);
        string SaveNSEOrderDeta(DataSet dsPurchaseDetail);
        bool IsINNExists(string INN);
        DataTable GetNSEOrdersData(int groupID, int membID, string Status);
        DataSet GetNSEPurchaseDetails(DBParameters parameters);
        string UpdateNSEACHData(DBParameters parameters);
        DataSet GetNSEPlacedOrderDetail(int OrderID, int TransType);
        void UpdateNSEIINStatus(DBParameters parameters);
        /// <summary>
        /// A call with a single DBParameters selects this overload, because the positional
        /// UpdateNSEOrderStatus needs at least eight strings.
        /// </summary>
        void UpdateNSEOrderStatus(DBParameters parameters);
        DataTable GETIIN();
        DataTable GetNSEMinAmt(int groupID, int membID, string Product_Code, string Trxn_type, string Sub_trxn_type);
        void DeleteIIN(string NSECustRegiID);
        DataTable GetNsetaxstatus(string description);
        DataTable GetWMtaxstatus(string IINNO);
        bool UpdateNSETaxstatusid(string nseiin, int taxstatusid);
        DataTable SaveAdditionalBank(DBParameters dBParameters);
        DataSet GetNSEMembBankDetails(string BankNumber, string Bankifsccodes, int membids);
        bool SaveNSEIINBankDetails(DBParameters Parameters);
    }
}
