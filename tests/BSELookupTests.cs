/*
 * Checks the bridge's lookups for schemes, NAVs, holdings, AMC codes, brokerage, ARN and EUIN
 * data, and exchange logins and client mappings. Each test first writes its fixture rows with raw
 * Db.Sql inserts keyed by the amc, fund, big and arn ids. It then asserts on what the bridge
 * returns. Calls that return unfiltered lists are narrowed to these ids with Select. The same id
 * can play different roles in different tests.
 */
using Bralerio.AppServices.IBridge.JalmeVia.MFWE;
using Bralerio.AppServices.MediatorBridge.JalmeVia.MFWE;
using Bralerio.Shared;
using Xunit;

public class BSELookupTests
{
    readonly IOnlineTransactionBridge bridge = new OnlineTransactionBridge(Db.Lib);
    /// <summary>
    /// In the fund test, big names the large-amount scheme. In the mapping test, fund and big are
    /// two registrations of one member.
    /// </summary>
    readonly int amc = Db.Id(), fund = Db.Id(), big = Db.Id(), arn = Db.Id();

    [Fact]
    public void FundSchemeNavAndAmcLookups()
    {
        // Both schemes share a name and unique number. fund covers amounts from 100 to 199999.99,
        // and big covers 200000 upward with code "-L0". The NAVs are 90 and then 100, the holding
        // is 12.5 units, and arn has brokerage rates 0.9 and 1.1.
        Db.Sql($@"INSERT INTO AMC(AMCID,AMCName,BSEAMCCode,RegiCode) VALUES({amc},'SBI','B{amc}','L');
            INSERT INTO Fund VALUES({fund},{amc},'SBI Small Cap {fund}','S{fund}',{fund},'INF{fund}','P',100,199999.99,'R{fund}','G','Z',5,21.5),
            ({big},{amc},'SBI Small Cap {fund}','S{fund}-L0',{fund},NULL,'P',200000,1e9,NULL,NULL,NULL,5,NULL);
            INSERT INTO NAV VALUES({fund},'2026-12-01',90),({fund},'2026-12-09',100); INSERT INTO Memb VALUES({fund},{fund},'Ravi',NULL);
            INSERT INTO Foli VALUES({fund},'F1',{fund},{amc}); INSERT INTO Hold VALUES({fund},{fund},12.5,NOW());
            INSERT INTO CustRegi(MembID,BSEClieCode) VALUES({fund},'C{fund}'); INSERT INTO Brok VALUES({arn},{fund},0.9),({arn},{big},1.1)");
        // The amount picks the scheme: 5000 lies in fund's range and 500000 in big's.
        Assert.Equal("S" + fund, bridge.GetBSESchemeCode("SBI Small Cap " + fund, 5000).Rows[0]["SchemeCode"]);
        Assert.Equal("S" + fund + "-L0", bridge.GetBSESchemeCode("SBI Small Cap " + fund, 500000).Rows[0]["SchemeCode"]);
        // The redemption and switch lookups take the amount as a string. 300000 selects the "-L0"
        // scheme and 1000 the regular one.
        Assert.Equal("S" + fund + "-L0", bridge.GetSchemeCodeForRedem("P", "B" + amc, fund.ToString(), "300000").Rows[0]["SchemeCode"]);
        Assert.Equal("S" + fund, bridge.GetSwitchShcemeCode("P", amc.ToString(), fund.ToString(), "1000").Rows[0]["SchemeCode"]);
        // Decimal columns come back boxed as decimal, so expected values carry the m suffix; an
        // int would not compare equal.
        Assert.Equal(100m, bridge.GetFundMaxMinAmount("S" + fund).Rows[0]["MinAmt"]);
        Assert.Equal(21.5m, bridge.GetFundReturnValue(fund).Rows[0]["Return1Y"]);
        Assert.Equal("SBI Small Cap " + fund, bridge.GetFundName(0, "R" + fund, "G"));
        // Both schemes belong to amc with category 5, so two rows come back.
        Assert.Equal(2, bridge.GetFundDetails(new DBParameters { { "AMCID", amc }, { "FundCateID", 5 } }).Rows.Count);
        Assert.Equal("INF" + fund, bridge.GetISINDetails(fund.ToString()).Rows[0]["ISIN"]);
        // Only the later NAV, 100, is returned, not the earlier 90.
        Assert.Equal(100m, bridge.Getnavbyfundid(fund).Rows[0]["NAV"]);
        // 12.5 units times a NAV of 100 gives 1250. The overload that takes a client code returns
        // a DataSet, and its table is empty for an unknown code.
        Assert.Equal(1250m, bridge.GetMarketValue(fund, fund).Rows[0]["MarkValu"]);
        Assert.Equal(1250m, bridge.GetMarketValue(fund, fund, "C" + fund).Tables[0].Rows[0]["MarkValu"]);
        Assert.Empty(bridge.GetMarketValue(fund, fund, "X").Tables[0].Rows);
        Assert.Equal("Z", bridge.GetReinvesttag("SBI Small Cap " + fund).Rows[0][0]);
        Assert.Equal("B" + amc, bridge.GetBSEAMCCode(amc).Rows[0][0]);
        Assert.Equal(amc, bridge.GetBSEAMCid("B" + amc).Rows[0][0]);
        Assert.Single(bridge.GetAMCsWithRegiCode().Select($"AMCID={amc}"));
        // The last argument is ORDER BY text. Assert.Single also requires exactly one row, with
        // rate 1.1.
        var brokerage = bridge.GetBrokarageDetail(1, 1, arn, 5, "b.Rate DESC");
        Assert.Equal(1.1m, Assert.Single(brokerage.Select())["Rate"]);
    }

    [Fact]
    public void EuinArnAndSubBrokers()
    {
        // ARN arn has two EUINs, and only "E" has a sub-broker code. The BSELogi and CustLogiMap
        // rows link registration fund to a login under arn.
        Db.Sql($@"INSERT INTO ARN VALUES({arn},'ARN-{arn}','Wealth Co',{arn}); INSERT INTO EUIN VALUES('E{arn}',{arn},'Asha','SB{arn}'),('F{arn}',{arn},'Om',NULL);
            INSERT INTO BSELogi(LogiDetaID,ARNID) VALUES({arn},{arn}); INSERT INTO CustLogiMap(CustRegiID,LogiDetaID) VALUES({fund},{arn}); INSERT INTO NSELogi(LoginID,ARNID) VALUES('N{arn}',{arn})");
        // Looked up by ARN code, both EUINs are found. With no argument, all EUINs are listed and
        // this ARN's two are picked out by ARNID.
        Assert.Equal(2, bridge.GetEUINNo("ARN-" + arn).Rows.Count);
        Assert.Equal(2, bridge.GetEUINNo().Select($"ARNID={arn}").Length);
        Assert.Equal(2, bridge.GetEUINNOMobileApp(arn).Tables[0].Rows.Count);
        Assert.Equal("ARN-" + arn, bridge.GetSubBrokerARNInfo("web", "E" + arn).Rows[0]["ARNCode"]);
        Assert.Single(bridge.Getarninfo().Select($"ARNID={arn}"));
        Assert.Single(bridge.GetSubBroker().Select($"SubBrokCode='SB{arn}'"));
        Assert.Single(bridge.GetEUINSubBroker().Select($"EUINNo LIKE '%{arn}'"));
        Assert.Equal("SB" + arn, bridge.GetSubBrokerCodeForMobile("E" + arn).Rows[0][0]);
        // The ARN code comes back for fund, which is mapped through a login under arn. big has no
        // mapping row, so it gives null.
        Assert.Equal("ARN-" + arn, bridge.CheckARNEntry(arn, fund));
        Assert.Null(bridge.CheckARNEntry(arn, big));
        Assert.Single(bridge.GetNSEARNList().Select($"LoginID='N{arn}'"));
    }

    [Fact]
    public void ExchangeLoginsAndClientMapping()
    {
        // Registrations fund and big both belong to member fund. Only fund has a PAN, which the
        // PAN lookup below uses.
        Db.Sql($@"INSERT INTO AMC(AMCID,AMCName) VALUES({amc},'UTI'); INSERT INTO Dist(IFAID,MobiPackName) VALUES({amc},'in.wealth.app');
            INSERT INTO CustRegi(CustRegiID,MembID,BSEClieCode,PanNo) VALUES({fund},{fund},'C{fund}','P{fund}'),({big},{fund},'D{fund}',NULL); INSERT INTO ServRequ VALUES({fund},{fund},'Address change','Open')");
        // The last argument is empty when a login is first saved. The save returns only a bool.
        Assert.True(bridge.SaveBSEStarLoginData(Db.Table(new[] { "UserID", "MembCode", "ARNID" }, "U1", "M" + amc, 1), 1, "pw", amc, true, Db.Table(new[] { "AMCID" }, amc), ""));
        var logins = bridge.GetBSEStarLoginData();
        // The new login's LogiDetaID is read back by its member code.
        int logi = (int)logins.Tables[0].Select($"MembCode='M{amc}'")[0]["LogiDetaID"];
        Assert.Single(logins.Tables[1].Select($"IFAID={amc}"));
        Assert.Equal("UTI", bridge.GetBSEAMCList("web", amc).Rows[0]["AMCName"]);
        // Saving "N"+amc with "M"+amc as the last argument replaces the M login. Afterwards the
        // old id no longer checks out, and the N row gives the current one.
        Assert.True(bridge.SaveBSEStarLoginData(Db.Table(new[] { "UserID", "MembCode", "ARNID" }, "U2", "N" + amc, 1), 1, "pw", amc, true, Db.Table(new[] { "AMCID" }, amc), "M" + amc));
        Assert.Single(bridge.GetBSEAMCList_MyWealth("web", amc).Rows);
        Assert.False(bridge.CheckBSELogiDetaID(logi));
        logi = (int)bridge.GetBSELogiDeta().Select($"MembCode='N{amc}'")[0]["LogiDetaID"];
        Assert.True(bridge.CheckBSELogiDetaID(logi));
        Assert.True(bridge.UpdateLoginPassword(Db.Table(new[] { "LogiDetaID", "Password" }, logi, "new")));
        Assert.True(bridge.SaveNSELogiDeta(Db.Table(new[] { "IFAID", "LoginID", "Password", "ARNID" }, amc, "L" + amc, "pw", 1)));
        Assert.Single(bridge.GetNSELoginDetail().Select($"LoginID='L{amc}'"));
        // The mapping check is false before the map is saved and true after it.
        Assert.False(bridge.CheckDuplicateBSECustLogiMap(fund.ToString(), logi.ToString()));
        Assert.True(bridge.SaveBSECustLogiDetaMap(fund, logi, 1, "map", ""));
        Assert.True(bridge.CheckDuplicateBSECustLogiMap(fund.ToString(), logi.ToString()));
        // With 0 as the registration and fund as the member id, the member's other registration,
        // big, is mapped to logi + 1.
        Assert.True(bridge.SaveBSECustLogiDetaMapByMemberID(0, logi + 1, 1, "map", fund.ToString()));
        Assert.True(bridge.CheckDuplicateBSECustLogiMap(big.ToString(), (logi + 1).ToString()));
        Assert.True(bridge.UpdateBSEDocuStatLogiMap(fund, logi, 1, "2026-12-10"));
        Assert.Equal(logi.ToString(), bridge.GetBselogIDbyMembLogiID(fund));
        // CustRegi.LogiDetaID is set directly before GetBselogIDbyMem is asserted to return logi.
        Db.Sql($"UPDATE CustRegi SET LogiDetaID={logi} WHERE CustRegiID={fund}");
        Assert.Equal(logi.ToString(), bridge.GetBselogIDbyMem(fund));
        Assert.Equal(logi, bridge.GetLogiDetaIDByPAN("P" + fund).Rows[0]["LogiDetaID"]);
        Assert.Equal("new", bridge.GetBSELoginDetail(amc.ToString(), "C" + fund).Rows[0]["Password"]);
        Assert.Equal("in.wealth.app", bridge.GetCustMobilePackName(amc).Rows[0][0]);
        Assert.Equal("Open", bridge.GetServiceRequestMF(fund).Rows[0]["Status"]);
        // Saving empty tables while naming "N"+amc as the one to replace must leave fund with no
        // mapped login, so the lookup then returns null.
        bridge.SaveBSEStarLoginData(new System.Data.DataTable(), 1, "pw", amc, true, new System.Data.DataTable(), "N" + amc);
        Assert.Null(bridge.GetBselogIDbyMembLogiID(fund));
    }
}
