#region USING DIRECTIVES
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using Bralerio.AppServices.IBridge.JalmeVia.MFWE;
using Bralerio.AppServices.BusinessLogic.JalmeVia.MFWE;
using Bralerio.Shared.DataAccess;
using Bralerio.Shared;

#endregion
namespace Bralerio.AppServices.MediatorBridge.JalmeVia.MFWE
{
    /// <summary>
    /// Defines the Bridge for OnlineTransaction Business Logic.
    /// </summary>
    public class OnlineTransactionBridge : IOnlineTransactionBridge
    {
        /// <summary>
        /// Defines the Business Logic layer Instance for OnlineTransaction.
        /// </summary>
        private OnlineTransactionBL onlineTransactionBL = null;
        /// <summary>
        /// Defines the Data Access layer instance define here.
        /// </summary>
        private DataLib dataLibrary = null;

        /// <summary>
        /// Implements the constructor that receives the Data Access layer object.
        /// </summary>
        /// <param name="datalib"></param>
        public OnlineTransactionBridge(DataLib datalib)
        {
            try
            {
                // Only the data access object is kept at construction. The business logic object
                // is created from it lazily on first use, so a bridge that is never called never
                // builds one.
                dataLibrary = datalib;
            }
            catch
            {
                throw;
            }
        }


        /// <summary>
        /// Method for creating singleton instance of business logic
        /// </summary>
        private void CreateBLInstance()
        {
            try
            {
                // The business logic object is built on the first call and then reused by every
                // later call on this bridge. It always holds the DataLib given to the constructor.
                // A null DataLib is not checked here and is passed on to the business logic as
                // given.
                if (onlineTransactionBL == null)
                    onlineTransactionBL = new OnlineTransactionBL(dataLibrary);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        ///  Method for GetBSEInvestorOrderDeta
        /// </summary>
        /// <returns>Returns the GetBSEInvestorOrderDeta of the data.</returns>
        public DataTable GetBSEInvestorOrderDeta(int grouID, int fromPage, int tillPage, string whereClause, string orderByClause)
        {
            try
            {
                CreateBLInstance();
                // The business logic field starts as null, so CreateBLInstance must run before the
                // field is used in every public method. Reading the field first on a new bridge
                // would throw a NullReferenceException.
                return onlineTransactionBL.GetBSEInvestorOrderDeta(grouID, fromPage, tillPage, whereClause, orderByClause);
            }
            catch
            {
                // A bare throw rethrows the original exception with its stack trace. Errors from
                // the business logic reach the caller unchanged, and this bridge neither logs nor
                // wraps them.
                throw;
            }
            finally
            {
            }
        }
        /// <summary>
        /// Method for get the EUIN No from ARN List
        /// </summary>
        /// <param name="arnCode">housing the arncode value.</param>
        /// <returns>Returns the GetEUINNo of the data.</returns>
        public DataTable GetEUINNo(string arnCode)
        {
            try
            {
                CreateBLInstance();
                // The bridge does not check arnCode. A null or empty code goes to the business
                // logic as given.
                return onlineTransactionBL.GetEUINNo(arnCode);
            }
            catch
            {
                throw;
            }
            finally
            {
            }
        }



        /// <summary>
        /// Method for get the EUIN No from ARN List in Mobile app
        /// </summary>
        /// <param name="distID">housing the distid value.</param>
        /// <returns>Returns the GetEUINNo of the data.</returns>
        public DataSet GetEUINNOMobileApp(int distID)
        {
            try
            {
                CreateBLInstance();
                return onlineTransactionBL.GetEUINNOMobileApp(distID);
            }
            catch
            {
                throw;
            }
            finally
            {
            }
        }

        /// <summary>
        /// GetBSELoginDetail
        /// </summary>
        /// <returns>Returns the GetBSELoginDetail of the data.</returns>
        public DataTable GetBSELoginDetail(string ifaid, string clieCode)
        {
            try
            {
                CreateBLInstance();
                return onlineTransactionBL.GetBSELoginDetail(ifaid, clieCode);
            }
            catch
            {
                throw;
            }
            finally
            {
            }
        }

        /// <summary>
        /// UpdateBSECustRegiStatus
        /// </summary>
        public void UpdateBSECustRegiStatus(string clieCode, string status)
        {
            try
            {
                CreateBLInstance();
                // This method returns void, unlike the status updates that return bool. The caller
                // learns of a failure only through an exception.
                onlineTransactionBL.UpdateBSECustRegiStatus(clieCode, status);
            }
            catch
            {
                throw;
            }
            finally
            {
            }
        }
    
        /// <summary>
        /// CheckDuplicateMandateCustomer
        /// </summary>
        /// <returns>Returns the CheckDuplicateMandateCustomer of the data.</returns>
        public int CheckDuplicateMandateCustomer(int membID, string holdPatt, int regType, string accno, string BSEClieCode, int LogiDetaID)
        {
            try
            {
                CreateBLInstance();
                return onlineTransactionBL.CheckDuplicateMandateCustomer(membID, holdPatt, regType, accno, BSEClieCode, LogiDetaID);
            }
            catch
            {
                throw;
            }
            finally
            {
            }
        }
        /// <summary>
        /// UpdateBSEMandateRegiStatus
        /// </summary>
        /// <param name="mandRegiID"></param>
        /// <param name="status"></param>
        public void UpdateBSEMandateRegiStatus(string mandRegiID, string status)
        {
            try
            {
                CreateBLInstance();
                // This two-argument overload sends only the status. The four-argument overload
                // below also carries the BSE mandate ID and a remark, and each goes to a separate
                // business logic overload.
                onlineTransactionBL.UpdateBSEMandateRegiStatus(mandRegiID, status);
            }
            catch
            {
                throw;
            }
            finally
            {
            }
        }


        /// <summary>
        /// UpdateBSEMandateRegiStatus
        /// </summary>
        /// <param name="mandRegiID"></param>
        /// <param name="status"></param>
        /// <param name="bseMandateID"></param>
        /// <param name="MandRemark"></param>
        public void UpdateBSEMandateRegiStatus(string mandRegiID, string status, string bseMandateID, string MandRemark)
        {
            try
            {
                CreateBLInstance();
                // Four strings are forwarded by position. Swapping bseMandateID and MandRemark
                // would compile and store each in the other's place.
                onlineTransactionBL.UpdateBSEMandateRegiStatus(mandRegiID, status, bseMandateID, MandRemark);
            }
            catch
            {
                throw;
            }
            finally
            {
            }
        }

        /// <summary>
        /// UpdateBSEMandateDocument
        /// </summary>
        /// <param name="mandateID"></param>
        public void UpdateBSEMandateDocument(int mandateID)
        {
            try
            {
                CreateBLInstance();
                // This method returns void. The mandate ID is forwarded with no check that it is
                // positive.
                onlineTransactionBL.UpdateBSEMandateDocument(mandateID);
            }
            catch
            {
                throw;
            }
            finally
            {
            }
        }  
        /// <summary>
        /// GetEUINNo
        /// </summary>
        /// <returns></returns>
        public DataTable GetEUINNo()
        {
            // This method has no try block. An exception still reaches the caller the same way as
            // in the methods that only rethrow.
            CreateBLInstance();
            // This overload takes no ARN code, unlike GetEUINNo(string). Which business logic
            // overload runs depends only on whether an argument is supplied.
            return onlineTransactionBL.GetEUINNo();
        }

        /// <summary>
        /// GetBSEPendingRegistrationData
        /// </summary>
        /// <param name="custRegiID"></param>
        /// <param name="LogiDetaID"></param>
        /// <returns></returns>
        public DataTable GetBSEPendingRegistrationData(int custRegiID, int LogiDetaID)
        {
            CreateBLInstance();
            return onlineTransactionBL.GetBSEPendingRegistrationData(custRegiID, LogiDetaID);
        }


        /// <summary>
        /// GetBSEPendingRegistrationDataNew
        /// </summary>
        /// <param name="custRegiID"></param>
        /// <param name="LogiDetaID"></param>
        /// <returns></returns>
        public DataTable GetBSEPendingRegistrationDataNew(int custRegiID, int LogiDetaID)
        {
            CreateBLInstance();
            return onlineTransactionBL.GetBSEPendingRegistrationDataNew(custRegiID, LogiDetaID);
        }


        /// <summary>
        /// GetBSEPendingRegistrationDataUsingMembID
        /// </summary>
        /// <param name="membID"></param>
        /// <returns></returns>
        public DataTable GetBSEPendingRegistrationDataUsingMembID(int membID)
        {
            CreateBLInstance();
            return onlineTransactionBL.GetBSEPendingRegistrationDataUsingMembID(membID);
        }

        /// <summary>
        /// GetMarketValue
        /// </summary>
        /// <param name="fundID"></param>
        /// <param name="foliID"></param>
        /// <param name="ClieCode"></param>
        /// <returns></returns>
        public DataSet GetMarketValue(int fundID,int foliID,string ClieCode)
        {
            CreateBLInstance();
            // This overload takes a client code and returns a DataSet. The two-argument overload
            // below returns a DataTable, so switching overloads also changes the result type the
            // caller must handle.
            return onlineTransactionBL.GetMarketValue(fundID, foliID, ClieCode);
        }


        /// <summary>
        /// GetMarketValue
        /// </summary>
        /// <param name="fundID"></param>
        /// <param name="foliID"></param>
        /// <returns></returns>
        public DataTable GetMarketValue(int fundID, int foliID)
        {
            CreateBLInstance();

            // Without a client code, this overload returns a single DataTable rather than a
            // DataSet.
            return onlineTransactionBL.GetMarketValue(fundID, foliID);
        }


        /// <summary>
        /// GetBSEXSIPOrderDeta
        /// </summary>
        /// <returns>Returns the GetBSEXSIPOrderDeta of the data.</returns>
        public DataTable GetBSEXSIPOrderDeta(string xsipOrderID)
        {
            CreateBLInstance();
            return onlineTransactionBL.GetBSEXSIPOrderDeta(xsipOrderID);
        }


        /// <summary>
        /// GetBrokarageDetail
        /// </summary>
        /// <returns>Returns the GetBrokarageDetail.</returns>
        public DataTable GetBrokarageDetail(int fromPage, int tillPage, int arnID, int fundcateID, string OrderByClaus)
        {
            CreateBLInstance();
            // Paging bounds and OrderByClaus pass through untouched. Any ordering or range rules
            // live in the business logic.
            return onlineTransactionBL.GetBrokarageDetail(fromPage, tillPage, arnID, fundcateID, OrderByClaus);
        }

        /// <summary>
        /// GetSubBrokerARNInfo
        /// </summary>
        /// <param name="callFrom"></param>
        /// <param name="euinNo"></param>
        /// <returns></returns>
        public DataTable GetSubBrokerARNInfo(string callFrom, string euinNo)
        {
            CreateBLInstance();
            return onlineTransactionBL.GetSubBrokerARNInfo(callFrom, euinNo);
        }

        /// <summary>
        /// GetSipdays
        /// </summary>
        /// <param name="amcID"></param>
        /// <param name="fundid"></param>
        /// <param name="Frequency"></param>
        /// <returns></returns>
        public DataSet GetSipdays(int amcID, int fundid = 0, string Frequency = "")
        {
            // Defaults declared here apply only to calls made on the OnlineTransactionBridge type.
            // Calls through IOnlineTransactionBridge use the defaults the interface declares. A
            // default is compiled into each caller, so changing it here reaches a caller only
            // after that caller is rebuilt. fundid 0 and an empty Frequency are passed on as they
            // are and are not turned into null.
            CreateBLInstance();
            return onlineTransactionBL.GetSipdays(amcID, fundid, Frequency);
        }

        /// <summary>
        /// GetFundMaxMinAmount
        /// </summary>
        /// <param name="schemeCode"></param>
        /// <returns></returns>
        public DataTable GetFundMaxMinAmount(string schemeCode)
        {
            CreateBLInstance();
            return onlineTransactionBL.GetFundMaxMinAmount(schemeCode);
        }

        /// <summary>
        /// GetBSEPendingMandateData
        /// </summary>
        /// <returns></returns>
        public DataTable GetBSEPendingMandateData()
        {
            CreateBLInstance();
            return onlineTransactionBL.GetBSEPendingMandateData();
        }

        /// <summary>
        /// Getarninfo
        /// </summary>
        /// <returns></returns>
        public DataTable Getarninfo()
        {
            CreateBLInstance();
            return onlineTransactionBL.Getarninfo();
        }


        /// <summary>
        /// GetBSESchemeCode
        /// </summary>
        /// <returns>Returns the GetBSESchemeCode.</returns>
        public DataTable GetBSESchemeCode(string SchemeName, decimal SchemeAmount)
        {
            CreateBLInstance();
            return onlineTransactionBL.GetBSESchemeCode(SchemeName, SchemeAmount);
        }

        /// <summary>
        /// GetSchemeCodeForRedem
        /// </summary>
        /// <returns>Returns the GetSchemeCodeForRedem.</returns>
        public DataTable GetSchemeCodeForRedem(string Type, string BSEAMCCode, string UniqueNo, string amount)
        {
            CreateBLInstance();
            // All four arguments are strings, including amount. Only their position tells them
            // apart, so the order must match the business logic signature exactly.
            return onlineTransactionBL.GetSchemeCodeForRedem(Type, BSEAMCCode, UniqueNo, amount);
        }

        /// <summary>
        /// DeleteXsipRegistrationData
        /// </summary>
        /// <returns>Returns the DeleteXsipRegistrationData of the data.</returns>
        public bool DeleteXsipRegistrationData(int xsipID)
        {
            CreateBLInstance();
            return onlineTransactionBL.DeleteXsipRegistrationData(xsipID);
        }
        /// <summary>
        /// GetPendingBSERegistration
        /// </summary>
        /// <returns>Returns the GetPendingBSERegistration of the data.</returns>
        public DataTable GetPendingBSERegistration()
        {
            CreateBLInstance();
            return onlineTransactionBL.GetPendingBSERegistration();
        }

        /// <summary>
        /// GetServiceRequestMF
        /// </summary>
        /// <returns>Returns the GetServiceRequestMF data.</returns>
        public DataTable GetServiceRequestMF(int RequID)
        {
            CreateBLInstance();
            return onlineTransactionBL.GetServiceRequestMF(RequID);
        }

        /// <summary>
        /// The client order number is forwarded unchanged. A null or empty value is not checked
        /// here.
        /// </summary>
        public DataTable GetClientEmailIfo(string ClieOrderNo)
        {
            CreateBLInstance();
            return onlineTransactionBL.GetClientEmailIfo(ClieOrderNo);
        }
        /// <summary>
        /// GetAMCsWithRegiCode
        /// </summary>
        /// <returns>Returns the GetAMCsWithRegiCode.</returns>
        public DataTable GetAMCsWithRegiCode()
        {
            CreateBLInstance();
            return onlineTransactionBL.GetAMCsWithRegiCode();
        }

        /// <summary>
        /// GetBSEAMCList
        /// </summary>
        /// <returns>Returns the GetBSEAMCList of the data.</returns>
        public DataTable GetBSEAMCList(string callFrom, int distID, string ClientCode = null)
        {
            // ClientCode defaults to null and is forwarded as null. Any other handling of a
            // missing client code is up to the business logic.
            CreateBLInstance();
            return onlineTransactionBL.GetBSEAMCList(callFrom, distID, ClientCode);
        }


        /// <summary>
        /// UpdateCustomerOrderConfirmation
        /// </summary>
        /// <returns>Returns the UpdateCustomerOrderConfirmation of the data.</returns>
        public bool UpdateCustomerOrderConfirmation(string OrderNo, int Status)
        {
            CreateBLInstance();
            // Status is an int here, while UpdateBSECustRegiStatus takes its status as a string.
            // Values pass through unchanged, so each caller must use the form its method declares.
            return onlineTransactionBL.UpdateCustomerOrderConfirmation(OrderNo, Status);
        }


        /// <summary>
        /// UpdateOrderConfirmationByBSE
        /// </summary>
        /// <returns>Returns the UpdateOrderConfirmationByBSE of the data.</returns>
        public bool UpdateOrderConfirmationByBSE(string OrderNo, int Status, string BSEOrderRefNo, string Remark, int orderdetailid)
        {
            CreateBLInstance();
            // OrderNo, BSEOrderRefNo and Remark are all strings, as are Status and orderdetailid's
            // neighbours in type pairs. Keep this argument order matched to the business logic
            // signature, because a swap compiles without error.
            return onlineTransactionBL.UpdateOrderConfirmationByBSE(OrderNo, Status, BSEOrderRefNo, Remark, orderdetailid);
        }
        /// <summary>
        /// Method for Delete Customer Mandate Detail.
        /// </summary>
        /// <param name="mandateID">house the Mandate Registration details.</param>
        /// <returns>Returns the Mandate Deletion confirmation."</returns>
        public bool DeleteCustomerMandateDetail(int mandateID)
        {
            CreateBLInstance();
            return onlineTransactionBL.DeleteCustomerMandateDetail(mandateID);
        }

        /// <summary>
        /// UpdateXSIPCustomerOrderConfirmation
        /// </summary>
        /// <returns>Returns the UpdateXSIPCustomerOrderConfirmation of the data.</returns>
        public bool UpdateXSIPCustomerOrderConfirmation(string xsipID, int Status,int LogiDetaID=0)
        {
            // LogiDetaID defaults to 0 when the argument is omitted on this type. The 0 is
            // forwarded like any other value, so the business logic cannot tell an omitted
            // argument from an explicit 0.
            CreateBLInstance();
            return onlineTransactionBL.UpdateXSIPCustomerOrderConfirmation(xsipID, Status,LogiDetaID);
        }


        /// <summary>
        /// UpdateXSIPOrderConfirmationByBSE
        /// </summary>
        /// <returns>Returns the UpdateXSIPOrderConfirmationByBSE of the data.</returns>
        public bool UpdateXSIPOrderConfirmationByBSE(string xsipid, int Status, string BSEOrderRefNo, string Remark, int xsipRefID)
        {
            CreateBLInstance();
            // xsipid, BSEOrderRefNo and Remark are strings, and Status and xsipRefID are ints.
            // Positional forwarding means a swap inside either group still compiles.
            return onlineTransactionBL.UpdateXSIPOrderConfirmationByBSE(xsipid, Status, BSEOrderRefNo, Remark, xsipRefID);
        }

        /// <summary>
        /// GetBSEAMCCode
        /// </summary>
        /// <returns>Returns the GetBSEAMCCode.</returns>
        public DataTable GetBSEAMCCode(int AMCID)
        {
            CreateBLInstance();
            return onlineTransactionBL.GetBSEAMCCode(AMCID);
        }

        /// <summary>
        /// GetBSEOrderPlacementData
        /// </summary>
        /// <returns>Returns the GetBSEOrderPlacementData of the data.</returns>
        public DataSet GetBSEOrderPlacementData(string OrderID)
        {
            CreateBLInstance();
            return onlineTransactionBL.GetBSEOrderPlacementData(OrderID);
        }

        /// <summary>
        /// GetGroupMembData
        /// </summary>
        /// <returns>Returns the GetGroupMembData of the data.</returns>
        public DataTable GetGroupMembData(int membID)
        {
            CreateBLInstance();
            return onlineTransactionBL.GetGroupMembData(membID);
        }

        /// <summary>
        /// GetBSEXSIPRegistrationRow
        /// </summary>
        /// <returns>Returns the GetBSEXSIPRegistrationRow of the data.</returns>
        public DataTable GetBSEXSIPRegistrationRow(int xsipID)
        {
            CreateBLInstance();
            return onlineTransactionBL.GetBSEXSIPRegistrationRow(xsipID);
        }

        /// <summary>
        /// GetSubBroker
        /// </summary>
        /// <returns>Returns the GetSubBroker.</returns>
        public DataTable GetSubBroker()
        {
            CreateBLInstance();
            return onlineTransactionBL.GetSubBroker();
        }

        /// <summary>
        /// GetMandateList
        /// </summary>
        /// <returns>Returns the GetMandateList of the data.</returns>
        public DataTable GetMandateList(int membid)
        {
            CreateBLInstance();
            // The overload is chosen by argument types. An int member ID routes here, while a
            // client code string plus registration type routes to the next overload.
            return onlineTransactionBL.GetMandateList(membid);
        }

        /// <summary>
        /// GetMandateList
        /// </summary>
        /// <returns>Returns the GetMandateList of the data.</returns>
        public DataTable GetMandateList(string BSEClieCode, int regType)
        {
            CreateBLInstance();
            return onlineTransactionBL.GetMandateList(BSEClieCode, regType);
        }

        /// <summary>
        /// GetBSEXSIPOrderStatusDetail
        /// </summary>
        /// <returns>Returns the GetBSEXSIPOrderStatusDetail of the data.</returns>
        public DataTable GetBSEXSIPOrderStatusDetail(string xsipOrderID)
        {
            CreateBLInstance();
            return onlineTransactionBL.GetBSEXSIPOrderStatusDetail(xsipOrderID);
        }

        /// <summary>
        /// GetBSEAMCid
        /// </summary>
        /// <returns></returns>
        public DataTable GetBSEAMCid(string amccode)
        {
            CreateBLInstance();
            return onlineTransactionBL.GetBSEAMCid(amccode);
        }
        /// <summary>
        /// GetRegistredCustomerDetails
        /// </summary>
        /// <returns>Returns the GetRegistredCustomerDetails of the data.</returns>
        public DataSet GetRegistredCustomerDetails(int CustRegiId)
        {
            CreateBLInstance();
            return onlineTransactionBL.GetRegistredCustomerDetails(CustRegiId);
        }


        /// <summary>
        /// GetRegistredCustomerDetailsNew
        /// </summary>
        /// <returns>Returns the GetRegistredCustomerDetails of the data.</returns>
        public DataSet GetRegistredCustomerDetailsNew(int CustRegiId)
        {
            CreateBLInstance();
            return onlineTransactionBL.GetRegistredCustomerDetailsNew(CustRegiId);
        }
        
        /// <summary>
        /// DeleteRegistredCustomerDetails
        /// </summary>
        /// <returns>Returns the DeleteRegistredCustomerDetails of the data.</returns>
        public bool DeleteRegistredCustomerDetails(string CustRegiId)
        {
            CreateBLInstance();
            // CustRegiId is a string here, while GetRegistredCustomerDetails takes it as an int.
            // The bridge forwards each type as declared and does not convert between them.
            return onlineTransactionBL.DeleteRegistredCustomerDetails(CustRegiId);
        }

        /// <summary>
        /// Method for delete the NSE registered customer details
        /// </summary>
        /// <param name="NSEIIN"></param>
        /// <returns></returns>
        public bool DeleteNSERegistredCustomerDetails(string NSEIIN)
        {
            CreateBLInstance();
            return onlineTransactionBL.DeleteNSERegistredCustomerDetails(NSEIIN);
        }
        /// <summary>
        /// Method for Save Customer Registration Details.
        /// </summary>
        /// <param name="CustomerDetails">house the Customer Registration details.</param>
        /// <param name="Documents"></param>
        /// <returns>Returns the Customer Registration confirmation."</returns>
        public string SaveRegistration(DataTable CustomerDetails, DataTable Documents)
        {
            CreateBLInstance();
            // The DataTables are passed by reference and not copied. The bridge checks neither
            // table for null or for having rows.
            return onlineTransactionBL.SaveRegistration(CustomerDetails, Documents);
        }

        /// <summary>
        /// New method for save the Registration 
        /// </summary>
        /// <param name="CustomerDetails"></param>
        /// <param name="Documents"></param>
        /// <returns></returns>
        public string SaveRegistrationNew(DataTable CustomerDetails, DataTable Documents)
        {
            CreateBLInstance();
            // This method goes to SaveRegistrationNew in the business logic, which is a different
            // method from SaveRegistration. Both take the same two tables, so the method name
            // alone decides which path runs.
            return onlineTransactionBL.SaveRegistrationNew(CustomerDetails, Documents);
        }


        /// <summary>
        /// SaveMandateRegistration
        /// </summary>
        /// <param name="CustomerDetails"></param>
        /// <param name="Documents"></param>
        /// <returns></returns>
        public int SaveMandateRegistration(DataTable CustomerDetails, DataTable Documents)
        {
            CreateBLInstance();
            return onlineTransactionBL.SaveMandateRegistration(CustomerDetails, Documents);
        }

        /// <summary>
        /// Method for Save XSIP Registration Details.
        /// </summary>
        /// <param name="xsipRegistration">house the XSIP Registration details.</param>
        /// <returns>Returns the XSIP Registration confirmation."</returns>
        public string SaveXSIPRegistration(DataTable xsipRegistration)
        {
            CreateBLInstance();
            return onlineTransactionBL.SaveXSIPRegistration(xsipRegistration);
        }

        /// <summary>
        /// GetBSECustomerMandateData
        /// </summary>
        /// <returns>Returns the GetBSECustomerMandateData of the data.</returns>
        public DataSet GetBSECustomerMandateData(int mandateID)
        {
            CreateBLInstance();
            return onlineTransactionBL.GetBSECustomerMandateData(mandateID);
        }

        /// <summary>
        /// Method for Save BSE WEBServices Registration Details.
        /// </summary>
        /// <param name="dtSaveBSEData">house the BSE WEbServices details.</param>
        /// <returns>Returns the BSE WEbServices confirmation."</returns>
        public bool SaveBSEStarLoginData(DataTable dtSaveBSEData, int DefaMobiOrder, string Password, int ifaid, bool isOrderConfirm, DataTable dtempamcs, string deleteMemb)
        {
            CreateBLInstance();
            // Arguments are forwarded by position. Password and deleteMemb are both strings, and
            // DefaMobiOrder and ifaid are both ints, so swapping either pair still compiles and
            // silently sends the wrong value.
            return onlineTransactionBL.SaveBSEStarLoginData(dtSaveBSEData, DefaMobiOrder, Password, ifaid, isOrderConfirm, dtempamcs,deleteMemb);
        }

        /// <summary>
        /// SaveNSELogiDeta
        /// </summary>
        /// <param name="dtNSELogiDeta"></param>
        /// <returns></returns>
        public bool SaveNSELogiDeta(DataTable dtNSELogiDeta)
        {
            CreateBLInstance();
            return onlineTransactionBL.SaveNSELogiDeta(dtNSELogiDeta);

        }

        /// <summary>
        /// Method for get BSE WEBServices Registration Details.
        /// </summary>
        /// <returns>Returns the BSE WEbServices Details."</returns>
        public DataSet GetBSEStarLoginData()
        {
            CreateBLInstance();
            return onlineTransactionBL.GetBSEStarLoginData();
        }


        /// <summary>
        /// Method for get NSE Login Detail.
        /// </summary>
        /// <returns>Returns the NSE Login Detail."</returns>
        public DataTable GetNSELoginDetail()
        {
            CreateBLInstance();
            return onlineTransactionBL.GetNSELoginDetail();
        }

        /// <summary>
        /// GetNSEARNList
        /// </summary>
        /// <returns></returns>
        public DataTable GetNSEARNList()
        {
            CreateBLInstance();
            return onlineTransactionBL.GetNSEARNList();
        }


        /// <summary>
        /// Method for Save Purchase order Details.
        /// </summary>
        /// <param name="PuchaseDetails">house the Purchase order details.</param>
        /// <returns>Returns the Purchase Registration confirmation."</returns>
        public string SavePuchaseDetails(DataTable PuchaseDetails)
        {
            CreateBLInstance();
            return onlineTransactionBL.SavePuchaseDetails(PuchaseDetails);
        }


        /// <summary>
        /// UpdateBSECustDocument
        /// </summary>    
        /// <returns>Returns the UpdateBSECustDocument.</returns>
        public bool UpdateBSECustDocument(DataTable dtdocument)
        {
            CreateBLInstance();
            return onlineTransactionBL.UpdateBSECustDocument(dtdocument);
        }


        /// <summary>
        /// Method for Get the Purchase order Details through input parameters.
        /// </summary>  
        /// <returns>Returns the Purchase order details."</returns>
        public DataSet GetPurchaseDetails(int membID, string CustRegiId, string CallFrom)
        {
            CreateBLInstance();
            return onlineTransactionBL.GetPurchaseDetails(membID, CustRegiId,CallFrom);
        }



        /// <summary>
        /// Getnavbyfundid
        /// </summary>  
        /// <returns>Returns the NAV of the fund."</returns>
        public DataTable Getnavbyfundid(int FundID)
        {
            CreateBLInstance();
            return onlineTransactionBL.Getnavbyfundid(FundID);
        }
        /// <summary>
        /// Method for Customer Table View Details.
        /// </summary>
        /// <returns>Returns the Customer Table View Details"</returns>
        public DataTable GetCustomerTableViewData(int membID, int CustRegiId, string Orderby)
        {
            CreateBLInstance();
            return onlineTransactionBL.GetCustomerTableViewData(membID, CustRegiId, Orderby);
        }

        /// <summary>
        /// Method for delete the Purchase order.
        /// </summary>
        /// <returns>Returns True/False if data gets deleted or not."</returns>
        public bool DeletePurchaseOrderDetails(string OrderId)
        {
            CreateBLInstance();
            return onlineTransactionBL.DeletePurchaseOrderDetails(OrderId);
        }
        /// <summary>
        /// Method for Check the Duplicate for holdingpattern and taxstatus.
        /// </summary>
        /// <returns>Returns True/False if data is duplicate or not."</returns>
        public bool CheckDuplicateHoldingPattern(string HoldID, string TaxStatus, int MembID, string ClieApplName2, string ClieApplName3)
        {
            CreateBLInstance();
            return onlineTransactionBL.CheckDuplicateHoldingPattern(HoldID, TaxStatus, MembID, ClieApplName2, ClieApplName3);
        }

        /// <summary>
        /// Method for Check duplicate pan no.
        /// </summary>
        /// <returns>Returns True/False if data is duplicate or not."</returns>
        public bool CheckDuplicatePanNo(string PanNo, int MembID)
        {
            CreateBLInstance();
            return onlineTransactionBL.CheckDuplicatePanNo(PanNo, MembID);
        }

        /// <summary>
        /// Method for CheckDuplicateCust.
        /// </summary>
        /// <returns>Returns dataset if data is duplicate or not."</returns>
        public DataSet CheckDuplicateCust(int MembID)
        {
            CreateBLInstance();
            return onlineTransactionBL.CheckDuplicateCust(MembID);
        }
        /// <summary>
        /// Method for Get the Purchase order Details through input parameters.
        /// </summary>  
        /// <returns>Returns the Purchase order details."</returns>
        public DataSet GetPurchaseDetailsByOrderID(string OrderID)
        {
            CreateBLInstance();
            return onlineTransactionBL.GetPurchaseDetailsByOrderID(OrderID);
        }



        /// <summary>
        /// Method for Get the Purchase order Details History through input parameters.
        /// </summary>  
        /// <returns>Returns the Purchase order details."</returns>
        public DataSet GetPurchaseDetailsHistory(int membID, string CustRegiID, int OrderId)
        {
            CreateBLInstance();
            return onlineTransactionBL.GetPurchaseDetailsHistory(membID, CustRegiID, OrderId);
        }


        /// <summary>
        /// Method for Customer Reporting data Details.
        /// </summary>
        /// <returns>Returns the Customer info Details"</returns>
        public DataSet GetCustomerDataForBSE(int Regitype, int StartPage, int PageSize, int ExportType, string FromDate, string Todate)
        {
            CreateBLInstance();
            // StartPage, PageSize and both date strings are forwarded as given. No date parsing or
            // page-size limit is applied at this layer.
            return onlineTransactionBL.GetCustomerDataForBSE(Regitype, StartPage, PageSize, ExportType, FromDate, Todate);
        }


        /// <summary>
        /// Method for Customer Order List Details.
        /// </summary>
        /// <returns>Returns the Customer Order List Details"</returns>
        public DataSet GetCustomerOrderList(int membID, int StartPage, int PageSize, string FromDate, string Todate)
        {
            CreateBLInstance();
            return onlineTransactionBL.GetCustomerOrderList(membID, StartPage, PageSize, FromDate, Todate);
        }

        /// <summary>
        /// Method for Update Client Registration Status.
        /// </summary>
        /// <returns>Returns True/False if data gets saved or not."</returns>
        public bool UpdateClientRegiStatus(DataTable clientlist, string Status)
        {
            CreateBLInstance();
            return onlineTransactionBL.UpdateClientRegiStatus(clientlist, Status);
        }


        /// <summary>
        ///  Method for Update Client Registration Status by bulk
        /// </summary>
        public void BSEBulkUpdateClientStatus(DataTable clientCode)
        {
            CreateBLInstance();
            // This call has a void result, like the mandate variant below, so success is signalled
            // only by the absence of an exception.
            onlineTransactionBL.BSEBulkUpdateClientStatus(clientCode);
        }

        /// <summary>
        /// This method returns nothing. A failure can reach the caller only as an exception from
        /// the business logic.
        /// </summary>
        public void BSEBulkUpdateClientMandateStatus(DataTable clientCode)
        {
            CreateBLInstance();
            onlineTransactionBL.BSEBulkUpdateClientMandateStatus(clientCode);
        }

        /// <summary>
        /// Method for Update Client ORder Status.
        /// </summary>
        /// <returns>Returns True/False if data gets saved or not."</returns>
        public bool UpdateClientOrderStatus(DataTable Orderlist, string Status)
        {
            CreateBLInstance();
            return onlineTransactionBL.UpdateClientOrderStatus(Orderlist, Status);
        }

        /// <summary>
        /// Method for Get Unique Client code.
        /// </summary>
        /// <returns>Returns Client code of each registered Client."</returns>
        public string GetMaxClieCodeForBSEOfflineMode()
        {
            CreateBLInstance();
            return onlineTransactionBL.GetMaxClieCodeForBSEOfflineMode();
        }

        /// <summary>
        /// GetBSEStateCode
        /// </summary>
        /// <param name="stateID"></param>
        /// <returns></returns>
        public string GetBSEStateCode(int stateID)
        {
            try
            {
                CreateBLInstance();
                return onlineTransactionBL.GetBSEStateCode(stateID);
            }
            catch
            {
                throw;
            }
            finally
            {
            }
        }


        /// <summary>
        /// GetBSEStateID
        /// </summary>
        /// <param name="stateCode"></param>
        /// <returns></returns>
        public string GetBSEStateID(string stateCode)
        {
            try
            {
                CreateBLInstance();
                return onlineTransactionBL.GetBSEStateID(stateCode);
            }
            catch
            {
                throw;
            }
            finally
            {
            }

        }

        /// <summary>
        /// GetBSECurrentOrderStatus
        /// </summary>
        /// <param name="orderID"></param>
        /// <returns></returns>
        public DataTable GetBSECurrentOrderStatus(string orderID)
        {
            try
            {
                // This try block only rethrows, so it behaves the same as the methods without one.
                CreateBLInstance();
                return onlineTransactionBL.GetBSECurrentOrderStatus(orderID);
            }
            catch
            {
                throw;
            }
            finally
            {
            }

        }

        /// <summary>
        ///  Method for Check Duplicate Client code. This method should b referred 
        /// when your are adding client code from BSE Offline Order Module.
        /// </summary>
        /// <returns>Returns True/False if data is duplicate or not."</returns>
        public bool CheckDuplicateBSEClientCode(string BSEClieCode)
        {
            CreateBLInstance();
            return onlineTransactionBL.CheckDuplicateBSEClientCode(BSEClieCode);
        }

        /// <summary>
        /// Method for Get the Bulk Order's Details For the given parameters.
        /// </summary>
        /// <returns>Returns the Order's details."</returns>
        public DataTable GetBSEOrdersData(int groupID, int membID, string Status, string Type = null)
        {
            CreateBLInstance();
            // Type defaults to null on this class and is forwarded as null when omitted.
            return onlineTransactionBL.GetBSEOrdersData(groupID, membID, Status, Type);
        }

        /// <summary>
        /// Method for Get the Purchase order Details through input parameters.
        /// </summary>  
        /// <returns>Returns the Purchase order details."</returns>
        public DataSet GetPurchaseDetails(DBParameters parameters)
        {
            CreateBLInstance();
            // This overload takes a DBParameters bundle instead of separate member, registration
            // and caller values. The caller builds the parameter set, and the bridge forwards it
            // without inspecting it.
            return onlineTransactionBL.GetPurchaseDetails(parameters);
        }

        /// <summary>
        /// Method for Get the Purchase order Details through input parameters.
        /// </summary>  
        /// <returns>Returns the Purchase order details."</returns>
        public DataSet GetPurchaseDetailsWmpro(DBParameters parameters)
        {
            CreateBLInstance();
            return onlineTransactionBL.GetPurchaseDetailsWmpro(parameters);
        }

        /// <summary>
        /// DeleteOnlinePurchaseDetails
        /// </summary>
        /// <param name="NSEOrderID"></param>
        /// <returns></returns>
        public bool DeleteOnlinePurchaseDetails(string NSEOrderID)
        {
            CreateBLInstance();
            return onlineTransactionBL.DeleteOnlinePurchaseDetails(NSEOrderID);
        }

        /// <summary>
        /// DeleteNSEMandateDetail
        /// </summary>
        /// <param name="mandateID"></param>
        /// <returns></returns>
        public bool DeleteNSEMandateDetail(int mandateID)
        {
            CreateBLInstance();
            return onlineTransactionBL.DeleteNSEMandateDetail(mandateID);
        }

        /// <summary>
        /// SaveBSECustomer
        /// </summary>
        /// <param name="CustomerDetails"></param>
        /// <param name="LogiDetaID"></param>
        /// <param name="UserID"></param>
        /// <returns></returns>
        public string SaveBSECustomer(DataTable CustomerDetails, string LogiDetaID, int UserID)
        {
            CreateBLInstance();
            // LogiDetaID is a string here, while most other methods in this class take it as an
            // int. The bridge does no conversion, so the value's format is whatever the caller
            // supplies.
            return onlineTransactionBL.SaveBSECustomer(CustomerDetails, LogiDetaID, UserID);
        }


        /// <summary>
        /// SaveBSECustomerNew
        /// </summary>
        /// <param name="CustomerDetails"></param>
        /// <param name="LogiDetaID"></param>
        /// <param name="UserID"></param>
        /// <returns></returns>
        public string SaveBSECustomerNew(DataTable CustomerDetails, string LogiDetaID, int UserID)
        {
            CreateBLInstance();
            return onlineTransactionBL.SaveBSECustomerNew(CustomerDetails, LogiDetaID, UserID);
        }

        /// <summary>
        /// SaveBSEMandate
        /// </summary>
        /// <param name="CustomerDetails"></param>
        /// <returns></returns>
        public DataTable SaveBSEMandate(DataTable CustomerDetails)
        {
            CreateBLInstance();
            return onlineTransactionBL.SaveBSEMandate(CustomerDetails);
        }
    
        /// <summary>
        /// CheckBSEMandate
        /// </summary>
        /// <param name="CustomerDetails"></param>
        /// <returns></returns>
        public DataTable CheckBSEMandate(DataTable CustomerDetails)
        {
            CreateBLInstance();
            return onlineTransactionBL.CheckBSEMandate(CustomerDetails);
        }


        /// <summary>
        /// UpdateBSESPaymentStatus
        /// </summary>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public string UpdateBSESPaymentStatus(DBParameters parameters)
        {
            CreateBLInstance();
            return onlineTransactionBL.UpdateBSESPaymentStatus(parameters);
        }


        /// <summary>
        /// GetBSEPendingOrderDeta
        /// </summary>
        /// <returns>Returns the GetBSEPendingOrderDeta of the data.</returns>
        public DataTable GetBSEPendingOrderDeta()
        {
            CreateBLInstance();
            return onlineTransactionBL.GetBSEPendingOrderDeta();
        }

        /// <summary>
        /// The IFAID is forwarded unchanged, with no range check. Zero or negative values reach the
        /// business logic as given.
        /// </summary>
        public DataTable GetCustMobilePackName(int IFAID)
        {
            CreateBLInstance();
            return onlineTransactionBL.GetCustMobilePackName(IFAID);
        }


        /// <summary>
        /// CheckDuplicateMandateID
        /// </summary>
        /// <param name="MandateID"></param>
        /// <returns></returns>
        public int CheckDuplicateMandateID(string MandateID)
        {
            try
            {
                CreateBLInstance();
                return onlineTransactionBL.CheckDuplicateMandateID(MandateID);
            }
            catch
            {
                throw;
            }
            finally
            {
            }
        }

        /// <summary>
        /// GetSwitchShcemeCode
        /// </summary>
        /// <param name="Type"></param>
        /// <param name="AmcID"></param>
        /// <param name="UniqID"></param>
        /// <param name="Amt"></param>
        /// <returns></returns>
        public DataTable GetSwitchShcemeCode(string Type, string AmcID, string UniqID, string Amt)
        {
            try
            {
                CreateBLInstance();
                // Type, AmcID, UniqID and Amt are all strings and are forwarded by position.
                // Reordering them compiles but sends the values to the wrong parameters.
                return onlineTransactionBL.GetSwitchShcemeCode(Type, AmcID, UniqID, Amt);
            }
            catch
            {
                throw;
            }
            finally
            {
            }
        }

        /// <summary>
        /// GetBSEISIPOrderDeta
        /// </summary>
        /// <returns>Returns the GetBSEISIPOrderDeta of the data.</returns>
        public DataTable GetBSEISIPOrderDeta(string xsipOrderID)
        {
            CreateBLInstance();
            return onlineTransactionBL.GetBSEISIPOrderDeta(xsipOrderID);
        }

        /// <summary>
        /// UpdateISIPCustomerOrderConfirmation
        /// </summary>
        /// <param name="xsipID"></param>
        /// <param name="Status"></param>
        /// <returns></returns>
        public bool UpdateISIPCustomerOrderConfirmation(string xsipID, int Status)
        {
            CreateBLInstance();
            return onlineTransactionBL.UpdateISIPCustomerOrderConfirmation(xsipID, Status);
        }

        /// <summary>
        /// GetBSEFundMinAmt
        /// </summary>
        /// <returns></returns>
        public string GetBSEFundMinAmt(int FundID, int Unique_No, bool IsSIP = false, string Frequency = "Monthly")
        {
            // IsSIP false and Frequency "Monthly" are the defaults only when the call is made on
            // this class and the caller left them out. The interface may declare its own. Both
            // values are forwarded unchanged.
            CreateBLInstance();
            return onlineTransactionBL.GetBSEFundMinAmt(FundID, Unique_No, IsSIP, Frequency);
        }


        /// <summary>
        /// GetFundReturnValue
        /// </summary>
        /// <returns></returns>
        public DataTable GetFundReturnValue(int FundID)
        {
            CreateBLInstance();
            return onlineTransactionBL.GetFundReturnValue(FundID);
        }


        /// <summary>
        /// GetBSESIPCustomerMandateData
        /// </summary>
        /// <param name="MembID"></param>
        /// <param name="BSEClientCode"></param>
        /// <returns></returns>
        public DataSet GetBSESIPCustomerMandateData(int MembID, string BSEClientCode)
        {
            CreateBLInstance();
            return onlineTransactionBL.GetBSESIPCustomerMandateData(MembID, BSEClientCode);
        }

        /// <summary>
        /// GetFundName
        /// </summary>
        /// <param name="FundID"></param>
        /// <param name="RegifundCode"></param>
        /// <param name="DividentType"></param>
        /// <returns></returns>
        public string GetFundName(int FundID, string RegifundCode, string DividentType)
        {
            CreateBLInstance();
            return onlineTransactionBL.GetFundName(FundID, RegifundCode, DividentType);
        }

        /// <summary>
        /// SaveISIPRegistration
        /// </summary>
        /// <param name="xsipRegistration"></param>
        /// <returns></returns>
        public string SaveISIPRegistration(DataTable xsipRegistration)
        {
            CreateBLInstance();
            return onlineTransactionBL.SaveISIPRegistration(xsipRegistration);
        }

        /// <summary>
        /// UpdateKyc
        /// </summary>
        /// <param name="Membid"></param>
        /// <param name="RegiID"></param>
        /// <param name="Kyc"></param>
        /// <returns></returns>
        public bool UpdateKyc(int Membid, int RegiID, bool Kyc)
        {
            try
            {
                CreateBLInstance();
                return onlineTransactionBL.UpdateKyc(Membid, RegiID, Kyc);
            }
            catch
            {
                throw;
            }
            finally
            {
            }
        }

        /// <summary>
        /// UpdateOrderConfirmationByBSE_orderAgain
        /// </summary>
        /// <param name="OrderNo"></param>
        /// <param name="Status"></param>
        /// <param name="BSEOrderRefNo"></param>
        /// <param name="Remark"></param>
        /// <param name="orderdetailid"></param>
        /// <returns></returns>
        public bool UpdateOrderConfirmationByBSE_orderAgain(string OrderNo, int Status, string BSEOrderRefNo, string Remark, int orderdetailid)
        {
            CreateBLInstance();
            return onlineTransactionBL.UpdateOrderConfirmationByBSE_orderAgain(OrderNo, Status, BSEOrderRefNo, Remark, orderdetailid);
        }

        /// <summary>
        /// UpdateFatcaDetailStatus
        /// </summary>
        /// <param name="membid"></param>
        /// <param name="status"></param>
        /// <param name="ResponseMsg"></param>
        /// <param name="StatFlag"></param>
        public bool UpdateFatcaDetailStatus(string membid, string status, string ResponseMsg, int StatFlag)
        {
            try
            {
                CreateBLInstance();
                return onlineTransactionBL.UpdateFatcaDetailStatus(membid, status, ResponseMsg, StatFlag);
            }
            catch
            {
                throw;
            }
            finally
            {
            }
        }

        /// <summary>
        /// SaveFatcaRegistration
        /// </summary>
        /// <param name="customeFatcaDetails"></param>
        /// <returns></returns>
        public bool SaveFatcaRegistration(DataTable customeFatcaDetails)
        {
            CreateBLInstance();
            return onlineTransactionBL.SaveFatcaRegistration(customeFatcaDetails);
        }
        
        /// <summary>
        /// GetMandateListForEcr
        /// </summary>
        /// <returns></returns>
        public DataTable GetMandateListForEcr(int GroupID)
        {
            CreateBLInstance();
            return onlineTransactionBL.GetMandateListForEcr(GroupID);
        }

        /// <summary>
        /// AutoCreateMembers
        /// </summary>
        /// <param name="autoCreateMember"></param>
        /// <param name="userID"></param>
        /// <param name="invokedFrom"></param>
        /// <param name="dbParams"></param>
        /// <returns></returns>
        public int AutoCreateMembers(DataRow[] autoCreateMember, int userID, int invokedFrom, DBParameters dbParams)
        {
            try
            {
                CreateBLInstance();
                // The DataRow array and the DBParameters object are handed on as the same
                // references. Any change the business logic makes to them is visible to the caller
                // afterwards.
                return onlineTransactionBL.AutoCreateMembers(autoCreateMember, userID, invokedFrom, dbParams);
            }
            catch
            {
                throw;
            }
        }


        /// <summary>
        /// GetMandateListECR
        /// </summary>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public DataTable GetMandateListECR(DBParameters parameters)
        {
            CreateBLInstance();
            return onlineTransactionBL.GetMandateListECR(parameters);
        }

        /// <summary>
        /// GetFundDetails
        /// </summary>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public DataTable GetFundDetails(DBParameters parameters)
        {
            CreateBLInstance();
            return onlineTransactionBL.GetFundDetails(parameters);
        }

        /// <summary>
        /// GetBSEEmailList
        /// </summary>
        /// <param name="id"></param>
        /// <param name="CallFrom"></param>
        /// <returns></returns>
        public DataTable GetBSEEmailList(string id, string CallFrom)
        {
            try
            {
                CreateBLInstance();
                return onlineTransactionBL.GetBSEEmailList(id, CallFrom);
            }
            catch
            {
                throw;
            }
            finally
            {
            }
        }

        /// <summary>
        /// DeleteswpRegistrationData
        /// </summary>
        /// <param name="swpID"></param>
        /// <returns></returns>
        public bool DeleteswpRegistrationData(int swpID)
        {
            try
            {
                CreateBLInstance();
                return onlineTransactionBL.DeleteswpRegistrationData(swpID);
            }
            catch
            {
                throw;
            }
            finally
            {
            }
        }

        /// <summary>
        /// UpdateSWPOrderConfirmationByBSE
        /// </summary>
        /// <param name="OrderNo"></param>
        /// <param name="Status"></param>
        /// <param name="BSEOrderRefNo"></param>
        /// <param name="Remark"></param>
        /// <param name="orderdetailid"></param>
        /// <returns></returns>
        public bool UpdateSWPOrderConfirmationByBSE(string OrderNo, int Status, string BSEOrderRefNo, string Remark, int orderdetailid)
        {
            try
            {
                CreateBLInstance();
                return onlineTransactionBL.UpdateSWPOrderConfirmationByBSE(OrderNo, Status, BSEOrderRefNo, Remark, orderdetailid);
            }
            catch
            {
                throw;
            }
            finally
            {
            }
        }

        /// <summary>
        /// GetBSESWPOrderStatusDetail
        /// </summary>
        /// <param name="swpOrderID"></param>
        /// <returns></returns>
        public DataTable GetBSESWPOrderStatusDetail(string swpOrderID)
        {
            CreateBLInstance();
            return onlineTransactionBL.GetBSESWPOrderStatusDetail(swpOrderID);
        }

        /// <summary>
        /// SaveSWPRegistration
        /// </summary>
        /// <param name="swpRegistration"></param>
        /// <returns></returns>
        public string SaveSWPRegistration(DataTable swpRegistration)
        {
            try
            {
                CreateBLInstance();
                return onlineTransactionBL.SaveSWPRegistration(swpRegistration);
            }
            catch
            {
                throw;
            }
            finally
            {
            }
        }

        /// <summary>
        /// GetBSESWPRegistrationRow
        /// </summary>
        /// <param name="swpOrderID"></param>
        /// <returns></returns>
        public DataTable GetBSESWPRegistrationRow(int swpOrderID)
        {
            try
            {
                CreateBLInstance();
                return onlineTransactionBL.GetBSESWPRegistrationRow(swpOrderID);
            }
            catch
            {
                throw;
            }
            finally
            {
            }
        }

        /// <summary>
        /// UpdateSWPCustomerOrderConfirmation
        /// </summary>
        /// <param name="swpID"></param>
        /// <param name="Status"></param>
        /// <returns></returns>
        public bool UpdateSWPCustomerOrderConfirmation(string swpID, int Status)
        {
            try
            {
                CreateBLInstance();
                return onlineTransactionBL.UpdateSWPCustomerOrderConfirmation(swpID, Status);
            }
            catch
            {
                throw;
            }
            finally
            {
            }
        }

        /// <summary>
        /// GetBSESWPOrderDeta
        /// </summary>
        /// <param name="swpOrderID"></param>
        /// <returns></returns>
        public DataTable GetBSESWPOrderDeta(string swpOrderID)
        {
            try
            {
                CreateBLInstance();
                return onlineTransactionBL.GetBSESWPOrderDeta(swpOrderID);
            }
            catch
            {
                throw;
            }
            finally
            {
            }
        }

        /// <summary>
        /// DeletestpRegistrationData
        /// </summary>
        /// <param name="stpID"></param>
        /// <returns></returns>
        public bool DeletestpRegistrationData(int stpID)
        {
            try
            {
                CreateBLInstance();
                return onlineTransactionBL.DeletestpRegistrationData(stpID);
            }
            catch
            {
                throw;
            }
            finally
            {
            }
        }

        /// <summary>
        /// UpdateSTPOrderConfirmationByBSE
        /// </summary>
        /// <param name="OrderNo"></param>
        /// <param name="Status"></param>
        /// <param name="BSEOrderRefNo"></param>
        /// <param name="Remark"></param>
        /// <param name="orderdetailid"></param>
        /// <returns></returns>
        public bool UpdateSTPOrderConfirmationByBSE(string OrderNo, int Status, string BSEOrderRefNo, string Remark, int orderdetailid)
        {
            try
            {
                CreateBLInstance();
                return onlineTransactionBL.UpdateSTPOrderConfirmationByBSE(OrderNo, Status, BSEOrderRefNo, Remark, orderdetailid);
            }
            catch
            {
                throw;
            }
            finally
            {
            }
        }

        /// <summary>
        /// GetBSESTPOrderStatusDetail
        /// </summary>
        /// <param name="stpOrderID"></param>
        /// <returns></returns>
        public DataTable GetBSESTPOrderStatusDetail(string stpOrderID)
        {
            CreateBLInstance();
            return onlineTransactionBL.GetBSESTPOrderStatusDetail(stpOrderID);
        }

        /// <summary>
        /// SaveSTPRegistration
        /// </summary>
        /// <param name="stpRegistration"></param>
        /// <returns></returns>
        public string SaveSTPRegistration(DataTable stpRegistration)
        {
            try
            {
                CreateBLInstance();
                return onlineTransactionBL.SaveSTPRegistration(stpRegistration);
            }
            catch
            {
                throw;
            }
            finally
            {
            }
        }

        /// <summary>
        /// GetBSESTPRegistrationRow
        /// </summary>
        /// <param name="stpOrderID"></param>
        /// <returns></returns>
        public DataTable GetBSESTPRegistrationRow(int stpOrderID)
        {
            try
            {
                CreateBLInstance();
                return onlineTransactionBL.GetBSESTPRegistrationRow(stpOrderID);
            }
            catch
            {
                throw;
            }
            finally
            {
            }
        }

        /// <summary>
        /// UpdateSTPCustomerOrderConfirmation
        /// </summary>
        /// <param name="stpID"></param>
        /// <param name="Status"></param>
        /// <returns></returns>
        public bool UpdateSTPCustomerOrderConfirmation(string stpID, int Status)
        {
            try
            {
                CreateBLInstance();
                return onlineTransactionBL.UpdateSTPCustomerOrderConfirmation(stpID, Status);
            }
            catch
            {
                throw;
            }
            finally
            {
            }
        }

        /// <summary>
        /// GetBSESTPOrderDeta
        /// </summary>
        /// <param name="stpOrderID"></param>
        /// <returns></returns>
        public DataTable GetBSESTPOrderDeta(string stpOrderID)
        {
            try
            {
                CreateBLInstance();
                return onlineTransactionBL.GetBSESTPOrderDeta(stpOrderID);
            }
            catch
            {
                throw;
            }
            finally
            {
            }
        }

        /// <summary>
        /// GetBSELogiDeta
        /// </summary>
        /// <returns></returns>
        public DataTable GetBSELogiDeta()
        {
            try
            {
                CreateBLInstance();
                return onlineTransactionBL.GetBSELogiDeta();
            }
            catch
            {
                throw;
            }
            finally
            {
            }
        }

        /// <summary>
        /// SaveBSECustLogiDetaMap
        /// </summary>
        /// <param name="RegiID"></param>
        /// <param name="LogiDetaID"></param>
        /// <param name="UserID"></param>
        /// <param name="Remark"></param>
        /// <param name="CheckedMembID"></param>
        /// <returns></returns>
        public bool SaveBSECustLogiDetaMap(int RegiID, int LogiDetaID, int UserID, string Remark, string CheckedMembID)
        {
            try
            {
                CreateBLInstance();
                // Remark and CheckedMembID are both strings, and RegiID, LogiDetaID and UserID are
                // all ints. The argument order is the only thing linking each value to its
                // parameter.
                return onlineTransactionBL.SaveBSECustLogiDetaMap(RegiID, LogiDetaID, UserID, Remark, CheckedMembID);
            }
            catch
            {
                throw;
            }
            finally
            {
            }
        }

        /// <summary>
        /// SaveBSECustLogiDetaMapByMemberID
        /// </summary>
        /// <param name="RegiID"></param>
        /// <param name="LogiDetaID"></param>
        /// <param name="UserID"></param>
        /// <param name="Remark"></param>
        /// <param name="CheckedMembID"></param>
        /// <returns></returns>
        public bool SaveBSECustLogiDetaMapByMemberID(int RegiID, int LogiDetaID, int UserID, string Remark, string CheckedMembID)
        {
            try
            {
                CreateBLInstance();
                return onlineTransactionBL.SaveBSECustLogiDetaMapByMemberID(RegiID, LogiDetaID, UserID, Remark, CheckedMembID);
            }
            catch
            {
                throw;
            }
            finally
            {                
            }
        }

        /// <summary>
        /// UpdateBSEDocuStatLogiMap
        /// </summary>
        /// <param name="CustRegiID"></param>
        /// <param name="LogiDetaID"></param>
        /// <param name="DocuStatus"></param>
        /// <param name="DocuUploDate"></param>
        /// <returns></returns>
        public bool UpdateBSEDocuStatLogiMap(int CustRegiID, int LogiDetaID, int DocuStatus, string DocuUploDate)
        {
            try
            {
                CreateBLInstance();
                return onlineTransactionBL.UpdateBSEDocuStatLogiMap(CustRegiID, LogiDetaID, DocuStatus, DocuUploDate);
            }
            catch
            {
                throw;
            }
            finally
            {
            }
        }

        /// <summary>
        /// GetEUINSubBroker
        /// </summary>
        /// <returns></returns>
        public DataTable GetEUINSubBroker()
        {
            CreateBLInstance();
            return onlineTransactionBL.GetEUINSubBroker();
        }

        /// <summary>
        /// UpdateMandateFileBSE
        /// </summary>
        /// <param name="MandRegiID"></param>
        /// <param name="MandRemark"></param>
        /// <returns></returns>
        public bool UpdateMandateFileBSE(int MandRegiID, string MandRemark = "")
        {
            // An omitted MandRemark reaches the business logic as an empty string, not null.
            CreateBLInstance();
            return onlineTransactionBL.UpdateMandateFileBSE(MandRegiID, MandRemark);
        }


        /// <summary>
        /// GetSubBrokerCodeForMobile
        /// </summary>
        /// <param name="EUINNo"></param>
        /// <returns></returns>
        public DataTable GetSubBrokerCodeForMobile(string EUINNo)
        {
            try
            {
                CreateBLInstance();
                return onlineTransactionBL.GetSubBrokerCodeForMobile(EUINNo);
            }
            catch
            {
                throw;
            }
            finally
            {
            }
        }

        /// <summary>
        /// GetBSEAMCList_MyWealth
        /// </summary>
        /// <param name="callFrom"></param>
        /// <param name="distID"></param>
        /// <param name="ClientCode"></param>
        /// <param name="MembID"></param>
        /// <returns></returns>
        public DataTable GetBSEAMCList_MyWealth(string callFrom, int distID, string ClientCode = null, int MembID = 0)
        {
            // ClientCode null and MembID 0 are the defaults here. Both are forwarded unchanged, so
            // an omitted argument and an explicit null or 0 look the same further down.
            CreateBLInstance();
            return onlineTransactionBL.GetBSEAMCList_MyWealth(callFrom, distID, ClientCode, MembID);
        }
        /// <summary>
        /// GetMandateList_MyWealth
        /// </summary>
        /// <returns></returns>
        public DataTable GetMandateList_MyWealth(string membid, int regType, int ecrwealth, string holdid, string bsecliecode)
        {
            CreateBLInstance();
            return onlineTransactionBL.GetMandateList_MyWealth(membid, regType, ecrwealth, holdid, bsecliecode);
        }

        /// <summary>
        /// Use for update order status
        /// </summary>
        /// <param name="dtOrderStatus"></param>
        /// <returns></returns>
        public bool UpdateOrderStatus(DataTable dtOrderStatus)
        {
            CreateBLInstance();
            // This public method is UpdateOrderStatus, but it forwards to the business logic's
            // UpdateOrderStatuss. A search for one name will not find the other, so renaming
            // either side needs both names in view.
            return onlineTransactionBL.UpdateOrderStatuss(dtOrderStatus);
        }

        /// <summary>
        /// CheckARNEntry
        /// </summary>
        /// <param name="LogiDetaID"></param>
        /// <param name="CustRegiID"></param>
        /// <returns></returns>
        public  string CheckARNEntry(int LogiDetaID, int CustRegiID)
        {
            CreateBLInstance();
            return onlineTransactionBL.CheckARNEntry(LogiDetaID, CustRegiID);
        }

        /// <summary>
        /// SaveUpdateCustSign
        /// </summary>
        /// <param name="clientcode"></param>
        /// <param name="clientsign1"></param>
        /// <param name="clientsign2"></param>
        /// <param name="clientsign3"></param>
        /// <returns></returns>
        public bool SaveUpdateCustSign(string clientcode, string clientsign1, string clientsign2, string clientsign3)
        {
            CreateBLInstance();
            // The three signature strings are forwarded in order 1, 2, 3 after the client code.
            // Their shared type means the compiler will not catch them being swapped.
            return onlineTransactionBL.SaveUpdateCustSign(clientcode, clientsign1, clientsign2, clientsign3);
        }

        /// <summary>
        /// BseLogOrder
        /// </summary>
        /// <param name="dtOrderStatus"></param>
        /// <returns></returns>
        public bool BseLogOrder(DataTable dtOrderStatus)
        {
            CreateBLInstance();
            return onlineTransactionBL.BseLogOrder(dtOrderStatus);
        }


        /// <summary>
        /// GetBseLogOrder
        /// </summary>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public DataSet GetBseLogOrder(DBParameters parameters)
        {
            CreateBLInstance();
            return onlineTransactionBL.GetBseLogOrder(parameters);
        }

        /// <summary>
        /// UpdateBSEXSIPOrderStatusDetail
        /// </summary>
        /// <param name="xsipOrderID"></param>
        /// <param name="status"></param>
        /// <returns></returns>
        public bool UpdateBSEXSIPOrderStatusDetail(string xsipOrderID, string status)
        {
            CreateBLInstance();
            // The status is a string here. It is forwarded without being mapped to any numeric
            // code.
            return onlineTransactionBL.UpdateBSEXSIPOrderStatusDetail(xsipOrderID, status);

        }

        /// <summary>
        /// GetISINDetails
        /// </summary>
        /// <param name="FundID"></param>
        /// <returns></returns>
        public DataTable GetISINDetails(string FundID)
        {
            try
            {
                CreateBLInstance();
                return onlineTransactionBL.GetISINDetails(FundID);
            }
            catch
            {
                throw;
            }
            finally
            {
            }
        }

        /// <summary>
        /// SaveVideoKycData
        /// </summary>
         /// <param name="dtVideoKyc"></param>
        /// <returns></returns>
        public bool SaveVideoKycData(DataTable dtVideoKyc)
        {
            CreateBLInstance();
            return onlineTransactionBL.SaveVideoKycData(dtVideoKyc);
        }

        /// <summary>
        /// UpdateLoginPassword
        /// </summary>
        /// <param name="dtLogi"></param>
        /// <returns></returns>
        public bool UpdateLoginPassword(DataTable dtLogi)
        {
            CreateBLInstance();
            return onlineTransactionBL.UpdateLoginPassword(dtLogi);
        }

        /// <summary>
        /// GetSipFundDetails
        /// </summary>
        /// <param name="FundID"></param>
        /// <param name="Unique_No"></param>
        /// <param name="Frequency"></param>
        /// <returns></returns>
        public DataTable GetSipFundDetails(int FundID, int Unique_No, string Frequency)
        {
            CreateBLInstance();
            return onlineTransactionBL.GetSipFundDetails(FundID, Unique_No, Frequency);
        }

        /// <summary>
        /// CheckBSELogiDetaID
        /// </summary>
        /// <param name="LogiDetaID"></param>
        /// <returns></returns>
        public bool CheckBSELogiDetaID(int LogiDetaID)
        {
            CreateBLInstance();
            return onlineTransactionBL.CheckBSELogiDetaID(LogiDetaID);
        }

        /// <summary>
        /// CheckMandateIFSCCode
        /// </summary>
        /// <param name="IFSCCode"></param>
        /// <returns></returns>
        public DataSet CheckMandateIFSCCode(string IFSCCode)
        {
            CreateBLInstance();
            return onlineTransactionBL.CheckMandateIFSCCode(IFSCCode);
        }

        /// <summary>
        /// UpdateBSEDocStatus
        /// </summary>
        /// <param name="dtDocStatus"></param>
        /// <returns></returns>
        public bool UpdateBSEDocStatus(DataTable dtDocStatus)
        {
            CreateBLInstance();
            return onlineTransactionBL.UpdateBSEDocStatus(dtDocStatus);
        }

        /// <summary>
        /// GetLogiDetaIDByPAN
        /// </summary>
        /// <param name="PAN"></param>
        /// <returns></returns>
        public DataTable GetLogiDetaIDByPAN(string PAN)
        {
            CreateBLInstance();
            return onlineTransactionBL.GetLogiDetaIDByPAN(PAN);
        }

        /// <summary>
        /// SaveFinCirData
        /// </summary>
        /// <param name="dtFinCir"></param>
        /// <returns></returns>
        public bool SaveFinCirData(DataTable dtFinCir)
        {
            CreateBLInstance();
            return onlineTransactionBL.SaveFinCirData(dtFinCir);
        }

        /// <summary>
        /// GetFinCirData
        /// </summary>
        /// <returns></returns>
        public DataSet GetFinCirData()
        {
            CreateBLInstance();
            return onlineTransactionBL.GetFinCirData();
        }

        /// <summary>
        /// GetRiskAppetiteData
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public DataSet GetRiskAppetiteData(DataTable dt)
        {
            CreateBLInstance();
            return onlineTransactionBL.GetRiskAppetiteData(dt);
        }


        /// <summary>
        /// GetBselogIDbyMem
        /// </summary>
        /// <param name="membid"></param>
        /// <returns></returns>
        public string GetBselogIDbyMem(int membid)
        {
            CreateBLInstance();
            return onlineTransactionBL.GetBselogIDbyMem(membid);
        }


        /// <summary>
        /// GetCustRegiID
        /// </summary>
        /// <param name="custid"></param>
        /// <returns></returns>
        public string GetCustRegiID( string custid)
        {
            CreateBLInstance();
            return onlineTransactionBL.GetCustRegiID(custid);
        }

        /// <summary>
        /// CheckDuplicateBSECustLogiMap
        /// </summary>
        /// <param name="custid"></param>
        /// <param name="bselogiid"></param>
        /// <returns></returns>
        public bool CheckDuplicateBSECustLogiMap(string custid, string bselogiid)
        {
            CreateBLInstance();
            return onlineTransactionBL.CheckDuplicateBSECustLogiMap(custid, bselogiid);
        }


        /// <summary>
        /// GetBselogIDbyMembLogiID
        /// </summary>
        /// <param name="membid"></param>
        /// <returns></returns>
        public string GetBselogIDbyMembLogiID(int membid)
        {
            CreateBLInstance();
            return onlineTransactionBL.GetBselogIDbyMembLogiID(membid);
        }


        /// <summary>
        /// GetBSEPendingOrdersDetails
        /// </summary>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public DataSet GetBSEPendingOrdersDetails(DBParameters parameters)
        {
            CreateBLInstance();
            return onlineTransactionBL.GetBSEPendingOrdersDetails(parameters);
        }

        /// <summary>
        /// GetBSEChequeCollectionDetails
        /// </summary>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public DataSet GetBSEChequeCollectionDetails(DBParameters parameters)
        {
            CreateBLInstance();
            return onlineTransactionBL.GetBSEChequeCollectionDetails(parameters);
        }

        /// <summary>
        /// SaveChequeCollectionOrder
        /// </summary>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public bool SaveChequeCollectionOrder(DBParameters parameters)
        {
            CreateBLInstance();
            return onlineTransactionBL.SaveChequeCollectionOrder(parameters);
        }

        /// <summary>
        /// GetBSEChequeChallanGeneration
        /// </summary>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public DataSet GetBSEChequeChallanGeneration(DBParameters parameters)
        {
            CreateBLInstance();
            return onlineTransactionBL.GetBSEChequeChallanGeneration(parameters);
        }

        /// <summary>
        /// SaveBSEChequeDepositChallan
        /// </summary>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public bool SaveBSEChequeDepositChallan(DBParameters parameters)
        {
            CreateBLInstance();
            return onlineTransactionBL.SaveBSEChequeDepositChallan(parameters);
        }

        /// <summary>
        /// DeleteChequeCollectionOrder
        /// </summary>
        /// <param name="ChequeID"></param>
        /// <returns></returns>
        public bool DeleteChequeCollectionOrder(string ChequeID)
        {
            CreateBLInstance();
            return onlineTransactionBL.DeleteChequeCollectionOrder(ChequeID);
        }

        /// <summary>
        /// DeleteBSEChequeDepositChallan
        /// </summary>
        /// <param name="ChequeChallanID"></param>
        /// <returns></returns>
        public bool DeleteBSEChequeDepositChallan(string ChequeChallanID)
        {
            CreateBLInstance();
            return onlineTransactionBL.DeleteBSEChequeDepositChallan(ChequeChallanID);
        }

        /// <summary>
        /// Both codes are strings forwarded by position, so swapping AMC_Code and product_Code
        /// would compile. Neither is checked for null or empty here.
        /// </summary>
        public DataSet GetSTPSipdays(string AMC_Code, string product_Code)
        {
            CreateBLInstance();
            return onlineTransactionBL.GetSTPSipdays(AMC_Code, product_Code);
        }

        /// <summary>
        /// GetPendingMandateStatus
        /// </summary>
        /// <returns></returns>
        public DataTable GetPendingMandateStatus()
        {
            CreateBLInstance();
            return onlineTransactionBL.GetPendingMandateStatus();
        }

        /// <summary>
        /// GetSTpdays
        /// </summary>
        /// <param name="amcID"></param>
        /// <param name="fundid"></param>
        /// <param name="Frequency"></param>
        /// <returns></returns>
        public DataSet GetSTpdays(int amcID, int fundid = 0, string Frequency = "")
        {
            // Same default rule as GetSipdays: fundid 0 and an empty Frequency go to the business
            // logic as given. Callers through the interface get the interface's defaults instead.
            CreateBLInstance();
            return onlineTransactionBL.GetSTpdays(amcID, fundid, Frequency);
        }

        /// <summary>
        /// GetBSEFundMinAmtSTP
        /// </summary>
        /// <param name="FundID"></param>
        /// <param name="Unique_No"></param>
        /// <param name="IsSTP"></param>
        /// <param name="Frequency"></param>
        /// <returns></returns>
        public string GetBSEFundMinAmtSTP(int FundID, int Unique_No, bool IsSTP, string Frequency)
        {
            CreateBLInstance();
            return onlineTransactionBL.GetBSEFundMinAmtSTP(FundID, Unique_No, IsSTP, Frequency);
        }

        /// <summary>
        /// GetReinvesttag
        /// </summary>
        /// <param name="fundname"></param>
        /// <returns></returns>
        public DataTable GetReinvesttag(string fundname)
        {
            CreateBLInstance();
            return onlineTransactionBL.GetReinvesttag(fundname);
        }

        /// <summary>
        /// UpdateChildOrder
        /// </summary>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public DataSet UpdateChildOrder(DBParameters parameters)
        {
            CreateBLInstance();
            return onlineTransactionBL.UpdateChildOrder(parameters);
        }


        /// <summary>
        /// UpdateUPIDetails
        /// </summary>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public DataSet UpdateUPIDetails(DBParameters parameters)
        {
            CreateBLInstance();
            return onlineTransactionBL.UpdateUPIDetails(parameters);
        }

        /// <summary>
        /// GetIFSCBank
        /// </summary>
        /// <param name="IFSCCODE"></param>
        /// <returns></returns>
        public DataTable GetIFSCBank(string IFSCCODE)
        {
            CreateBLInstance();
            return onlineTransactionBL.GetIFSCBank(IFSCCODE);
        }

        /// <summary>
        /// VidioKycDetails
        /// </summary>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public DataSet VidioKycDetails(DBParameters parameters)
        {
            CreateBLInstance();
            return onlineTransactionBL.VidioKycDetails(parameters);
        }


        /// <summary>
        /// GetPurchaseDetailsForMandate
        /// </summary>
        /// <param name="membID"></param>
        /// <param name="CustRegiId"></param>
        /// <param name="CallFrom"></param>
        /// <returns></returns>
        public DataSet GetPurchaseDetailsForMandate(int membID, string CustRegiId, string CallFrom)
        {
            CreateBLInstance();
            return onlineTransactionBL.GetPurchaseDetailsForMandate(membID, CustRegiId, CallFrom);
        }


    }
}
