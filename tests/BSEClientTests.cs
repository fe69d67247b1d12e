/*
 * Exercises the bridge's client registration calls, and checks each change through the bridge's
 * own read calls. Raw Db.Sql inserts add only the rows the bridge does not create itself. xUnit
 * builds a new instance for every test, so memb and logi are drawn again each time. Client codes,
 * PANs and Select filters are all built from memb, which keeps each count to the rows that test
 * inserted. Customer builds the registration table that every test saves, and Documents supplies
 * the document rows that the read-back assertions count.
 */
using System.Data;
using Bralerio.AppServices.IBridge.JalmeVia.MFWE;
using Bralerio.AppServices.MediatorBridge.JalmeVia.MFWE;
using Bralerio.Shared;
using Xunit;

public class BSEClientTests
{
    readonly IOnlineTransactionBridge bridge = new OnlineTransactionBridge(Db.Lib);
    readonly int memb = Db.Id(), logi = Db.Id();

    /// <summary>
    /// Customer passes its values by position, so any column added here needs its value added at
    /// the same place in Customer.
    /// </summary>
    static readonly string[] Columns = { "MembID", "LogiDetaID", "BSEClieCode", "ClieName", "ClieApplName2", "ClieApplName3", "HoldID", "TaxStatus", "PanNo", "StateID", "RegiType" };
    /// <summary>
    /// Only the client code and PAN vary between calls, so one member can hold several
    /// registrations. Holding "SI" and tax status "01" are the values the duplicate-holding check
    /// is later asked to match.
    /// </summary>
    DataTable Customer(string code, string pan) => Db.Table(Columns, memb, logi, code, "Ravi", null, null, "SI", "01", pan, 1, 7);
    /// <summary>
    /// Static and shared by all tests: four values over two columns make the two document rows that
    /// the read-back counts expect.
    /// </summary>
    static readonly DataTable Documents = Db.Table(new[] { "DocuType", "FileName" }, "PAN", "pan.pdf", "CHQ", "chq.pdf");

    [Fact]
    public void ClientIsRegisteredReadAndDeleted()
    {
        // The new registration id comes back as a string. It is parsed for the read calls, which
        // take an int, and passed unchanged to the delete.
        string id = bridge.SaveRegistration(Customer("C" + memb, "P" + memb), Documents);
        var saved = bridge.GetRegistredCustomerDetails(int.Parse(id));
        Assert.Equal("C" + memb, saved.Tables[0].Rows[0]["BSEClieCode"]);
        // Tables[1] of the read-back holds the saved documents, here the two Documents rows.
        Assert.Equal(2, saved.Tables[1].Rows.Count);
        // The New variants save a different client code with the same PAN, and must store the same
        // two documents.
        string other = bridge.SaveRegistrationNew(Customer("D" + memb, "P" + memb), Documents);
        Assert.Equal(2, bridge.GetRegistredCustomerDetailsNew(int.Parse(other)).Tables[1].Rows.Count);
        // This path saves a table without LogiDetaID. The login id is passed as a string argument
        // instead.
        var admin = Customer("E" + memb, "Q" + memb); admin.Columns.Remove("LogiDetaID");
        string byAdmin = bridge.SaveBSECustomer(admin, logi.ToString(), 5);
        Assert.Equal(byAdmin, bridge.GetCustRegiID("E" + memb));
        Assert.NotNull(bridge.SaveBSECustomerNew(admin, logi.ToString(), 5));
        // Four saves have run for memb by this point: C, D, and the E row saved by both
        // SaveBSECustomer and SaveBSECustomerNew. CheckDuplicateCust must list all four.
        Assert.Equal(4, bridge.CheckDuplicateCust(memb).Tables[0].Rows.Count);
        Assert.True(bridge.DeleteRegistredCustomerDetails(id));
        // After the delete, the read call still returns a DataSet, but its customer table has no
        // rows.
        Assert.Empty(bridge.GetRegistredCustomerDetails(int.Parse(id)).Tables[0].Rows);
        // The NSE registration is inserted straight into the table because the delete finds it by
        // its IIN string.
        Db.Sql($"INSERT INTO NSECustRegi(MembID,IIN) VALUES({memb},'N{memb}')");
        Assert.True(bridge.DeleteNSERegistredCustomerDetails("N" + memb));
        // A second delete of the same IIN returns false, so the bool reports whether a row was
        // removed.
        Assert.False(bridge.DeleteNSERegistredCustomerDetails("N" + memb));
    }

    [Fact]
    public void PendingRegistrationsLeaveThePendingListsWhenTheirStatusChanges()
    {
        // Three registrations are saved for one member. Only the first id is kept, because the
        // per-registration pending calls filter by it together with logi.
        int a = int.Parse(bridge.SaveRegistration(Customer("A" + memb, "A" + memb), Documents));
        bridge.SaveRegistration(Customer("B" + memb, "B" + memb), Documents);
        bridge.SaveRegistration(Customer("C" + memb, "C" + memb), Documents);
        // Filtered by registration id and login, the pending list holds just that one row.
        // Filtered by member, it holds all three.
        Assert.Single(bridge.GetBSEPendingRegistrationData(a, logi).Rows);
        Assert.Single(bridge.GetBSEPendingRegistrationDataNew(a, logi).Rows);
        Assert.Equal(3, bridge.GetBSEPendingRegistrationDataUsingMembID(memb).Rows.Count);
        // Each registration leaves the pending list through a different call: a status set by
        // client code, a table of codes given one status, and a bulk table with a status per code.
        bridge.UpdateBSECustRegiStatus("A" + memb, "Registered");
        Assert.Empty(bridge.GetBSEPendingRegistrationData(a, logi).Rows);
        Assert.True(bridge.UpdateClientRegiStatus(Db.Table(new[] { "BSEClieCode" }, "B" + memb), "Rejected"));
        bridge.BSEBulkUpdateClientStatus(Db.Table(new[] { "BSEClieCode", "Status" }, "C" + memb, "Registered"));
        Assert.Empty(bridge.GetBSEPendingRegistrationDataUsingMembID(memb).Rows);
        // GetPendingBSERegistration takes no filter, so its result is narrowed to this member with
        // DataTable.Select.
        Assert.Empty(bridge.GetPendingBSERegistration().Select($"MembID={memb}"));
    }

    [Fact]
    public void ClientListsCodesAndMembers()
    {
        // The State and Memb rows keyed by memb back the state-code lookups and the group-member
        // count below.
        Db.Sql($"INSERT INTO State VALUES({memb},'MH{memb}','Maharashtra'); INSERT INTO Memb VALUES({memb},{memb},'Ravi',NULL)");
        // This saves client codes "0"+memb, "1"+memb and "2"+memb, all with one PAN. "2"+memb
        // sorts highest.
        for (int i = 0; i < 3; i++) bridge.SaveRegistration(Customer(i + "" + memb, "P" + memb), Documents);
        string today = System.DateTime.Now.ToString("yyyy-MM-dd");
        // Tables[0] is the page and Tables[1] carries Total. Other rows may also match, so Total
        // is only checked to be at least 3 and the page to hold at most 2 rows.
        var page = bridge.GetCustomerDataForBSE(7, 2, 2, 0, today, today);
        Assert.True((long)page.Tables[1].Rows[0]["Total"] >= 3);
        Assert.True(page.Tables[0].Rows.Count <= 2);
        // With 1 instead of 0 as the fourth argument, the call returns every row in one table, and
        // its count must equal the paged call's Total.
        Assert.Equal((long)page.Tables[1].Rows[0]["Total"], bridge.GetCustomerDataForBSE(7, 2, 2, 1, today, today).Tables[0].Rows.Count);
        // The third argument is ORDER BY text. "BSEClieCode DESC" puts "2"+memb first, and an
        // empty string still returns all three rows.
        Assert.Equal("2" + memb, bridge.GetCustomerTableViewData(memb, 0, "BSEClieCode DESC").Rows[0]["BSEClieCode"]);
        Assert.Equal(3, bridge.GetCustomerTableViewData(memb, 0, "").Rows.Count);
        // The next offline-mode client code must not be in use yet, while an existing code is
        // reported as a duplicate.
        string code = bridge.GetMaxClieCodeForBSEOfflineMode();
        Assert.False(bridge.CheckDuplicateBSEClientCode(code));
        Assert.True(bridge.CheckDuplicateBSEClientCode("2" + memb));
        Assert.Equal("MH" + memb, bridge.GetBSEStateCode(memb));
        Assert.Equal(memb.ToString(), bridge.GetBSEStateID("MH" + memb));
        var rows = Db.Table(new[] { "MembName", "PAN" }, "Anu", "X1", "Om", "X2").Select();
        // Two DataRows of MembName and PAN are added to group memb. With the Memb row inserted
        // above, the group then lists three members.
        Assert.Equal(2, bridge.AutoCreateMembers(rows, 1, 1, new DBParameters { { "GrouID", memb } }));
        Assert.Equal(3, bridge.GetGroupMembData(memb).Rows.Count);
    }

    [Fact]
    public void DuplicateChecksFindOnlyMatches()
    {
        bridge.SaveRegistration(Customer("C" + memb, "P" + memb), Documents);
        // The saved customer has holding "SI" and tax status "01", so that pattern matches. "JO"
        // with a second holder named does not.
        Assert.True(bridge.CheckDuplicateHoldingPattern("SI", "01", memb, null, null));
        Assert.False(bridge.CheckDuplicateHoldingPattern("JO", "01", memb, "Anu", null));
        // A PAN counts as a duplicate only when another member asks: memb + 1 sees it, but memb's
        // own check does not.
        Assert.True(bridge.CheckDuplicatePanNo("P" + memb, memb + 1));
        Assert.False(bridge.CheckDuplicatePanNo("P" + memb, memb));
    }

    [Fact]
    public void DocumentsKycAndFatca()
    {
        string id = bridge.SaveRegistration(Customer("C" + memb, "P" + memb), Documents);
        // The id string from SaveRegistration serves as CustRegiID in every update table.
        Assert.True(bridge.UpdateBSECustDocument(Db.Table(new[] { "CustRegiID", "DocuType", "FileName" }, id, "PAN", "pan2.pdf")));
        Assert.True(bridge.UpdateBSEDocStatus(Db.Table(new[] { "CustRegiID", "DocuStat" }, id, 2)));
        Assert.True(bridge.UpdateKyc(memb, int.Parse(id), true));
        Assert.True(bridge.SaveUpdateCustSign("C" + memb, "s1.png", "s2.png", null));
        var saved = bridge.GetRegistredCustomerDetails(int.Parse(id));
        Assert.Equal("pan2.pdf", saved.Tables[1].Select("DocuType='PAN'")[0]["FileName"]);
        // The three values are compared as one object array, so their boxed types must also match:
        // int 2, bool true and a string.
        Assert.Equal(new object[] { 2, true, "s1.png" }, new[] { saved.Tables[0].Rows[0]["DocuStat"], saved.Tables[0].Rows[0]["Kyc"], saved.Tables[0].Rows[0]["ClieSign1"] });
        Assert.True(bridge.SaveFatcaRegistration(Db.Table(new[] { "MembID", "BirthCoun", "IncoSlab" }, memb, "India", "32")));
        Assert.True(bridge.UpdateFatcaDetailStatus(memb.ToString(), "Accepted", "OK", 1));
        // An update for a member with no FATCA row returns false.
        Assert.False(bridge.UpdateFatcaDetailStatus((memb + 1).ToString(), "Accepted", "OK", 1));
        Assert.True(bridge.SaveVideoKycData(Db.Table(new[] { "MembID", "VideoFile" }, memb, "v.mp4")));
        Assert.Equal("v.mp4", bridge.VidioKycDetails(new DBParameters { { "MembID", memb } }).Tables[0].Rows[0]["VideoFile"]);
        // RiskAppe rows are score ranges, so a score of 15 falls in 11 to 20 and gives
        // "Aggressive".
        Db.Sql("INSERT INTO RiskAppe VALUES(0,10,'Conservative'),(11,20,'Aggressive')");
        Assert.Equal("Aggressive", bridge.GetRiskAppetiteData(Db.Table(new[] { "Score" }, 15)).Tables[0].Rows[0]["Profile"]);
        Assert.True(bridge.SaveFinCirData(Db.Table(new[] { "MembID", "Income", "NetWorth" }, memb, 100000, 500000)));
        // GetFinCirData is unfiltered, so its rows are narrowed to memb with Select.
        Assert.Single(bridge.GetFinCirData().Tables[0].Select($"MembID={memb}"));
    }
}
