/*
 * Tests SIP, SWP and STP plans through the bridge: saving a plan row, customer and exchange
 * confirmation, status reads and deletes. It also checks the allowed dates and minimum amounts per
 * fund and frequency. Before each test, the constructor inserts one AMC, two funds and three
 * SysDays rows. Row supplies each plan's values, with a ninth value that depends on the plan type.
 */
using Bralerio.AppServices.IBridge.JalmeVia.MFWE;
using Bralerio.AppServices.MediatorBridge.JalmeVia.MFWE;
using Xunit;

public class BSESystematicTests
{
    readonly IOnlineTransactionBridge bridge = new OnlineTransactionBridge(Db.Lib);
    readonly int amc = Db.Id(), fund = Db.Id(), fund2 = Db.Id();
    /// <summary>
    /// These columns are shared by every plan table. XSIP and ISIP add MandRegiID, STP adds
    /// ToFundID, and SWP uses the eight columns alone.
    /// </summary>
    static readonly string[] Columns = { "MembID", "CustRegiID", "BSEClieCode", "FundID", "Amount", "Frequency", "StartDate", "Installments" };

    public BSESystematicTests()
    {
        // fund has monthly SIP dates 1,10,20 with a 500 minimum, and a weekly SIP with 12 minimum
        // installments. fund2 has monthly STP dates 5,15 with a 1000 minimum. fund's own MinAmt is
        // 5000.
        Db.Sql($@"INSERT INTO AMC(AMCID,AMCName,BSEAMCCode) VALUES({amc},'HDFC','H{amc}');
            INSERT INTO Fund(FundID,AMCID,FundName,SchemeCode,UniqueNo,MinAmt) VALUES({fund},{amc},'HDFC Top 100','S{fund}',{fund},5000),({fund2},{amc},'HDFC Liquid','S{fund2}',{fund2},1000);
            INSERT INTO SysDays VALUES('SIP',{amc},{fund},'Monthly','1,10,20',500,6),('SIP',{amc},{fund},'Weekly','1',1000,12),('STP',{amc},{fund2},'Monthly','5,15',1000,6)");
    }

    /// <summary>
    /// The ninth value fills the extra column. SWP cuts it off with [..8].
    /// </summary>
    object[] Row(int fundID, object last) => new object[] { 1, 2, "C1", fundID, 1000, "Monthly", "2027-01-10", 12, last };

    [Fact]
    public void XsipAndIsipAreRegisteredConfirmedAndDeleted()
    {
        string xsip = bridge.SaveXSIPRegistration(Db.Table([.. Columns, "MandRegiID"], Row(fund, 9)));
        int id = int.Parse(xsip);
        Assert.Equal("S" + fund, bridge.GetBSEXSIPRegistrationRow(id).Rows[0]["SchemeCode"]);
        // The first confirmation passes login id 4, which the order data later returns.
        Assert.True(bridge.UpdateXSIPCustomerOrderConfirmation(xsip, 1, 4));
        Assert.True(bridge.UpdateXSIPCustomerOrderConfirmation(xsip, 2));
        Assert.True(bridge.UpdateXSIPOrderConfirmationByBSE(xsip, 1, "X100", BSEOrderTests.Remark, 77));
        Assert.Equal(4, bridge.GetBSEXSIPOrderDeta(xsip).Rows[0]["LogiDetaID"]);
        Assert.True(bridge.UpdateBSEXSIPOrderStatusDetail(xsip, "Active"));
        var status = bridge.GetBSEXSIPOrderStatusDetail(xsip).Rows[0];
        Assert.Equal(new object[] { "X100", "Active" }, new[] { status["BSERegNo"], status["Status"] });
        string isip = bridge.SaveISIPRegistration(Db.Table([.. Columns, "MandRegiID"], Row(fund, 9)));
        Assert.True(bridge.UpdateISIPCustomerOrderConfirmation(isip, 1));
        // An ISIP is read only by the ISIP call: the XSIP reader finds nothing for its id.
        Assert.Equal(1, bridge.GetBSEISIPOrderDeta(isip).Rows[0]["ConfStat"]);
        Assert.Empty(bridge.GetBSEXSIPOrderDeta(isip).Rows);
        Assert.True(bridge.DeleteXsipRegistrationData(id));
        Assert.Empty(bridge.GetBSEXSIPRegistrationRow(id).Rows);
    }

    [Fact]
    public void SipDaysAndMinimumAmounts()
    {
        // Two SIP rows exist for amc, monthly and weekly. The STP row is not counted.
        Assert.Equal(2, bridge.GetSipdays(amc).Tables[0].Rows.Count);
        Assert.Equal("1,10,20", bridge.GetSipdays(amc, fund, "Monthly").Tables[0].Rows[0]["Dates"]);
        Assert.Equal(12, bridge.GetSipFundDetails(fund, fund, "Weekly").Rows[0]["MinInst"]);
        // true asks for the SIP minimum, 500 from SysDays. Without it, the fund's own 5000 comes
        // back. Both are strings with two decimals.
        Assert.Equal("500.00", bridge.GetBSEFundMinAmt(fund, fund, true));
        Assert.Equal("5000.00", bridge.GetBSEFundMinAmt(fund, fund));
    }

    [Fact]
    public void SwpIsRegisteredConfirmedAndDeleted()
    {
        // [..8] drops the null ninth value, so the row matches the eight columns.
        string swp = bridge.SaveSWPRegistration(Db.Table(Columns, Row(fund, null)[..8]));
        int id = int.Parse(swp);
        Assert.Equal("HDFC Top 100", bridge.GetBSESWPRegistrationRow(id).Rows[0]["FundName"]);
        Assert.True(bridge.UpdateSWPCustomerOrderConfirmation(swp, 1));
        Assert.True(bridge.UpdateSWPOrderConfirmationByBSE(swp, 1, "W1", "ok", 0));
        Assert.Equal("W1", bridge.GetBSESWPOrderStatusDetail(swp).Rows[0]["BSERegNo"]);
        Assert.Equal(1, bridge.GetBSESWPOrderDeta(swp).Rows[0]["ConfStat"]);
        Assert.True(bridge.DeleteswpRegistrationData(id));
        Assert.False(bridge.DeleteswpRegistrationData(id));
    }

    [Fact]
    public void StpIsRegisteredConfirmedAndDeleted()
    {
        // The STP moves from fund2 into fund, so ToSchemeCode reads back as "S"+fund.
        string stp = bridge.SaveSTPRegistration(Db.Table([.. Columns, "ToFundID"], Row(fund2, fund)));
        int id = int.Parse(stp);
        Assert.Equal("S" + fund, bridge.GetBSESTPRegistrationRow(id).Rows[0]["ToSchemeCode"]);
        Assert.True(bridge.UpdateSTPCustomerOrderConfirmation(stp, 1));
        // A rejection with status 0 still reports the update as done, and its remark is stored.
        Assert.True(bridge.UpdateSTPOrderConfirmationByBSE(stp, 0, "T1", "rejected", 0));
        Assert.Equal("rejected", bridge.GetBSESTPOrderStatusDetail(stp).Rows[0]["Remark"]);
        Assert.Equal(1, bridge.GetBSESTPOrderDeta(stp).Rows[0]["ConfStat"]);
        // STP dates are found by BSE AMC code and scheme code rather than by ids.
        Assert.Equal("5,15", bridge.GetSTPSipdays("H" + amc, "S" + fund2).Tables[0].Rows[0]["Dates"]);
        Assert.Single(bridge.GetSTpdays(amc, fund2, "Monthly").Tables[0].Rows);
        // 1000.00 is the STP minimum from fund2's SysDays row.
        Assert.Equal("1000.00", bridge.GetBSEFundMinAmtSTP(fund2, fund2, true, "Monthly"));
        Assert.True(bridge.DeletestpRegistrationData(id));
        Assert.Empty(bridge.GetBSESTPOrderDeta(stp).Rows);
    }
}
