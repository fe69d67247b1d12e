/*
 * Tests mandate registration, status changes, listings, duplicate checks and deletes through the
 * bridge. Save stores one mandate row for memb with the given account number and one form
 * document, then returns the new mandate id. Both tests insert the IFSC row that mandates
 * reference with INSERT IGNORE, so a second insert of the same code does not fail.
 */
using Bralerio.AppServices.IBridge.JalmeVia.MFWE;
using Bralerio.AppServices.MediatorBridge.JalmeVia.MFWE;
using Bralerio.Shared;
using Xunit;

public class BSEMandateTests
{
    readonly IOnlineTransactionBridge bridge = new OnlineTransactionBridge(Db.Lib);
    readonly int memb = Db.Id();

    /// <summary>
    /// Only the account number varies. Holding "SI", type 1, client code and LogiDetaID 3 are the
    /// values the duplicate check is later called with.
    /// </summary>
    int Save(string accNo) => bridge.SaveMandateRegistration(
        Db.Table(new[] { "MembID", "CustRegiID", "BSEClieCode", "LogiDetaID", "HoldPatt", "RegType", "AccNo", "IFSCCode", "Amount" }, memb, 1, "C" + memb, 3, "SI", 1, accNo, "HDFC0000001", 25000),
        Db.Table(new[] { "DocuType", "FileName" }, "Form", "mandate.pdf"));

    [Fact]
    public void MandateIsRegisteredApprovedAndListed()
    {
        Db.Sql($"INSERT INTO Memb VALUES({memb},{memb},'Ravi',NULL); INSERT IGNORE INTO IFSC VALUES('HDFC0000001','HDFC Bank','Fort')");
        int a = Save("111"), b = Save("222");
        var saved = bridge.GetBSECustomerMandateData(a);
        Assert.Equal("HDFC Bank", saved.Tables[0].Rows[0]["BankName"]);
        Assert.Equal("mandate.pdf", saved.Tables[1].Rows[0]["FileName"]);
        // Both mandates stay pending until one is submitted and approved and the other is
        // rejected.
        Assert.Equal(2, bridge.GetBSEPendingMandateData().Select($"MembID={memb}").Length);
        bridge.UpdateBSEMandateDocument(a);
        Assert.True(bridge.UpdateMandateFileBSE(a, "sent"));
        // Submitting sets the exchange mandate id "M"+memb, which the bulk table then matches to
        // approve it.
        bridge.UpdateBSEMandateRegiStatus(a.ToString(), "Submitted", "M" + memb, "ok");
        Assert.Single(bridge.GetPendingMandateStatus().Select($"MembID={memb}"));
        bridge.BSEBulkUpdateClientMandateStatus(Db.Table(new[] { "BSEMandID", "Status" }, "M" + memb, "Approved"));
        Assert.Empty(bridge.GetPendingMandateStatus().Select($"MembID={memb}"));
        Assert.Single(bridge.GetBSESIPCustomerMandateData(memb, "C" + memb).Tables[0].Rows);
        bridge.UpdateBSEMandateRegiStatus(b.ToString(), "Rejected");
        Assert.Empty(bridge.GetBSEPendingMandateData().Select($"MembID={memb}"));
        // The mandate lists count the approved mandate and the rejected one alike.
        Assert.Equal(2, bridge.GetMandateList(memb).Rows.Count);
        Assert.Equal(2, bridge.GetMandateList("C" + memb, 1).Rows.Count);
        Assert.Equal(2, bridge.GetMandateListForEcr(memb).Rows.Count);
        Assert.Single(bridge.GetMandateListECR(new DBParameters { { "GroupID", memb }, { "Status", "Rejected" } }).Rows);
        Assert.Equal(2, bridge.GetMandateList_MyWealth(memb.ToString(), 1, 0, "SI", "C" + memb).Rows.Count);
        // SaveBSEMandate returns the saved row as a table, which is passed back to
        // CheckBSEMandate.
        var direct = bridge.SaveBSEMandate(Db.Table(new[] { "MembID", "CustRegiID", "BSEClieCode", "LogiDetaID", "HoldPatt", "RegType", "AccNo", "IFSCCode", "Amount" }, memb, 1, "C" + memb, 3, "SI", 1, "333", "X", 1));
        Assert.Equal("333", direct.Rows[0]["AccNo"]);
        Assert.Single(bridge.CheckBSEMandate(direct).Rows);
    }

    [Fact]
    public void ChecksAndDeletes()
    {
        Db.Sql("INSERT IGNORE INTO IFSC VALUES('HDFC0000001','HDFC Bank','Fort')");
        int a = Save("111");
        // The check returns a count: 1 for account 111 and 0 for 999, with every other field the
        // same.
        Assert.Equal(1, bridge.CheckDuplicateMandateCustomer(memb, "SI", 1, "111", "C" + memb, 3));
        Assert.Equal(0, bridge.CheckDuplicateMandateCustomer(memb, "SI", 1, "999", "C" + memb, 3));
        // Submitting with mandate id "N"+memb makes that id count as a duplicate.
        bridge.UpdateBSEMandateRegiStatus(a.ToString(), "Submitted", "N" + memb, "");
        Assert.Equal(1, bridge.CheckDuplicateMandateID("N" + memb));
        Assert.Equal(0, bridge.CheckDuplicateMandateID("Z" + memb));
        Assert.Single(bridge.CheckMandateIFSCCode("HDFC0000001").Tables[0].Rows);
        Assert.Empty(bridge.CheckMandateIFSCCode("NONE0000001").Tables[0].Rows);
        Assert.Equal("Fort", bridge.GetIFSCBank("HDFC0000001").Rows[0]["Branch"]);
        Assert.True(bridge.DeleteCustomerMandateDetail(a));
        Assert.Empty(bridge.GetBSECustomerMandateData(a).Tables[0].Rows);
        Db.Sql($"INSERT INTO NSEMand(MandID,MembID) VALUES({memb},{memb})");
        // A second delete of the same NSE mandate returns false.
        Assert.True(bridge.DeleteNSEMandateDetail(memb));
        Assert.False(bridge.DeleteNSEMandateDetail(memb));
    }
}
