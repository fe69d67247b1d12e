/*
 * Tests the client-limit bridge: saved upload file structures and a per-client ledger whose summed
 * amounts decide whether an order fits. Client ids and structure names come from Db.Id, so a
 * test's rows can be picked out of tables shared with other runs.
 */
using System.Linq;
using Bralerio.AppServices.IBridge.JalmeVia.MFWE;
using Bralerio.AppServices.MediatorBridge.JalmeVia.MFWE;
using Bralerio.Shared;
using Xunit;

public class MFIClientLimitUploadTests
{
    readonly IMFIClientLimitUploadBridge bridge = new MFIClientUploadLimitBridge(Db.Lib);

    [Fact]
    public void FileStructuresAreSavedListedAndDeleted()
    {
        string name = "Stru" + Db.Id();
        // Both rows start with the name, so the LIKE filter below matches exactly these two.
        Assert.True(bridge.SaveFileStructure(Db.Table(new[] { "StruName", "ClieColu", "AmouColu" }, name, "A", "B", name + "x", "C", "D")));
        var saved = bridge.GetStructureData().Select($"StruName LIKE '{name}%'");
        Assert.Equal(2, saved.Length);
        int struID = (int)saved[0]["StruID"];
        Assert.Equal("A", bridge.GetStructureDataByID(struID).Rows[0]["ClieColu"]);
        Assert.True(bridge.DeleteFileStructure(struID));
        Assert.Empty(bridge.GetStructureDataByID(struID).Rows);
    }

    [Fact]
    public void ClientLimitsMakeTheLedger()
    {
        int a = Db.Id(), b = Db.Id();
        string output = null;
        // The ref string reports how many of the uploaded rows were stored.
        Assert.True(bridge.SaveClientLimitUploadFile(Db.Table(new[] { "CustRegiID", "Amount" }, a, 1000, b, 250), ref output));
        Assert.Equal("2 of 2 rows saved", output);
        // A negative entry is a debit: client a's balance becomes 1000 − 400 = 600.
        Assert.True(bridge.SaveClieLedgEntry(new DBParameters { { "CustRegiID", a }, { "Amount", -400 }, { "Remark", "Order" } }));
        Assert.Equal(600m, bridge.GetLedgerAmountByCustRegiID(a).Rows[0]["Amount"]);
        Assert.Equal(250m, bridge.GetLedgerAmountByCustRegiID(b).Rows[0]["Amount"]);
        // An order equal to the balance passes. The other test shows 100.01 against 100 failing.
        Assert.True(bridge.ValidateMFIOrder(new DBParameters { { "CustRegiID", a }, { "Amount", 600 } }));
        var entries = bridge.GetDetailsData(new DBParameters { { "CustRegiID", a } });
        Assert.Equal(2, entries.Rows.Count);
        // Deleting the second entry (the −400 debit) restores the balance to 1000.
        Assert.True(bridge.DeleteClientUploadLimitData((int)entries.Rows[1]["LedgID"]));
        Assert.Equal(1000m, bridge.GetLedgerAmountByCustRegiID(a).Rows[0]["Amount"]);
        // The pending-log upload writes to a separate log that GetPendingLogData reads back.
        Assert.True(bridge.SaveClientLimitUploadFile_PendingLog(Db.Table(new[] { "CustRegiID", "Amount" }, a, 5, b, 6), ref output));
        Assert.Equal(2, bridge.GetPendingLogData().Select($"CustRegiID IN ({a},{b})").Length);
    }

    [Fact]
    public void AnOrderPastTheLedgerIsRefused()
    {
        int a = Db.Id();
        bridge.SaveClieLedgEntry(new DBParameters { { "CustRegiID", a }, { "Amount", 100 }, { "Remark", "Limit" } });
        Assert.False(bridge.ValidateMFIOrder(new DBParameters { { "CustRegiID", a }, { "Amount", 100.01 } }));
    }
}
