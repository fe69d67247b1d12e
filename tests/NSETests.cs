/*
 * Tests the NSE online-transaction bridge: investor registration with IINs and tax status, bank
 * details, orders and their status updates, and mandates. Each instance uses one member id from
 * Db.Id. Master rows that no bridge call writes are inserted directly through Db.Sql.
 */
using System.Data;
using Bralerio.AppServices.IBridge.JalmeVia.MFWE;
using Bralerio.AppServices.MediatorBridge.JalmeVia.MFWE;
using Bralerio.Shared;
using Xunit;

public class NSETests
{
    readonly IOnlineTransactionNSEBridge bridge = new OnlineTransactionNSEBridge(Db.Lib);
    readonly int memb = Db.Id();

    /// <summary>
    /// SaveData returns the new registration id as a string. That id keys the follow-up call that
    /// attaches the IIN and marks it Active.
    /// </summary>
    string Register(string name, string iin)
    {
        string id = bridge.SaveData(new DBParameters { { "MembID", memb }, { "InvName", name }, { "PAN", "P" + memb }, { "TaxStatusID", 1 } });
        bridge.UpdateNSEIINStatus(new DBParameters { { "NSECustRegiID", id }, { "IIN", iin }, { "Status", "Active" } });
        return id;
    }

    [Fact]
    public void IINRegistrationAndTaxStatus()
    {
        // INSERT IGNORE because these tax-status master rows are shared by every run.
        Db.Sql("INSERT IGNORE INTO NSETaxStat VALUES(1,'Individual','01'),(2,'On behalf of minor','02')");
        string first = Register("Ravi", "I" + memb), second = Register("Anu", "J" + memb);
        Assert.True(bridge.IsINNExists("I" + memb));
        Assert.Equal(2, bridge.GetDetailsData(new DBParameters { { "MembID", memb } }).Tables[0].Rows.Count);
        Assert.Equal(2, bridge.GETIIN().Select($"MembID={memb}").Length);
        // Only the registration with this IIN gets its document status set, so one of the two rows
        // has DocuStat=1.
        bridge.UpDateNSECustomerDcoumentStaus("I" + memb);
        Assert.Single(bridge.GetDetailsData(new DBParameters { { "MembID", memb } }).Tables[0].Select("DocuStat=1"));
        Assert.Equal("02", bridge.GetNsetaxstatus("On behalf of minor").Rows[0]["NSECode"]);
        Assert.True(bridge.UpdateNSETaxstatusid("J" + memb, 2));
        Assert.Equal("On behalf of minor", bridge.GetWMtaxstatus("J" + memb).Rows[0]["Descr"]);
        // DeleteIIN takes the registration id, not the IIN string.
        bridge.DeleteIIN(second);
        Assert.False(bridge.IsINNExists("J" + memb));
    }

    [Fact]
    public void BankDetails()
    {
        Assert.Equal("HDFC", bridge.SaveAdditionalBank(new DBParameters { { "MembID", memb }, { "BankNumber", "111" }, { "IFSCCode", "HDFC0001" }, { "BankName", "HDFC" } }).Rows[0]["BankName"]);
        Assert.True(bridge.SaveNSEIINBankDetails(new DBParameters { { "MembID", memb }, { "IIN", "I" + memb }, { "BankNumber", "222" }, { "IFSCCode", "SBIN0001" }, { "BankName", "SBI" } }));
        // The lookup matches bank number and IFSC together: 222 with HDFC0001 finds nothing.
        Assert.Equal("I" + memb, bridge.GetNSEMembBankDetails("222", "SBIN0001", memb).Tables[0].Rows[0]["IIN"]);
        Assert.Empty(bridge.GetNSEMembBankDetails("222", "HDFC0001", memb).Tables[0].Rows);
    }

    [Fact]
    public void OrdersArePlacedPaidAndUpdated()
    {
        // A minimum of 5000 for product P, read back at the end through GetNSEMinAmt.
        Db.Sql($"INSERT INTO NSEMinAmt VALUES('P{memb}','P','F',5000)");
        var ds = new DataSet();
        // The first table is the order header, for group 7 and this member. The second holds one
        // row per product line, giving two detail rows.
        ds.Tables.Add(Db.Table(new[] { "GrouID", "MembID", "IIN", "TrxnType" }, 7, memb, "I" + memb, 1));
        ds.Tables.Add(Db.Table(new[] { "ProductCode", "Amount" }, "P" + memb, 5000, "Q" + memb, 7000));
        // The new order id comes back as a string, which is why later calls use int.Parse.
        string order = bridge.SaveNSEOrderDeta(ds);
        var saved = bridge.GetNSEPurchaseMasterRow(memb, order, 7);
        Assert.Equal(2, saved.Tables[1].Rows.Count);
        Assert.Equal(2, bridge.GetNSEPurchaseDetails(new DBParameters { { "NSEOrderID", order } }).Tables[0].Rows.Count);
        Assert.Single(bridge.GetNSEOrdersData(7, memb, "Pending").Rows);
        Assert.True(bridge.UpdateNSECustomerOrderConfirmation(order, 1));
        string detail = saved.Tables[1].Rows[0]["NSEOrderDetaID"].ToString();
        bridge.UpdateNSEOrderStatus(order, "I" + memb, "Placed", "R1", "ok", "T1", detail, "http://pay", 1, 0);
        // This update names a different IIN and status Failed. The next assertion expects the
        // detail to still read Placed.
        bridge.UpdateNSEOrderStatus(order, "X", "Failed", "R1", "ok", "T1", detail, "http://pay", 1, 0);
        Assert.Equal("Placed", bridge.GetNSEPurchaseMasterRow(memb, order, 7).Tables[1].Rows[0]["Status"]);
        Assert.Equal("Placed", bridge.GetNSEPlacedOrderDetail(int.Parse(order), 1).Tables[0].Select("NSEOrderDetaID=" + detail)[0]["Status"]);
        Assert.True(bridge.UpdateNSEPaymentInfo(int.Parse(order), int.Parse(detail), "PAY1"));
        Assert.Equal("1", bridge.UpdateNSEACHData(new DBParameters { { "NSEOrderID", order }, { "UMRN", "U1" } }));
        // The DBParameters overload sets the whole order's status. Afterwards no Placed order
        // remains and one Allotted order appears.
        bridge.UpdateNSEOrderStatus(new DBParameters { { "NSEOrderID", order }, { "Status", "Allotted" }, { "Remark", "done" } });
        Assert.Empty(bridge.GetNSEOrdersData(7, memb, "Placed").Rows);
        Assert.Single(bridge.GetNSEOrdersData(7, memb, "Allotted").Rows);
        Assert.Equal(5000m, bridge.GetNSEMinAmt(7, memb, "P" + memb, "P", "F").Rows[0]["MinAmt"]);
    }

    [Fact]
    public void MandatesAndMasters()
    {
        // The member id doubles as a unique AMC id here, so the AMC list can be filtered to this
        // test's row.
        Db.Sql($"INSERT INTO NSEMast VALUES({memb},'B','Bank'),({memb},'A','ACH'); INSERT INTO AMC(AMCID,AMCName,NSEAMCCode) VALUES({memb},'Kotak','K{memb}')");
        Assert.True(bridge.SaveNSEMandateRegistration(Db.Table(new[] { "MembID", "IIN", "BankNumber", "IFSCCode", "Amount" }, memb, "I" + memb, "1", "X", 9000, memb, "I" + memb, "2", "Y", 500)));
        // The two mandates are expected to take consecutive ids, so MIN is the 9000 one and the
        // next id is the 500 one.
        int mandate = (int)Db.Sql("SELECT MIN(MandID) FROM NSEMand WHERE MembID=" + memb);
        Assert.Equal(9000m, bridge.GetNSECustomerMandateData(mandate).Tables[0].Rows[0]["Amount"]);
        Assert.Equal(500m, bridge.GetNSECustomerMandateData(mandate + 1).Tables[0].Rows[0]["Amount"]);
        Assert.Equal("ACH", bridge.GetNSEMaster(memb).Rows[0]["Descr"]);
        Assert.Single(bridge.GetNSEAMCList("web", 1).Select($"AMCID={memb}"));
    }
}
