/*
 * Tests the order flow: saving multi-line orders, customer and exchange confirmation, status and
 * payment updates, logs, e-mails, listings, deletes and cheque collection. Under xUnit the
 * constructor runs before each test and inserts a group, a member and a registration keyed by memb
 * and cust. Order then saves lines against these rows and returns the order id as a string. Remark
 * is also used by the systematic-plan tests as a full-length exchange confirmation text.
 */
using System;
using Bralerio.AppServices.IBridge.JalmeVia.MFWE;
using Bralerio.AppServices.MediatorBridge.JalmeVia.MFWE;
using Bralerio.Shared;
using Xunit;

public class BSEOrderTests
{
    readonly IOnlineTransactionBridge bridge = new OnlineTransactionBridge(Db.Lib);
    readonly int memb = Db.Id(), cust = Db.Id();
    /// <summary>A confirmation remark as long as the exchange sends.</summary>
    internal const string Remark = "ORD CONF: Your Request for FRESH PURCHASE 100.000  in SCHEME: AXIS-BLUECHIP-GR thru : PHYSICAL is confirmed for CLIENT : RAVI SHAH (Code: C1)  CONFIRMATION TIME: Dec 11 2026 10:15AM ENTRY BY:  ORDER NO: 12345678 OFFLINE ORDER WILL BE TRIGGERED ON NEXT WORKING DAY";

    public BSEOrderTests()
    {
        // Group and member share memb. The registration has LogiDetaID 4 and client code "C"+cust,
        // which the placement data reads back.
        Db.Sql($@"INSERT INTO Grou(GrouID,GrouName,Email) VALUES({memb},'Shah','s@x.in'); INSERT INTO Memb VALUES({memb},{memb},'Ravi',NULL);
            INSERT INTO CustRegi(CustRegiID,MembID,LogiDetaID,BSEClieCode,ClieName) VALUES({cust},{memb},4,'C{cust}','Ravi Shah')");
    }

    /// <summary>Saves one order of the given type: a line per fund and amount pair.</summary>
    string Order(string type, params int[] fundAmounts)
    {
        // fundAmounts is read in pairs, so Order("P", 1, 100, 2, 200) gives fund 1 at 100 and fund
        // 2 at 200, with scheme codes S1 and S2. An odd count makes fundAmounts[i + 1] throw
        // IndexOutOfRangeException.
        var rows = new System.Collections.Generic.List<object>();
        for (int i = 0; i < fundAmounts.Length; i += 2) rows.AddRange(new object[] { memb, cust, "C" + cust, type, fundAmounts[i], "S" + fundAmounts[i], fundAmounts[i + 1] });
        // All lines go into one table, so one call saves one order with several detail rows.
        return bridge.SavePuchaseDetails(Db.Table(new[] { "MembID", "CustRegiID", "BSEClieCode", "OrderType", "FundID", "SchemeCode", "Amount" }, rows.ToArray()));
    }

    [Fact]
    public void OrderIsSavedConfirmedPlacedAndPaid()
    {
        // This saves a purchase with two lines and a redemption with one: three lines for the
        // member.
        string order = Order("P", 1, 100, 2, 200), redemption = Order("R", 3, 50);
        int id = int.Parse(order);
        var details = bridge.GetPurchaseDetailsByOrderID(order).Tables[0];
        Assert.Equal(2, details.Rows.Count);
        Assert.Equal(3, bridge.GetPurchaseDetails(memb, cust.ToString(), "web").Tables[0].Rows.Count);
        Assert.Single(bridge.GetPurchaseDetailsHistory(memb, cust.ToString(), id).Tables[0].Rows);
        Assert.True(bridge.UpdateCustomerOrderConfirmation(order, 1));
        // After customer confirmation, the purchase's two lines are pending for the exchange.
        Assert.Equal(2, bridge.GetBSEPendingOrderDeta().Select($"MembID={memb}").Length);
        Assert.Equal("C" + cust, bridge.GetBSEOrderPlacementData(order).Tables[0].Rows[0]["BSEClieCode"]);
        // Line ids come from the details read earlier. The first line is confirmed with the long
        // Remark, and the second through the order-again variant.
        int detail = (int)details.Rows[0]["OrderDetaID"];
        Assert.True(bridge.UpdateOrderConfirmationByBSE(order, 1, "B" + cust, Remark, detail));
        Assert.True(bridge.UpdateOrderConfirmationByBSE_orderAgain(order, 1, "B" + cust, "again", (int)details.Rows[1]["OrderDetaID"]));
        // The status update finds the line by the exchange order number "B"+cust set during
        // confirmation.
        Assert.True(bridge.UpdateOrderStatus(Db.Table(new[] { "BSEOrderNo", "Status" }, "B" + cust, "Allotted")));
        Assert.Equal("Allotted", bridge.GetBSECurrentOrderStatus(order).Rows[0]["DetaStat"]);
        // The payment update returns its result as a string.
        Assert.Equal("1", bridge.UpdateBSESPaymentStatus(new DBParameters { { "OrderID", id }, { "PaymStat", 1 } }));
        Assert.Equal("K1", bridge.UpdateChildOrder(new DBParameters { { "OrderDetaID", detail }, { "ChildOrderNo", "K1" } }).Tables[0].Rows[0]["ChildOrderNo"]);
        Assert.Equal("r@upi", bridge.UpdateUPIDetails(new DBParameters { { "OrderID", id }, { "UPIID", "r@upi" } }).Tables[0].Rows[0]["UPIID"]);
        Assert.True(bridge.BseLogOrder(Db.Table(new[] { "OrderID", "Request", "Response" }, id, "req", "resp")));
        Assert.Equal("resp", bridge.GetBseLogOrder(new DBParameters { { "OrderID", id } }).Tables[0].Rows[0]["Response"]);
        Assert.Equal("s@x.in", bridge.GetClientEmailIfo(order).Rows[0]["Email"]);
        Assert.Equal(2, bridge.GetBSEEmailList(order, "Order").Rows.Count);
        // Once the purchase is Placed, only the redemption is still pending. The P and R type
        // filters tell the two apart.
        Assert.True(bridge.UpdateClientOrderStatus(Db.Table(new[] { "OrderID" }, order), "Placed"));
        Assert.Single(bridge.GetBSEOrdersData(memb, memb, "Placed").Rows);
        Assert.Empty(bridge.GetBSEOrdersData(memb, memb, "Pending", "P").Rows);
        Assert.Single(bridge.GetBSEOrdersData(memb, memb, "Pending", "R").Rows);
        Assert.Single(bridge.GetPurchaseDetailsForMandate(memb, cust.ToString(), "web").Tables[0].Rows);
        Assert.Single(bridge.GetPurchaseDetails(new DBParameters { { "MembID", memb }, { "Status", "Pending" } }).Tables[0].Rows);
        Assert.Equal(3, bridge.GetPurchaseDetailsWmpro(new DBParameters { { "MembID", memb } }).Tables[0].Rows.Count);
        Assert.Single(bridge.GetBSEPendingOrdersDetails(new DBParameters { { "MembID", memb } }).Tables[0].Rows);
        // Deleting the redemption leaves the purchase's two lines untouched.
        Assert.True(bridge.DeletePurchaseOrderDetails(redemption));
        Assert.Empty(bridge.GetPurchaseDetailsByOrderID(redemption).Tables[0].Rows);
        Assert.Equal(2, bridge.GetPurchaseDetailsByOrderID(order).Tables[0].Rows.Count);
    }

    [Fact]
    public void OrderListsPageAndFilter()
    {
        Order("P", 1, 100, 2, 200); Order("R", 3, 50);
        string today = DateTime.Now.ToString("yyyy-MM-dd");
        // Tables[1] holds Total as a long, 3 here. The first row of the page must be the 50 line.
        var page = bridge.GetCustomerOrderList(memb, 2, 2, today, today);
        Assert.Equal(3L, page.Tables[1].Rows[0]["Total"]);
        Assert.Equal(50m, page.Tables[0].Rows[0]["Amount"]);
        // The fourth argument is filter text and the fifth ORDER BY text. Amounts of at least 100,
        // sorted descending, give 200 then 100.
        var rows = bridge.GetBSEInvestorOrderDeta(memb, 1, 2, "v.Amount>=100", "v.Amount DESC");
        Assert.Equal(new object[] { 200m, 100m }, new[] { rows.Rows[0]["Amount"], rows.Rows[1]["Amount"] });
        Assert.Equal(3, bridge.GetBSEInvestorOrderDeta(memb, 1, 9, "MembID=" + memb, "").Rows.Count);
        // The NSE order and its detail are inserted directly. The delete returns true once and
        // false when nothing is left.
        Db.Sql($"INSERT INTO NSEOrder(NSEOrderID,MembID) VALUES({cust},{memb}); INSERT INTO NSEOrderDeta(NSEOrderID) VALUES({cust})");
        Assert.True(bridge.DeleteOnlinePurchaseDetails(cust.ToString()));
        Assert.False(bridge.DeleteOnlinePurchaseDetails(cust.ToString()));
    }

    [Fact]
    public void ChequesAreCollectedAndDeposited()
    {
        var byMember = new DBParameters { { "MembID", memb } };
        // Two cheques are saved for memb. The first goes onto a deposit challan, the challan is
        // deleted, and then the second cheque is deleted, leaving one.
        Assert.True(bridge.SaveChequeCollectionOrder(new DBParameters { { "OrderID", 1 }, { "MembID", memb }, { "ChequeNo", "000111" }, { "BankName", "SBI" }, { "Amount", 5000 } }));
        Assert.True(bridge.SaveChequeCollectionOrder(new DBParameters { { "OrderID", 2 }, { "MembID", memb }, { "ChequeNo", "000112" }, { "BankName", "SBI" }, { "Amount", 700 } }));
        var cheques = bridge.GetBSEChequeCollectionDetails(byMember).Tables[0];
        Assert.Equal(2, cheques.Rows.Count);
        Assert.True(bridge.SaveBSEChequeDepositChallan(new DBParameters { { "ChequeID", cheques.Rows[0]["ChequeID"] }, { "DepoBank", "HDFC" } }));
        var challan = bridge.GetBSEChequeChallanGeneration(byMember).Tables[0];
        Assert.Equal("000111", challan.Rows[0]["ChequeNo"]);
        Assert.True(bridge.DeleteBSEChequeDepositChallan(challan.Rows[0]["ChequeChallanID"].ToString()));
        Assert.Empty(bridge.GetBSEChequeChallanGeneration(byMember).Tables[0].Rows);
        Assert.True(bridge.DeleteChequeCollectionOrder(cheques.Rows[1]["ChequeID"].ToString()));
        Assert.Single(bridge.GetBSEChequeCollectionDetails(byMember).Tables[0].Rows);
    }
}
