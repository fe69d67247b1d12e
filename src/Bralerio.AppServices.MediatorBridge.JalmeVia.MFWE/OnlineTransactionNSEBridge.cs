/*
 * Forwards online NSE transaction work to one OnlineTransactionNSEBL, built lazily from the
 * DataLib passed to the constructor. The work covers master lists, investor IIN registration and
 * status, mandates, bank details, purchase orders, payment references and tax status. Each public
 * method calls CreateBLInstance first and then delegates, so every call on a bridge reaches the
 * same cached business object. Some methods use try blocks and others do not, but the catch
 * clauses only rethrow and the finally blocks are empty, so both forms behave the same. Void
 * methods report nothing back; a failure shows only as an exception.
 */
using System;
using System.Data;
using Bralerio.AppServices.BusinessLogic.JalmeVia.MFWE;
using Bralerio.AppServices.IBridge.JalmeVia.MFWE;
using Bralerio.Shared.DataAccess;
using Bralerio.Shared;



namespace Bralerio.AppServices.MediatorBridge.JalmeVia.MFWE
{
    public class OnlineTransactionNSEBridge : IOnlineTransactionNSEBridge
    {
        /// <summary>
        /// Null until the first public call. Every method must go through CreateBLInstance before
        /// using it, and later calls reuse the same instance.
        /// </summary>
        OnlineTransactionNSEBL onlineTransactionBL = null;

        /// <summary>
        /// Read only inside CreateBLInstance while the business object is still null; once that
        /// object exists, this class does not read it again.
        /// </summary>
        DataLib dataLibrary = null;

        public OnlineTransactionNSEBridge(DataLib datalib)
        {
            try
            {
                dataLibrary = datalib;
            }
            catch { throw; }
        }

        /// <summary>
        /// Only a call that finds the field null constructs the business object. If construction
        /// throws, the field stays null, so the error reaches that caller and the next call tries
        /// again.
        /// </summary>
        private void CreateBLInstance()
        {
            try
            {
                if (onlineTransactionBL == null)
                {
                    onlineTransactionBL = new OnlineTransactionNSEBL(dataLibrary);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public DataTable GetNSEMaster(int type)
        {
            try
            {
                CreateBLInstance();
                return onlineTransactionBL.GetNSEMaster(type);
            }
            catch { throw; }
            finally { }
        }
        /// <summary>
        /// The order number is a string and the status an int, both passed through as given; no
        /// mapping of status codes happens here.
        /// </summary>
        public bool UpdateNSECustomerOrderConfirmation(string OrderNo, int Status)
        {
            try
            {
                CreateBLInstance();
                return onlineTransactionBL.UpdateNSECustomerOrderConfirmation(OrderNo, Status);
            }
            catch { throw; }
            finally { }
        }
        public bool UpdateNSEPaymentInfo(int orderID, int orderDetailID, string paymentRefNo)
        {
            try
            {
                CreateBLInstance();
                return onlineTransactionBL.UpdateNSEPaymentInfo(orderID, orderDetailID, paymentRefNo);
            }
            catch { throw; }
            finally { }
        }
        public DataTable GetNSEAMCList(string callFrom, int distID)
        {
            try
            {
                CreateBLInstance();
                return onlineTransactionBL.GetNSEAMCList(callFrom, distID);
            }
            catch { throw; }
            finally { }
        }

        /// <summary>
        /// Mandate data comes back as a DataSet selected by mandate ID, while registration below
        /// takes the customer details as a single DataTable.
        /// </summary>
        public DataSet GetNSECustomerMandateData(int mandateID)
        {
            try
            {
                CreateBLInstance();
                return onlineTransactionBL.GetNSECustomerMandateData(mandateID);
            }
            catch { throw; }
        }
        public bool SaveNSEMandateRegistration(DataTable CustomerDetails)
        {
            try
            {
                CreateBLInstance();
                return onlineTransactionBL.SaveNSEMandateRegistration(CustomerDetails);
            }
            catch { throw; }
        }
        #region NSE


        /// <summary>
        /// Returns the business layer's string result. As with the other DBParameters methods, the
        /// caller must fill the parameter bundle the business layer expects.
        /// </summary>
        public string SaveData(DBParameters parameters)
        {
            try
            {
                CreateBLInstance();
                return onlineTransactionBL.SaveData(parameters);
            }
            catch { throw; }
            finally { }
        }

        public void UpDateNSECustomerDcoumentStaus(string nseIIN)
        {
            try
            {
                CreateBLInstance();
                onlineTransactionBL.UpDateNSECustomerDcoumentStaus(nseIIN);
            }
            catch { throw; }
            finally { }
        }

        /// <summary>
        /// Isotp and Isvalidateotp default to 0. C# compiles default values into each call site, so
        /// changing these defaults reaches callers only after they are recompiled. The DBParameters
        /// overload below is separate and passes its bundle to the matching business overload.
        /// </summary>
        public void UpdateNSEOrderStatus(string nseOrderID, string nseIIN, string nseStatus, string nseRefID, string nseRemark, string nseTranID, string nseOrderDetailID, string paymentURL, int Isotp = 0, int Isvalidateotp = 0)
        {
            try
            {
                CreateBLInstance();
                onlineTransactionBL.UpdateNSEOrderStatus(nseOrderID, nseIIN, nseStatus, nseRefID, nseRemark, nseTranID, nseOrderDetailID, paymentURL, Isotp, Isvalidateotp);
            }
            catch { throw; }
            finally { }
        }
        public DataSet GetDetailsData(DBParameters parameters)
        {
            try
            {
                CreateBLInstance();
                return onlineTransactionBL.GetDetailsData(parameters);
            }
            catch { throw; }
            finally { }
        }
        public DataSet GetNSEPurchaseMasterRow(int membID, string nseOrderID, int grouID)
        {
            try
            {
                CreateBLInstance();
                return onlineTransactionBL.GetNSEPurchaseMasterRow(membID, nseOrderID, grouID);
            }
            catch { throw; }
            finally { }
        }

        #endregion
        public string SaveNSEOrderDeta(DataSet dsPurchaseDetail)
        {
            try
            {
                CreateBLInstance();
                return onlineTransactionBL.SaveNSEOrderDeta(dsPurchaseDetail);
            }
            catch { throw; }
            finally { }
        }

        public bool IsINNExists(string INN)
        {
            try
            {
                CreateBLInstance();
                return onlineTransactionBL.IsINNExists(INN);
            }
            catch { throw; }
            finally { }
        }



        /// <summary>
        /// groupID comes before membID here, whereas GetNSEPurchaseMasterRow takes membID first.
        /// Both are ints, so a caller that swaps them still compiles and queries the wrong IDs.
        /// </summary>
        public DataTable GetNSEOrdersData(int groupID, int membID, string Status)
        {
            CreateBLInstance();
            return onlineTransactionBL.GetNSEOrdersData(groupID, membID, Status);
        }

        public DataSet GetNSEPurchaseDetails(DBParameters parameters)
        {
            CreateBLInstance();
            return onlineTransactionBL.GetNSEPurchaseDetails(parameters);
        }

        public string UpdateNSEACHData(DBParameters parameters)
        {
            try
            {
                CreateBLInstance();
                return onlineTransactionBL.UpdateNSEACHData(parameters);
            }
            catch { throw; }
            finally { }
        }


        /// <summary>
        /// TransType is forwarded as a plain int beside the order ID; the DataSet returned is
        /// whatever the business layer assembles for that pair.
        /// </summary>
        public DataSet GetNSEPlacedOrderDetail(int OrderID, int TransType)
        {
            try
            {
                CreateBLInstance();
                return onlineTransactionBL.GetNSEPlacedOrderDetail(OrderID, TransType);
            }
            catch { throw; }
        }

        public void UpdateNSEIINStatus(DBParameters parameters)
        {
            try
            {
                CreateBLInstance();
                onlineTransactionBL.UpdateNSEIINStatus(parameters);
            }
            catch { throw; }
            finally { }
        }

        public void UpdateNSEOrderStatus(DBParameters parameters)
        {
            try
            {
                CreateBLInstance();
                onlineTransactionBL.UpdateNSEOrderStatus(parameters);
            }
            catch { throw; }
            finally { }
        }
        public DataTable GETIIN()
        {
            try
            {
                CreateBLInstance();
                return onlineTransactionBL.GETIIN();
            }
            catch { throw; }
            finally { }
        }


        /// <summary>
        /// All five filters, including the product code and the transaction type and sub-type
        /// strings, are passed in order to the business layer.
        /// </summary>
        public DataTable GetNSEMinAmt(int groupID, int membID, string Product_Code, string Trxn_type, string Sub_trxn_type)
        {
            CreateBLInstance();
            return onlineTransactionBL.GetNSEMinAmt(groupID, membID, Product_Code, Trxn_type, Sub_trxn_type);
        }

        /// <summary>
        /// The registration ID arrives as a string and is forwarded alone; the method returns
        /// nothing to say whether a row matched.
        /// </summary>
        public void DeleteIIN(string NSECustRegiID)
        {
            try
            {
                CreateBLInstance();
                onlineTransactionBL.DeleteIIN(NSECustRegiID);
            }
            catch { throw; }
            finally { }
        }
        /// <summary>
        /// Tax status is looked up two ways: by description text here and by IIN number in
        /// GetWMtaxstatus. UpdateNSETaxstatusid sets an int tax status ID for an IIN.
        /// </summary>
        public DataTable GetNsetaxstatus(string description)
        {
            try
            {
                CreateBLInstance();
                return onlineTransactionBL.GetNsetaxstatus(description);
            }
            catch { throw; }
            finally { }
        }

        public DataTable GetWMtaxstatus(string IINNO)
        {
            try
            {
                CreateBLInstance();
                return onlineTransactionBL.GetWMtaxstatus(IINNO);
            }
            catch { throw; }
            finally { }
        }

        public bool UpdateNSETaxstatusid(string nseiin, int taxstatusid)
        {
            CreateBLInstance();
            return onlineTransactionBL.UpdateNSETaxstatusid(nseiin, taxstatusid);
        }

        /// <summary>
        /// Returns a DataTable from the business layer rather than a bool, unlike the other save
        /// methods here.
        /// </summary>
        public DataTable SaveAdditionalBank(DBParameters dBParameters)
        {
            CreateBLInstance();
            return onlineTransactionBL.SaveAdditionalBank(dBParameters);
        }

        /// <summary>
        /// The bank lookup uses the bank number, the IFSC code string and the member ID together,
        /// all forwarded unchanged.
        /// </summary>
        public DataSet GetNSEMembBankDetails(string BankNumber, string Bankifsccodes,int membids)
        {
            try
            {
                CreateBLInstance();
                return onlineTransactionBL.GetNSEMembBankDetails(BankNumber, Bankifsccodes, membids);
            }
            catch { throw; }
        }
        public bool SaveNSEIINBankDetails(DBParameters Parameters)
        {
            CreateBLInstance();
            return onlineTransactionBL.SaveNSEIINBankDetails(Parameters);
        }
    }
}
