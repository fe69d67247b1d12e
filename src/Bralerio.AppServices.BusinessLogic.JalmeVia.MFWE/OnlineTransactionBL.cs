/*
 * Wraps a DataLib for online transactions: registrations, mandates, orders, XSIP, ISIP, SWP and
 * STP plans, logins and cheques. Every method calls dataLibrary directly, never through In, and
 * most forward their arguments in declared order to one named procedure. They return its
 * DataTable, DataSet or GetValue<T> scalar, or nothing where Execute is used. Most row-driven
 * saves pass a table's rows to ForEachRow and count above zero as success. Some methods chain
 * calls: registration saves feed the id returned for one table's first row into another table's
 * rows.
 */
using System.Data;
using Bralerio.Shared;
using Bralerio.Shared.DataAccess;

namespace Bralerio.AppServices.BusinessLogic.JalmeVia.MFWE
{
    public class OnlineTransactionBL
    {
        /// <summary>
        /// The only field, set once by the constructor and read by every method, so calls can come
        /// in any order.
        /// </summary>
        private readonly DataLib dataLibrary;

        public OnlineTransactionBL(DataLib dataLib)
        {
            dataLibrary = dataLib;
        }

        /// <summary>
        /// fromPage and tillPage bound the page, and whereClause and orderByClause follow as
        /// strings; how the procedure applies them is left to it.
        /// </summary>
        public DataTable GetBSEInvestorOrderDeta(int grouID, int fromPage, int tillPage, string whereClause, string orderByClause)
        {
            return dataLibrary.GetDataTable("GetBSEInvestorOrderDeta", grouID, fromPage, tillPage, whereClause, orderByClause);
        }

        /// <summary>
        /// Overloaded with the parameterless GetEUINNo further down: this form sends arnCode to
        /// GetEUINNo_ARN, while that one calls GetEUINNo_All with no arguments.
        /// </summary>
        public DataTable GetEUINNo(string arnCode)
        {
            return dataLibrary.GetDataTable("GetEUINNo_ARN", arnCode);
        }

        /// <summary>
        /// Returns a DataSet, unlike the GetEUINNo overloads, so the result for distID can hold
        /// more than one table.
        /// </summary>
        public DataSet GetEUINNOMobileApp(int distID)
        {
            return dataLibrary.GetDataSet("GetEUINNOMobileApp", distID);
        }

        /// <summary>
        /// Both arguments are strings, ifaid included, and are passed as given.
        /// </summary>
        public DataTable GetBSELoginDetail(string ifaid, string clieCode)
        {
            return dataLibrary.GetDataTable("GetBSELoginDetail", ifaid, clieCode);
        }

        /// <summary>
        /// Void and built on Execute, so apart from an exception the caller learns nothing about
        /// the outcome.
        /// </summary>
        public void UpdateBSECustRegiStatus(string clieCode, string status)
        {
            dataLibrary.Execute("UpdateBSECustRegiStatus", clieCode, status);
        }

        /// <summary>
        /// The int is the procedure's scalar, returned as is; the six arguments are sent in
        /// declared order, from membID to LogiDetaID.
        /// </summary>
        public int CheckDuplicateMandateCustomer(int membID, string holdPatt, int regType, string accno, string BSEClieCode, int LogiDetaID)
        {
            return dataLibrary.GetValue<int>("CheckDuplicateMandateCustomer", membID, holdPatt, regType, accno, BSEClieCode, LogiDetaID);
        }

        /// <summary>
        /// The two overloads pick procedures by arity: this two-argument form calls the _Status
        /// procedure, and the four-argument form below calls the _BSE one.
        /// </summary>
        public void UpdateBSEMandateRegiStatus(string mandRegiID, string status)
        {
            dataLibrary.Execute("UpdateBSEMandateRegiStatus_Status", mandRegiID, status);
        }

        /// <summary>
        /// Four-argument form; bseMandateID and MandRemark travel with the status here, which the
        /// two-argument overload does not send.
        /// </summary>
        public void UpdateBSEMandateRegiStatus(string mandRegiID, string status, string bseMandateID, string MandRemark)
        {
            dataLibrary.Execute("UpdateBSEMandateRegiStatus_BSE", mandRegiID, status, bseMandateID, MandRemark);
        }

        public void UpdateBSEMandateDocument(int mandateID)
        {
            dataLibrary.Execute("UpdateBSEMandateDocument", mandateID);
        }

        public DataTable GetEUINNo()
        {
            return dataLibrary.GetDataTable("GetEUINNo_All");
        }

        /// <summary>
        /// The New variant below takes the same custRegiID and LogiDetaID and differs only in the
        /// procedure it calls.
        /// </summary>
        public DataTable GetBSEPendingRegistrationData(int custRegiID, int LogiDetaID)
        {
            return dataLibrary.GetDataTable("GetBSEPendingRegistrationData", custRegiID, LogiDetaID);
        }

        public DataTable GetBSEPendingRegistrationDataNew(int custRegiID, int LogiDetaID)
        {
            return dataLibrary.GetDataTable("GetBSEPendingRegistrationDataNew", custRegiID, LogiDetaID);
        }

        /// <summary>
        /// Looks up by membID alone, without the LogiDetaID that the two methods above take.
        /// </summary>
        public DataTable GetBSEPendingRegistrationDataUsingMembID(int membID)
        {
            return dataLibrary.GetDataTable("GetBSEPendingRegistrationDataUsingMembID", membID);
        }

        /// <summary>
        /// The GetMarketValue overloads differ in return type as well as arguments: with ClieCode
        /// the _Clie procedure yields a DataSet, and without it _Folio yields a DataTable.
        /// </summary>
        public DataSet GetMarketValue(int fundID, int foliID, string ClieCode)
        {
            return dataLibrary.GetDataSet("GetMarketValue_Clie", fundID, foliID, ClieCode);
        }

        public DataTable GetMarketValue(int fundID, int foliID)
        {
            return dataLibrary.GetDataTable("GetMarketValue_Folio", fundID, foliID);
        }

        public DataTable GetBSEXSIPOrderDeta(string xsipOrderID)
        {
            return dataLibrary.GetDataTable("GetBSEXSIPOrderDeta", xsipOrderID);
        }

        /// <summary>
        /// fromPage and tillPage come first and OrderByClaus last, with arnID and fundcateID
        /// between them; swapping any two of these ints would compile without complaint.
        /// </summary>
        public DataTable GetBrokarageDetail(int fromPage, int tillPage, int arnID, int fundcateID, string OrderByClaus)
        {
            return dataLibrary.GetDataTable("GetBrokarageDetail", fromPage, tillPage, arnID, fundcateID, OrderByClaus);
        }

        public DataTable GetSubBrokerARNInfo(string callFrom, string euinNo)
        {
            return dataLibrary.GetDataTable("GetSubBrokerARNInfo", callFrom, euinNo);
        }

        /// <summary>
        /// amcID and fundid are ints and Frequency is a string; compare GetSTPSipdays, which takes
        /// two string codes instead.
        /// </summary>
        public DataSet GetSipdays(int amcID, int fundid, string Frequency)
        {
            return dataLibrary.GetDataSet("GetSipdays", amcID, fundid, Frequency);
        }

        public DataTable GetFundMaxMinAmount(string schemeCode)
        {
            return dataLibrary.GetDataTable("GetFundMaxMinAmount", schemeCode);
        }

        public DataTable GetBSEPendingMandateData()
        {
            return dataLibrary.GetDataTable("GetBSEPendingMandateData");
        }

        public DataTable Getarninfo()
        {
            return dataLibrary.GetDataTable("Getarninfo");
        }

        /// <summary>
        /// SchemeAmount is sent as a decimal, while GetSchemeCodeForRedem below takes its amount as
        /// a string.
        /// </summary>
        public DataTable GetBSESchemeCode(string SchemeName, decimal SchemeAmount)
        {
            return dataLibrary.GetDataTable("GetBSESchemeCode", SchemeName, SchemeAmount);
        }

        public DataTable GetSchemeCodeForRedem(string Type, string BSEAMCCode, string UniqueNo, string amount)
        {
            return dataLibrary.GetDataTable("GetSchemeCodeForRedem", Type, BSEAMCCode, UniqueNo, amount);
        }

        /// <summary>
        /// The deletion reports through GetValue&lt;bool&gt;, so the flag is the procedure's own
        /// scalar rather than a row count.
        /// </summary>
        public bool DeleteXsipRegistrationData(int xsipID)
        {
            return dataLibrary.GetValue<bool>("DeleteXsipRegistrationData", xsipID);
        }

        public DataTable GetPendingBSERegistration()
        {
            return dataLibrary.GetDataTable("GetPendingBSERegistration");
        }

        public DataTable GetServiceRequestMF(int RequID)
        {
            return dataLibrary.GetDataTable("GetServiceRequestMF", RequID);
        }

        public DataTable GetClientEmailIfo(string ClieOrderNo)
        {
            return dataLibrary.GetDataTable("GetClientEmailIfo", ClieOrderNo);
        }

        public DataTable GetAMCsWithRegiCode()
        {
            return dataLibrary.GetDataTable("GetAMCsWithRegiCode");
        }

        /// <summary>
        /// callFrom, distID and ClientCode are sent in that order; GetBSEAMCList_MyWealth adds
        /// MembID after them.
        /// </summary>
        public DataTable GetBSEAMCList(string callFrom, int distID, string ClientCode)
        {
            return dataLibrary.GetDataTable("GetBSEAMCList", callFrom, distID, ClientCode);
        }

        /// <summary>
        /// Sends only OrderNo and Status; UpdateOrderConfirmationByBSE below adds the BSE
        /// reference, a remark and the order detail id.
        /// </summary>
        public bool UpdateCustomerOrderConfirmation(string OrderNo, int Status)
        {
            return dataLibrary.GetValue<bool>("UpdateCustomerOrderConfirmation", OrderNo, Status);
        }

        /// <summary>
        /// OrderNo is a string and orderdetailid an int that comes last; the SWP and STP ByBSE
        /// updates take the same five values.
        /// </summary>
        public bool UpdateOrderConfirmationByBSE(string OrderNo, int Status, string BSEOrderRefNo, string Remark, int orderdetailid)
        {
            return dataLibrary.GetValue<bool>("UpdateOrderConfirmationByBSE", OrderNo, Status, BSEOrderRefNo, Remark, orderdetailid);
        }

        public bool DeleteCustomerMandateDetail(int mandateID)
        {
            return dataLibrary.GetValue<bool>("DeleteCustomerMandateDetail", mandateID);
        }

        /// <summary>
        /// This XSIP confirmation also carries LogiDetaID, which the ISIP, SWP and STP customer
        /// confirmations do not take.
        /// </summary>
        public bool UpdateXSIPCustomerOrderConfirmation(string xsipID, int Status, int LogiDetaID)
        {
            return dataLibrary.GetValue<bool>("UpdateXSIPCustomerOrderConfirmation", xsipID, Status, LogiDetaID);
        }

        public bool UpdateXSIPOrderConfirmationByBSE(string xsipid, int Status, string BSEOrderRefNo, string Remark, int xsipRefID)
        {
            return dataLibrary.GetValue<bool>("UpdateXSIPOrderConfirmationByBSE", xsipid, Status, BSEOrderRefNo, Remark, xsipRefID);
        }

        public DataTable GetBSEAMCCode(int AMCID)
        {
            return dataLibrary.GetDataTable("GetBSEAMCCode", AMCID);
        }

        /// <summary>
        /// Returns a DataSet keyed by a string OrderID, so several result tables can come back for
        /// one order.
        /// </summary>
        public DataSet GetBSEOrderPlacementData(string OrderID)
        {
            return dataLibrary.GetDataSet("GetBSEOrderPlacementData", OrderID);
        }

        public DataTable GetGroupMembData(int membID)
        {
            return dataLibrary.GetDataTable("GetGroupMembData", membID);
        }

        public DataTable GetBSEXSIPRegistrationRow(int xsipID)
        {
            return dataLibrary.GetDataTable("GetBSEXSIPRegistrationRow", xsipID);
        }

        public DataTable GetSubBroker()
        {
            return dataLibrary.GetDataTable("GetSubBroker");
        }

        /// <summary>
        /// In the GetMandateList overloads, an int membid calls the _Memb procedure, while a BSE
        /// client code with regType calls _Clie.
        /// </summary>
        public DataTable GetMandateList(int membid)
        {
            return dataLibrary.GetDataTable("GetMandateList_Memb", membid);
        }

        public DataTable GetMandateList(string BSEClieCode, int regType)
        {
            return dataLibrary.GetDataTable("GetMandateList_Clie", BSEClieCode, regType);
        }

        public DataTable GetBSEXSIPOrderStatusDetail(string xsipOrderID)
        {
            return dataLibrary.GetDataTable("GetBSEXSIPOrderStatusDetail", xsipOrderID);
        }

        public DataTable GetBSEAMCid(string amccode)
        {
            return dataLibrary.GetDataTable("GetBSEAMCid", amccode);
        }

        /// <summary>
        /// The New variant below takes the same id and differs only in procedure name.
        /// </summary>
        public DataSet GetRegistredCustomerDetails(int CustRegiId)
        {
            return dataLibrary.GetDataSet("GetRegistredCustomerDetails", CustRegiId);
        }

        public DataSet GetRegistredCustomerDetailsNew(int CustRegiId)
        {
            return dataLibrary.GetDataSet("GetRegistredCustomerDetailsNew", CustRegiId);
        }

        /// <summary>
        /// CustRegiId is a string here, although the read methods above take it as an int; it is
        /// passed as given.
        /// </summary>
        public bool DeleteRegistredCustomerDetails(string CustRegiId)
        {
            return dataLibrary.GetValue<bool>("DeleteRegistredCustomerDetails", CustRegiId);
        }

        public bool DeleteNSERegistredCustomerDetails(string NSEIIN)
        {
            return dataLibrary.GetValue<bool>("DeleteNSERegistredCustomerDetails", NSEIIN);
        }

        /// <summary>
        /// Only Rows[0] of CustomerDetails is read, so any further rows are ignored and an empty
        /// table throws IndexOutOfRangeException before any call. The id returned for that row is
        /// then passed as CustRegiID with the Documents rows to ForEachRow, so the customer save
        /// must come first. The document count is discarded and the id is returned.
        /// </summary>
        public string SaveRegistration(DataTable CustomerDetails, DataTable Documents)
        {
            string custRegiID = dataLibrary.GetValue<string>("SaveRegistration", new DBParameters(CustomerDetails.Rows[0]));
            dataLibrary.ForEachRow("SaveRegistrationDocument", Documents.Rows, new DBParameters { { "CustRegiID", custRegiID } });
            return custRegiID;
        }

        /// <summary>
        /// Same sequence as SaveRegistration with a different first procedure; both attach
        /// documents through SaveRegistrationDocument.
        /// </summary>
        public string SaveRegistrationNew(DataTable CustomerDetails, DataTable Documents)
        {
            string custRegiID = dataLibrary.GetValue<string>("SaveRegistrationNew", new DBParameters(CustomerDetails.Rows[0]));
            dataLibrary.ForEachRow("SaveRegistrationDocument", Documents.Rows, new DBParameters { { "CustRegiID", custRegiID } });
            return custRegiID;
        }

        /// <summary>
        /// Mirrors SaveRegistration with an int id: the value from SaveMandateRegistration goes to
        /// SaveMandateDocument as MandRegiID, and the document call's result is ignored.
        /// </summary>
        public int SaveMandateRegistration(DataTable CustomerDetails, DataTable Documents)
        {
            int mandRegiID = dataLibrary.GetValue<int>("SaveMandateRegistration", new DBParameters(CustomerDetails.Rows[0]));
            dataLibrary.ForEachRow("SaveMandateDocument", Documents.Rows, new DBParameters { { "MandRegiID", mandRegiID } });
            return mandRegiID;
        }

        /// <summary>
        /// Only the first row is used; an empty table throws before the procedure is reached.
        /// </summary>
        public string SaveXSIPRegistration(DataTable xsipRegistration)
        {
            return dataLibrary.GetValue<string>("SaveXSIPRegistration", new DBParameters(xsipRegistration.Rows[0]));
        }

        public DataSet GetBSECustomerMandateData(int mandateID)
        {
            return dataLibrary.GetDataSet("GetBSECustomerMandateData", mandateID);
        }

        /// <summary>
        /// Three calls run in a fixed order. The delete runs first with deleteMemb, then the
        /// dtempamcs rows go to SaveBSEStarLoginAMC with ifaid, then the dtSaveBSEData rows go to
        /// SaveBSEStarLoginData with the four extra values. Only the last count decides the result,
        /// so the method returns true if a login row counts, whatever the AMC step returned. If a
        /// later step throws, the earlier ones have already been called.
        /// </summary>
        public bool SaveBSEStarLoginData(DataTable dtSaveBSEData, int DefaMobiOrder, string Password, int ifaid, bool isOrderConfirm, DataTable dtempamcs, string deleteMemb)
        {
            var extra = new DBParameters { { "DefaMobiOrder", DefaMobiOrder }, { "Password", Password }, { "ifaid", ifaid }, { "isOrderConfirm", isOrderConfirm } };
            dataLibrary.Execute("SaveBSEStarLoginData_Delete", deleteMemb);
            dataLibrary.ForEachRow("SaveBSEStarLoginAMC", dtempamcs.Rows, new DBParameters { { "ifaid", ifaid } });
            return dataLibrary.ForEachRow("SaveBSEStarLoginData", dtSaveBSEData.Rows, extra) > 0;
        }

        /// <summary>
        /// Succeeds when ForEachRow reports a count above zero; with a two-row table, a count of 1
        /// still returns true.
        /// </summary>
        public bool SaveNSELogiDeta(DataTable dtNSELogiDeta)
        {
            return dataLibrary.ForEachRow("SaveNSELogiDeta", dtNSELogiDeta.Rows) > 0;
        }

        public DataSet GetBSEStarLoginData()
        {
            return dataLibrary.GetDataSet("GetBSEStarLoginData");
        }

        public DataTable GetNSELoginDetail()
        {
            return dataLibrary.GetDataTable("GetNSELoginDetail");
        }

        public DataTable GetNSEARNList()
        {
            return dataLibrary.GetDataTable("GetNSEARNList");
        }

        /// <summary>
        /// orderID starts as null, and each row is sent with the previous call's result as OrderID.
        /// The first row goes with null, and if that call returns X, the second row goes with X.
        /// The last returned value is the result, and an empty table returns null without any
        /// database call.
        /// </summary>
        public string SavePuchaseDetails(DataTable PuchaseDetails)
        {
            string orderID = null;
            foreach (DataRow row in PuchaseDetails.Rows)
                orderID = dataLibrary.GetValue<string>("SavePuchaseDetails", new DBParameters(row, new DBParameters { { "OrderID", orderID } }));
            return orderID;
        }

        /// <summary>
        /// Each document row is sent alone, with no extra parameters; the result is true once the
        /// count passes zero.
        /// </summary>
        public bool UpdateBSECustDocument(DataTable dtdocument)
        {
            return dataLibrary.ForEachRow("UpdateBSECustDocument", dtdocument.Rows) > 0;
        }

        /// <summary>
        /// Overloaded with the DBParameters form further down: this one sends membID, CustRegiId
        /// and CallFrom to the _Memb procedure, while that one hands its set to _Params.
        /// </summary>
        public DataSet GetPurchaseDetails(int membID, string CustRegiId, string CallFrom)
        {
            return dataLibrary.GetDataSet("GetPurchaseDetails_Memb", membID, CustRegiId, CallFrom);
        }

        public DataTable Getnavbyfundid(int FundID)
        {
            return dataLibrary.GetDataTable("Getnavbyfundid", FundID);
        }

        public DataTable GetCustomerTableViewData(int membID, int CustRegiId, string Orderby)
        {
            return dataLibrary.GetDataTable("GetCustomerTableViewData", membID, CustRegiId, Orderby);
        }

        public bool DeletePurchaseOrderDetails(string OrderId)
        {
            return dataLibrary.GetValue<bool>("DeletePurchaseOrderDetails", OrderId);
        }

        /// <summary>
        /// Five values are sent in order, with the second and third applicant names last; the bool
        /// is the procedure's scalar.
        /// </summary>
        public bool CheckDuplicateHoldingPattern(string HoldID, string TaxStatus, int MembID, string ClieApplName2, string ClieApplName3)
        {
            return dataLibrary.GetValue<bool>("CheckDuplicateHoldingPattern", HoldID, TaxStatus, MembID, ClieApplName2, ClieApplName3);
        }

        public bool CheckDuplicatePanNo(string PanNo, int MembID)
        {
            return dataLibrary.GetValue<bool>("CheckDuplicatePanNo", PanNo, MembID);
        }

        public DataSet CheckDuplicateCust(int MembID)
        {
            return dataLibrary.GetDataSet("CheckDuplicateCust", MembID);
        }

        public DataSet GetPurchaseDetailsByOrderID(string OrderID)
        {
            return dataLibrary.GetDataSet("GetPurchaseDetailsByOrderID", OrderID);
        }

        /// <summary>
        /// OrderId is an int here, though GetPurchaseDetailsByOrderID above takes a string OrderID.
        /// </summary>
        public DataSet GetPurchaseDetailsHistory(int membID, string CustRegiID, int OrderId)
        {
            return dataLibrary.GetDataSet("GetPurchaseDetailsHistory", membID, CustRegiID, OrderId);
        }

        /// <summary>
        /// StartPage and PageSize page the result and ExportType follows; both dates are passed as
        /// strings with no parsing here.
        /// </summary>
        public DataSet GetCustomerDataForBSE(int Regitype, int StartPage, int PageSize, int ExportType, string FromDate, string Todate)
        {
            return dataLibrary.GetDataSet("GetCustomerDataForBSE", Regitype, StartPage, PageSize, ExportType, FromDate, Todate);
        }

        public DataSet GetCustomerOrderList(int membID, int StartPage, int PageSize, string FromDate, string Todate)
        {
            return dataLibrary.GetDataSet("GetCustomerOrderList", membID, StartPage, PageSize, FromDate, Todate);
        }

        /// <summary>
        /// The single Status value goes to ForEachRow with the clientlist rows, and any count above
        /// zero returns true.
        /// </summary>
        public bool UpdateClientRegiStatus(DataTable clientlist, string Status)
        {
            return dataLibrary.ForEachRow("UpdateClientRegiStatus", clientlist.Rows, new DBParameters { { "Status", Status } }) > 0;
        }

        /// <summary>
        /// Void: the ForEachRow count is dropped, so callers cannot tell how many rows took effect.
        /// </summary>
        public void BSEBulkUpdateClientStatus(DataTable clientCode)
        {
            dataLibrary.ForEachRow("BSEBulkUpdateClientStatus", clientCode.Rows);
        }

        public void BSEBulkUpdateClientMandateStatus(DataTable clientCode)
        {
            dataLibrary.ForEachRow("BSEBulkUpdateClientMandateStatus", clientCode.Rows);
        }

        /// <summary>
        /// Same shape as UpdateClientRegiStatus, with the Orderlist rows and the shared Status
        /// value.
        /// </summary>
        public bool UpdateClientOrderStatus(DataTable Orderlist, string Status)
        {
            return dataLibrary.ForEachRow("UpdateClientOrderStatus", Orderlist.Rows, new DBParameters { { "Status", Status } }) > 0;
        }

        public string GetMaxClieCodeForBSEOfflineMode()
        {
            return dataLibrary.GetValue<string>("GetMaxClieCodeForBSEOfflineMode");
        }

        /// <summary>
        /// The state code and state id lookups work in opposite directions, and both come back as
        /// strings, the id included.
        /// </summary>
        public string GetBSEStateCode(int stateID)
        {
            return dataLibrary.GetValue<string>("GetBSEStateCode", stateID);
        }

        public string GetBSEStateID(string stateCode)
        {
            return dataLibrary.GetValue<string>("GetBSEStateID", stateCode);
        }

        public DataTable GetBSECurrentOrderStatus(string orderID)
        {
            return dataLibrary.GetDataTable("GetBSECurrentOrderStatus", orderID);
        }

        public bool CheckDuplicateBSEClientCode(string BSEClieCode)
        {
            return dataLibrary.GetValue<bool>("CheckDuplicateBSEClientCode", BSEClieCode);
        }

        public DataTable GetBSEOrdersData(int groupID, int membID, string Status, string Type)
        {
            return dataLibrary.GetDataTable("GetBSEOrdersData", groupID, membID, Status, Type);
        }

        public DataSet GetPurchaseDetails(DBParameters parameters)
        {
            return dataLibrary.GetDataSet("GetPurchaseDetails_Params", parameters);
        }

        public DataSet GetPurchaseDetailsWmpro(DBParameters parameters)
        {
            return dataLibrary.GetDataSet("GetPurchaseDetailsWmpro", parameters);
        }

        public bool DeleteOnlinePurchaseDetails(string NSEOrderID)
        {
            return dataLibrary.GetValue<bool>("DeleteOnlinePurchaseDetails", NSEOrderID);
        }

        public bool DeleteNSEMandateDetail(int mandateID)
        {
            return dataLibrary.GetValue<bool>("DeleteNSEMandateDetail", mandateID);
        }

        /// <summary>
        /// Reads only Rows[0] and sends it together with LogiDetaID and UserID as extra parameters;
        /// the New variant below differs only in the procedure name.
        /// </summary>
        public string SaveBSECustomer(DataTable CustomerDetails, string LogiDetaID, int UserID)
        {
            return dataLibrary.GetValue<string>("SaveBSECustomer", new DBParameters(CustomerDetails.Rows[0], new DBParameters { { "LogiDetaID", LogiDetaID }, { "UserID", UserID } }));
        }

        public string SaveBSECustomerNew(DataTable CustomerDetails, string LogiDetaID, int UserID)
        {
            return dataLibrary.GetValue<string>("SaveBSECustomerNew", new DBParameters(CustomerDetails.Rows[0], new DBParameters { { "LogiDetaID", LogiDetaID }, { "UserID", UserID } }));
        }

        /// <summary>
        /// Both mandate calls build their parameters from the first row alone and return a table
        /// rather than a scalar.
        /// </summary>
        public DataTable SaveBSEMandate(DataTable CustomerDetails)
        {
            return dataLibrary.GetDataTable("SaveBSEMandate", new DBParameters(CustomerDetails.Rows[0]));
        }

        public DataTable CheckBSEMandate(DataTable CustomerDetails)
        {
            return dataLibrary.GetDataTable("CheckBSEMandate", new DBParameters(CustomerDetails.Rows[0]));
        }

        /// <summary>
        /// Returns the procedure's scalar as a string, not a bool.
        /// </summary>
        public string UpdateBSESPaymentStatus(DBParameters parameters)
        {
            return dataLibrary.GetValue<string>("UpdateBSESPaymentStatus", parameters);
        }

        public DataTable GetBSEPendingOrderDeta()
        {
            return dataLibrary.GetDataTable("GetBSEPendingOrderDeta");
        }

        public DataTable GetCustMobilePackName(int IFAID)
        {
            return dataLibrary.GetDataTable("GetCustMobilePackName", IFAID);
        }

        /// <summary>
        /// Returns an int, unlike CheckDuplicateBSEClientCode, which returns a bool; the caller
        /// interprets the number.
        /// </summary>
        public int CheckDuplicateMandateID(string MandateID)
        {
            return dataLibrary.GetValue<int>("CheckDuplicateMandateID", MandateID);
        }

        /// <summary>
        /// All four lookup values, the amount included, are strings here.
        /// </summary>
        public DataTable GetSwitchShcemeCode(string Type, string AmcID, string UniqID, string Amt)
        {
            return dataLibrary.GetDataTable("GetSwitchShcemeCode", Type, AmcID, UniqID, Amt);
        }

        public DataTable GetBSEISIPOrderDeta(string xsipOrderID)
        {
            return dataLibrary.GetDataTable("GetBSEISIPOrderDeta", xsipOrderID);
        }

        public bool UpdateISIPCustomerOrderConfirmation(string xsipID, int Status)
        {
            return dataLibrary.GetValue<bool>("UpdateISIPCustomerOrderConfirmation", xsipID, Status);
        }

        /// <summary>
        /// The minimum amount comes back as a string; GetBSEFundMinAmtSTP further down has the same
        /// shape, with IsSTP in place of IsSIP.
        /// </summary>
        public string GetBSEFundMinAmt(int FundID, int Unique_No, bool IsSIP, string Frequency)
        {
            return dataLibrary.GetValue<string>("GetBSEFundMinAmt", FundID, Unique_No, IsSIP, Frequency);
        }

        public DataTable GetFundReturnValue(int FundID)
        {
            return dataLibrary.GetDataTable("GetFundReturnValue", FundID);
        }

        public DataSet GetBSESIPCustomerMandateData(int MembID, string BSEClientCode)
        {
            return dataLibrary.GetDataSet("GetBSESIPCustomerMandateData", MembID, BSEClientCode);
        }

        public string GetFundName(int FundID, string RegifundCode, string DividentType)
        {
            return dataLibrary.GetValue<string>("GetFundName", FundID, RegifundCode, DividentType);
        }

        /// <summary>
        /// The ISIP registration reads only the first row, like SaveXSIPRegistration.
        /// </summary>
        public string SaveISIPRegistration(DataTable xsipRegistration)
        {
            return dataLibrary.GetValue<string>("SaveISIPRegistration", new DBParameters(xsipRegistration.Rows[0]));
        }

        public bool UpdateKyc(int Membid, int RegiID, bool Kyc)
        {
            return dataLibrary.GetValue<bool>("UpdateKyc", Membid, RegiID, Kyc);
        }

        /// <summary>
        /// Takes the same five values as UpdateOrderConfirmationByBSE and differs only in the
        /// procedure it calls.
        /// </summary>
        public bool UpdateOrderConfirmationByBSE_orderAgain(string OrderNo, int Status, string BSEOrderRefNo, string Remark, int orderdetailid)
        {
            return dataLibrary.GetValue<bool>("UpdateOrderConfirmationByBSE_orderAgain", OrderNo, Status, BSEOrderRefNo, Remark, orderdetailid);
        }

        /// <summary>
        /// membid is a string and StatFlag an int, sent after status and ResponseMsg.
        /// </summary>
        public bool UpdateFatcaDetailStatus(string membid, string status, string ResponseMsg, int StatFlag)
        {
            return dataLibrary.GetValue<bool>("UpdateFatcaDetailStatus", membid, status, ResponseMsg, StatFlag);
        }

        public bool SaveFatcaRegistration(DataTable customeFatcaDetails)
        {
            return dataLibrary.ForEachRow("SaveFatcaRegistration", customeFatcaDetails.Rows) > 0;
        }

        public DataTable GetMandateListForEcr(int GroupID)
        {
            return dataLibrary.GetDataTable("GetMandateListForEcr", GroupID);
        }

        /// <summary>
        /// Takes a DataRow array instead of a table and returns the ForEachRow count itself. userID
        /// and invokedFrom are set first and each dbParams entry is written afterwards, so a key
        /// they share is set last from dbParams. The same combined set goes with every row.
        /// </summary>
        public int AutoCreateMembers(DataRow[] autoCreateMember, int userID, int invokedFrom, DBParameters dbParams)
        {
            var extra = new DBParameters { { "userID", userID }, { "invokedFrom", invokedFrom } };
            foreach (var pair in dbParams) extra[pair.Key] = pair.Value;
            return dataLibrary.ForEachRow("AutoCreateMembers", autoCreateMember, extra);
        }

        /// <summary>
        /// The filters come entirely from the caller's DBParameters set; the int GroupID form is
        /// GetMandateListForEcr above.
        /// </summary>
        public DataTable GetMandateListECR(DBParameters parameters)
        {
            return dataLibrary.GetDataTable("GetMandateListECR", parameters);
        }

        public DataTable GetFundDetails(DBParameters parameters)
        {
            return dataLibrary.GetDataTable("GetFundDetails", parameters);
        }

        public DataTable GetBSEEmailList(string id, string CallFrom)
        {
            return dataLibrary.GetDataTable("GetBSEEmailList", id, CallFrom);
        }

        /// <summary>
        /// The SWP methods repeat the XSIP pattern: delete by int id, BSE confirmation with a
        /// reference and remark, save from Rows[0], and lookups by order id.
        /// </summary>
        public bool DeleteswpRegistrationData(int swpID)
        {
            return dataLibrary.GetValue<bool>("DeleteswpRegistrationData", swpID);
        }

        public bool UpdateSWPOrderConfirmationByBSE(string OrderNo, int Status, string BSEOrderRefNo, string Remark, int orderdetailid)
        {
            return dataLibrary.GetValue<bool>("UpdateSWPOrderConfirmationByBSE", OrderNo, Status, BSEOrderRefNo, Remark, orderdetailid);
        }

        public DataTable GetBSESWPOrderStatusDetail(string swpOrderID)
        {
            return dataLibrary.GetDataTable("GetBSESWPOrderStatusDetail", swpOrderID);
        }

        public string SaveSWPRegistration(DataTable swpRegistration)
        {
            return dataLibrary.GetValue<string>("SaveSWPRegistration", new DBParameters(swpRegistration.Rows[0]));
        }

        public DataTable GetBSESWPRegistrationRow(int swpOrderID)
        {
            return dataLibrary.GetDataTable("GetBSESWPRegistrationRow", swpOrderID);
        }

        public bool UpdateSWPCustomerOrderConfirmation(string swpID, int Status)
        {
            return dataLibrary.GetValue<bool>("UpdateSWPCustomerOrderConfirmation", swpID, Status);
        }

        public DataTable GetBSESWPOrderDeta(string swpOrderID)
        {
            return dataLibrary.GetDataTable("GetBSESWPOrderDeta", swpOrderID);
        }

        /// <summary>
        /// The STP methods follow the same pattern as the SWP group above, each with its own
        /// procedure.
        /// </summary>
        public bool DeletestpRegistrationData(int stpID)
        {
            return dataLibrary.GetValue<bool>("DeletestpRegistrationData", stpID);
        }

        public bool UpdateSTPOrderConfirmationByBSE(string OrderNo, int Status, string BSEOrderRefNo, string Remark, int orderdetailid)
        {
            return dataLibrary.GetValue<bool>("UpdateSTPOrderConfirmationByBSE", OrderNo, Status, BSEOrderRefNo, Remark, orderdetailid);
        }

        public DataTable GetBSESTPOrderStatusDetail(string stpOrderID)
        {
            return dataLibrary.GetDataTable("GetBSESTPOrderStatusDetail", stpOrderID);
        }

        /// <summary>
        /// Like the other registration saves, an empty table throws at Rows[0].
        /// </summary>
        public string SaveSTPRegistration(DataTable stpRegistration)
        {
            return dataLibrary.GetValue<string>("SaveSTPRegistration", new DBParameters(stpRegistration.Rows[0]));
        }

        public DataTable GetBSESTPRegistrationRow(int stpOrderID)
        {
            return dataLibrary.GetDataTable("GetBSESTPRegistrationRow", stpOrderID);
        }

        public bool UpdateSTPCustomerOrderConfirmation(string stpID, int Status)
        {
            return dataLibrary.GetValue<bool>("UpdateSTPCustomerOrderConfirmation", stpID, Status);
        }

        public DataTable GetBSESTPOrderDeta(string stpOrderID)
        {
            return dataLibrary.GetDataTable("GetBSESTPOrderDeta", stpOrderID);
        }

        public DataTable GetBSELogiDeta()
        {
            return dataLibrary.GetDataTable("GetBSELogiDeta");
        }

        /// <summary>
        /// The ByMemberID variant below takes the same five arguments in the same order and differs
        /// only in procedure; CheckedMembID is passed as a string.
        /// </summary>
        public bool SaveBSECustLogiDetaMap(int RegiID, int LogiDetaID, int UserID, string Remark, string CheckedMembID)
        {
            return dataLibrary.GetValue<bool>("SaveBSECustLogiDetaMap", RegiID, LogiDetaID, UserID, Remark, CheckedMembID);
        }

        public bool SaveBSECustLogiDetaMapByMemberID(int RegiID, int LogiDetaID, int UserID, string Remark, string CheckedMembID)
        {
            return dataLibrary.GetValue<bool>("SaveBSECustLogiDetaMapByMemberID", RegiID, LogiDetaID, UserID, Remark, CheckedMembID);
        }

        /// <summary>
        /// DocuUploDate is passed as a string, so its format is whatever the caller supplies.
        /// </summary>
        public bool UpdateBSEDocuStatLogiMap(int CustRegiID, int LogiDetaID, int DocuStatus, string DocuUploDate)
        {
            return dataLibrary.GetValue<bool>("UpdateBSEDocuStatLogiMap", CustRegiID, LogiDetaID, DocuStatus, DocuUploDate);
        }

        public DataTable GetEUINSubBroker()
        {
            return dataLibrary.GetDataTable("GetEUINSubBroker");
        }

        public bool UpdateMandateFileBSE(int MandRegiID, string MandRemark)
        {
            return dataLibrary.GetValue<bool>("UpdateMandateFileBSE", MandRegiID, MandRemark);
        }

        public DataTable GetSubBrokerCodeForMobile(string EUINNo)
        {
            return dataLibrary.GetDataTable("GetSubBrokerCodeForMobile", EUINNo);
        }

        /// <summary>
        /// Extends GetBSEAMCList with a trailing MembID and its own procedure.
        /// </summary>
        public DataTable GetBSEAMCList_MyWealth(string callFrom, int distID, string ClientCode, int MembID)
        {
            return dataLibrary.GetDataTable("GetBSEAMCList_MyWealth", callFrom, distID, ClientCode, MembID);
        }

        /// <summary>
        /// membid and holdid are strings here, unlike the int membid of GetMandateList; all five go
        /// in declared order.
        /// </summary>
        public DataTable GetMandateList_MyWealth(string membid, int regType, int ecrwealth, string holdid, string bsecliecode)
        {
            return dataLibrary.GetDataTable("GetMandateList_MyWealth", membid, regType, ecrwealth, holdid, bsecliecode);
        }

        /// <summary>
        /// Succeeds on any positive ForEachRow count, like the other row-driven updates here.
        /// </summary>
        public bool UpdateOrderStatuss(DataTable dtOrderStatus)
        {
            return dataLibrary.ForEachRow("UpdateOrderStatuss", dtOrderStatus.Rows) > 0;
        }

        public string CheckARNEntry(int LogiDetaID, int CustRegiID)
        {
            return dataLibrary.GetValue<string>("CheckARNEntry", LogiDetaID, CustRegiID);
        }

        /// <summary>
        /// Three signature strings follow the client code in a fixed order; the bool is the
        /// procedure's scalar.
        /// </summary>
        public bool SaveUpdateCustSign(string clientcode, string clientsign1, string clientsign2, string clientsign3)
        {
            return dataLibrary.GetValue<bool>("SaveUpdateCustSign", clientcode, clientsign1, clientsign2, clientsign3);
        }

        /// <summary>
        /// Sends the dtOrderStatus rows through ForEachRow; GetBseLogOrder below reads with a
        /// DBParameters set.
        /// </summary>
        public bool BseLogOrder(DataTable dtOrderStatus)
        {
            return dataLibrary.ForEachRow("BseLogOrder", dtOrderStatus.Rows) > 0;
        }

        public DataSet GetBseLogOrder(DBParameters parameters)
        {
            return dataLibrary.GetDataSet("GetBseLogOrder", parameters);
        }

        /// <summary>
        /// Status goes in as a string here, while the confirmation updates take an int Status.
        /// </summary>
        public bool UpdateBSEXSIPOrderStatusDetail(string xsipOrderID, string status)
        {
            return dataLibrary.GetValue<bool>("UpdateBSEXSIPOrderStatusDetail", xsipOrderID, status);
        }

        /// <summary>
        /// FundID is a string in this lookup, though other fund lookups here take an int.
        /// </summary>
        public DataTable GetISINDetails(string FundID)
        {
            return dataLibrary.GetDataTable("GetISINDetails", FundID);
        }

        public bool SaveVideoKycData(DataTable dtVideoKyc)
        {
            return dataLibrary.ForEachRow("SaveVideoKycData", dtVideoKyc.Rows) > 0;
        }

        public bool UpdateLoginPassword(DataTable dtLogi)
        {
            return dataLibrary.ForEachRow("UpdateLoginPassword", dtLogi.Rows) > 0;
        }

        public DataTable GetSipFundDetails(int FundID, int Unique_No, string Frequency)
        {
            return dataLibrary.GetDataTable("GetSipFundDetails", FundID, Unique_No, Frequency);
        }

        public bool CheckBSELogiDetaID(int LogiDetaID)
        {
            return dataLibrary.GetValue<bool>("CheckBSELogiDetaID", LogiDetaID);
        }

        public DataSet CheckMandateIFSCCode(string IFSCCode)
        {
            return dataLibrary.GetDataSet("CheckMandateIFSCCode", IFSCCode);
        }

        /// <summary>
        /// Row-driven like UpdateBSECustDocument; true needs a count above zero.
        /// </summary>
        public bool UpdateBSEDocStatus(DataTable dtDocStatus)
        {
            return dataLibrary.ForEachRow("UpdateBSEDocStatus", dtDocStatus.Rows) > 0;
        }

        public DataTable GetLogiDetaIDByPAN(string PAN)
        {
            return dataLibrary.GetDataTable("GetLogiDetaIDByPAN", PAN);
        }

        /// <summary>
        /// Saves through ForEachRow; GetFinCirData below reads back with no arguments.
        /// </summary>
        public bool SaveFinCirData(DataTable dtFinCir)
        {
            return dataLibrary.ForEachRow("SaveFinCirData", dtFinCir.Rows) > 0;
        }

        public DataSet GetFinCirData()
        {
            return dataLibrary.GetDataSet("GetFinCirData");
        }

        /// <summary>
        /// Builds parameters from the first row only, so an empty table throws
        /// IndexOutOfRangeException before the call.
        /// </summary>
        public DataSet GetRiskAppetiteData(DataTable dt)
        {
            return dataLibrary.GetDataSet("GetRiskAppetiteData", new DBParameters(dt.Rows[0]));
        }

        /// <summary>
        /// The two lookups by an int membid here and below differ only in procedure name.
        /// </summary>
        public string GetBselogIDbyMem(int membid)
        {
            return dataLibrary.GetValue<string>("GetBselogIDbyMem", membid);
        }

        public string GetCustRegiID(string custid)
        {
            return dataLibrary.GetValue<string>("GetCustRegiID", custid);
        }

        /// <summary>
        /// Both ids are strings here; the bool is the procedure's scalar.
        /// </summary>
        public bool CheckDuplicateBSECustLogiMap(string custid, string bselogiid)
        {
            return dataLibrary.GetValue<bool>("CheckDuplicateBSECustLogiMap", custid, bselogiid);
        }

        public string GetBselogIDbyMembLogiID(int membid)
        {
            return dataLibrary.GetValue<string>("GetBselogIDbyMembLogiID", membid);
        }

        /// <summary>
        /// The cheque collection and challan saves and deletes return GetValue&lt;bool&gt;, while
        /// the reads return DataSets built from DBParameters sets.
        /// </summary>
        public DataSet GetBSEPendingOrdersDetails(DBParameters parameters)
        {
            return dataLibrary.GetDataSet("GetBSEPendingOrdersDetails", parameters);
        }

        public DataSet GetBSEChequeCollectionDetails(DBParameters parameters)
        {
            return dataLibrary.GetDataSet("GetBSEChequeCollectionDetails", parameters);
        }

        public bool SaveChequeCollectionOrder(DBParameters parameters)
        {
            return dataLibrary.GetValue<bool>("SaveChequeCollectionOrder", parameters);
        }

        public DataSet GetBSEChequeChallanGeneration(DBParameters parameters)
        {
            return dataLibrary.GetDataSet("GetBSEChequeChallanGeneration", parameters);
        }

        public bool SaveBSEChequeDepositChallan(DBParameters parameters)
        {
            return dataLibrary.GetValue<bool>("SaveBSEChequeDepositChallan", parameters);
        }

        public bool DeleteChequeCollectionOrder(string ChequeID)
        {
            return dataLibrary.GetValue<bool>("DeleteChequeCollectionOrder", ChequeID);
        }

        public bool DeleteBSEChequeDepositChallan(string ChequeChallanID)
        {
            return dataLibrary.GetValue<bool>("DeleteBSEChequeDepositChallan", ChequeChallanID);
        }

        /// <summary>
        /// Takes AMC and product codes as strings, whereas GetSipdays and GetSTpdays take ints plus
        /// a frequency.
        /// </summary>
        public DataSet GetSTPSipdays(string AMC_Code, string product_Code)
        {
            return dataLibrary.GetDataSet("GetSTPSipdays", AMC_Code, product_Code);
        }

        public DataTable GetPendingMandateStatus()
        {
            return dataLibrary.GetDataTable("GetPendingMandateStatus");
        }

        public DataSet GetSTpdays(int amcID, int fundid, string Frequency)
        {
            return dataLibrary.GetDataSet("GetSTpdays", amcID, fundid, Frequency);
        }

        /// <summary>
        /// Mirrors GetBSEFundMinAmt with IsSTP, and the amount again comes back as a string.
        /// </summary>
        public string GetBSEFundMinAmtSTP(int FundID, int Unique_No, bool IsSTP, string Frequency)
        {
            return dataLibrary.GetValue<string>("GetBSEFundMinAmtSTP", FundID, Unique_No, IsSTP, Frequency);
        }

        public DataTable GetReinvesttag(string fundname)
        {
            return dataLibrary.GetDataTable("GetReinvesttag", fundname);
        }

        /// <summary>
        /// This update and UpdateUPIDetails return a DataSet, so the caller gets the procedure's
        /// result tables rather than a flag.
        /// </summary>
        public DataSet UpdateChildOrder(DBParameters parameters)
        {
            return dataLibrary.GetDataSet("UpdateChildOrder", parameters);
        }

        public DataSet UpdateUPIDetails(DBParameters parameters)
        {
            return dataLibrary.GetDataSet("UpdateUPIDetails", parameters);
        }

        public DataTable GetIFSCBank(string IFSCCODE)
        {
            return dataLibrary.GetDataTable("GetIFSCBank", IFSCCODE);
        }

        public DataSet VidioKycDetails(DBParameters parameters)
        {
            return dataLibrary.GetDataSet("VidioKycDetails", parameters);
        }

        /// <summary>
        /// Takes the same three arguments as the int-first GetPurchaseDetails overload but sends
        /// them to a different procedure.
        /// </summary>
        public DataSet GetPurchaseDetailsForMandate(int membID, string CustRegiId, string CallFrom)
        {
            return dataLibrary.GetDataSet("GetPurchaseDetailsForMandate", membID, CustRegiId, CallFrom);
        }
    }
}
