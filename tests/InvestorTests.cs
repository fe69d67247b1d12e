/*
 * Integration tests that drive the login, common-library and client-portfolio bridges against a
 * live MySQL database through Db.Lib. xUnit builds a new instance for each test, so the
 * constructor inserts a fresh set of rows for every test: a group with two members, one AMC with
 * two funds, NAV prices, one folio holding both funds, and one member document. Keys come from
 * Db.Id, so rows from other tests or runs do not collide. The assertions read returned rows by
 * column name, so they fix both the values and the column names the bridges return.
 */
using System.Data;
using System.Linq;
using Bralerio.AppServices.IBridge.JalmeVia.MFWE;
using Bralerio.AppServices.MediatorBridge.JalmeVia.MFWE;
using Xunit;

public class InvestorTests
{
    readonly ILoginBridge login = new LoginBridge(Db.Lib);
    readonly ICommonLibBridge common = new CommonLibBridge(Db.Lib);
    readonly IClientPortfolioBridge portfolio = new ClientPortfolioBridge(Db.Lib);
    readonly int grou = Db.Id(), memb = Db.Id(), memb2 = Db.Id(), amc = Db.Id(), fund = Db.Id(), fund2 = Db.Id(), foli = Db.Id();
    readonly string pan;

    public InvestorTests()
    {
        // The PAN is built from the group id, so it is unique to this test. Only Ravi gets it,
        // because Anu's is "Q" plus the id, so a PAN lookup finds one member.
        pan = "PAN" + grou;
        // The fund has two NAVs (40 and then 50) and the folio holds 10 units of it and 2 of
        // fund2. This lets the portfolio test check that only the latest price is used.
        Db.Sql($@"INSERT INTO Grou VALUES({grou},'Shah family','L{grou}','pw','s@x.in',0);
            INSERT INTO Memb VALUES({memb},{grou},'Ravi','{pan}'),({memb2},{grou},'Anu','Q{grou}');
            INSERT INTO AMC(AMCID,AMCName) VALUES({amc},'Axis'); INSERT INTO Fund(FundID,AMCID,FundName) VALUES({fund},{amc},'Axis Bluechip'),({fund2},{amc},'Axis Liquid');
            INSERT INTO NAV VALUES({fund},'2026-12-01',40),({fund},'2030-01-08',50),({fund2},'2030-01-08',1000);
            INSERT INTO Foli VALUES({foli},'F{foli}',{memb},{amc}); INSERT INTO Hold VALUES({foli},{fund},10,'2026-12-09'),({foli},{fund2},2,'2026-12-09');
            INSERT INTO MembDocu(MembID,DocuName,FileName) VALUES({memb},'PAN card','pan.pdf')");
    }

    [Fact]
    public void InvestorLogsInAndIsFoundByToken()
    {
        // A successful login returns the group id and stores the last argument as the session
        // token, which ValidateToken then resolves.
        Assert.Equal(grou, login.AuthenticateUser(Db.Name, "L" + grou, "pw", false, "10.0.0.9", "T" + grou));
        Assert.Equal("10.0.0.9", login.LastLoginDetails(grou).Tables[0].Rows[0]["IPAddress"]);
        Assert.Equal(grou, login.ValidateToken(Db.Name, "T" + grou).Tables[0].Rows[0]["GrouID"]);
        // The token lookup tells "t" from "T", so it is case-sensitive.
        Assert.Empty(login.ValidateToken(Db.Name, "t" + grou).Tables[0].Rows);
        // Logging in with an empty token must not make "" a valid token, as the next line checks.
        login.AuthenticateUser(Db.Name, "L" + grou, "pw", false, "10.0.0.9", "");
        Assert.Empty(login.ValidateToken(Db.Name, "").Tables[0].Rows);
        // The PAN login takes no password. Row 0 of LastLoginDetails then shows this newest
        // login's token.
        Assert.Equal(grou, login.AuthenticateUserPAN(Db.Name, pan, true, "10.0.0.8", "P" + grou));
        Assert.Equal("P" + grou, login.LastLoginDetails(grou).Tables[0].Rows[0]["Token"]);
        Assert.Equal("Ravi", login.GetUserDetails(Db.Name, pan, "10.0.0.8").Rows[0]["MembName"]);
    }

    [Fact]
    public void AWrongPasswordOrTokenFindsNoInvestor()
    {
        // A failed login returns 0 rather than throwing. "PW" fails against "pw", so the password
        // compare is case-sensitive.
        Assert.Equal(0, login.AuthenticateUser(Db.Name, "L" + grou, "bad", false, "10.0.0.9", "W" + grou));
        Assert.Equal(0, login.AuthenticateUser(Db.Name, "L" + grou, "PW", false, "10.0.0.9", "W" + grou));
        Assert.Equal(0, login.AuthenticateUserPAN(Db.Name, "NOPAN", false, "10.0.0.9", "W" + grou));
        Assert.Empty(login.ValidateToken(Db.Name, "W" + grou).Tables[0].Rows);
    }

    [Fact]
    public void InvestorChangesPasswordAndLogin()
    {
        // The second group takes login "O"+id so that renaming to it is refused as taken. INSERT
        // IGNORE keeps the shared HeadID 1 row if it already exists.
        Db.Sql($"INSERT IGNORE INTO HeadInfo(HeadID,ImagFile) VALUES(1,'logo.png'); INSERT INTO Grou(LogiID) VALUES('O{grou}')");
        Assert.Equal("pw", login.GetForgotPassword(Db.Name, "L" + grou)["Password"]);
        Assert.NotNull(login.GetImageFileName(Db.Name));
        Assert.True(login.ValidatePassword(Db.Name, "pw", grou));
        Assert.False(login.ValidatePassword(Db.Name, "PW", grou));
        Assert.True(login.UpdateChangePassword(Db.Name, "new", grou));
        Assert.False(login.ValidatePassword(Db.Name, "pw", grou));
        // The rename needs the current login. A wrong current login and a new name already in use
        // both give the same refusal text.
        Assert.Equal("Login not changed", login.UpdateLoginChange(Db.Name, "wrong", "N" + grou, grou));
        Assert.Equal("Login not changed", login.UpdateLoginChange(Db.Name, "L" + grou, "O" + grou, grou));
        Assert.Equal("Login changed", login.UpdateLoginChange(Db.Name, "L" + grou, "N" + grou, grou));
        Assert.Equal("N" + grou, login.GetLoginName(Db.Name, grou));
    }

    [Fact]
    public void DistributorSiteAndAdminLogin()
    {
        Db.Sql($"INSERT INTO Dist VALUES({grou},'d{grou}','Wealth Co','admin','apw','a@w.in',NULL)");
        Assert.Equal("Wealth Co", common.GetDistributorDetails("d" + grou).Rows[0]["DistName"]);
        Assert.Equal("d" + grou, common.GetDistributorSubDomain(grou));
        Assert.True(common.UpdateHeaderInfo(Db.Name, "022-1", "022-2", "c@w.in", "w.in", "Note", "Mumbai"));
        Assert.Equal("Mumbai", common.GetHeaderInfo(Db.Name).Rows[0]["CustAdd"]);
        // The value comes back as a string, and Substring keeps only its date part.
        Assert.Equal("2030-01-08", common.GetLastNAVDate(Db.Name).Substring(0, 10));
        Assert.NotNull(common.GetDataLastUpdatedOn(Db.Name));
        Assert.Equal("022-1", common.GetSupportDetailByGroupID(Db.Name, grou, grou).Rows[0]["CustTele"]);
        // The admin password check is case-sensitive, and it only accepts the new password after
        // UpdateAdminPassword.
        Assert.False(common.ValidateAdminLogin("d" + grou, "bad"));
        Assert.Equal("apw", common.GetAdminPassword("d" + grou, "admin")["AdmiPass"]);
        Assert.True(common.UpdateAdminPassword("d" + grou, "apw2"));
        Assert.True(common.ValidateAdminLogin("d" + grou, "apw2"));
        Assert.False(common.ValidateAdminLogin("d" + grou, "APW2"));
    }

    [Fact]
    public void GroupSettings()
    {
        Assert.Equal("Shah family", common.GetGroupName(Db.Name, grou));
        // The two rows are the group's two members.
        Assert.Equal(2, common.GetGroupDetails(Db.Name, grou).Rows.Count);
        // Each held fund appears with its latest NAV to four decimals, joined by " | ".
        Assert.Equal("Axis Bluechip: 50.0000 | Axis Liquid: 1000.0000", common.GetNAVTicker(Db.Name, grou));
        // The check is false until UpdateDefaultPage stores page 3.
        Assert.False(common.CheckDefaultPage(Db.Name, grou, 3));
        Assert.True(common.UpdateDefaultPage(Db.Name, grou, 3));
        Assert.Equal(3, common.GetDefaultView(Db.Name, grou));
        Assert.True(common.CheckDefaultPage(Db.Name, grou, 3));
        Assert.Equal("pan.pdf", common.GetDocumentsList(memb, grou).Rows[0]["FileName"]);
        Assert.Empty(common.GetDocumentsList(memb2, grou).Rows);
    }

    [Fact]
    public void PortfolioValuesEachHoldingAtTheLatestNAV()
    {
        var holdings = portfolio.GetClientPortfolioData(Db.Name, grou);
        // Each holding is valued at its latest NAV: 10 × 50 = 500 (not 10 × 40) and 2 × 1000 =
        // 2000. The values are sorted so row order does not matter.
        Assert.Equal(new[] { 500m, 2000m }, holdings.Rows.Cast<DataRow>().Select(r => (decimal)r["MarkValu"]).OrderBy(v => v));
        Assert.Equal(2, portfolio.GetClientPortfolioData(Db.Name, grou, memb).Rows.Count);
        // The member filter returns nothing for Anu, who owns no folio.
        Assert.Empty(portfolio.GetClientPortfolioData(Db.Name, grou, memb2).Rows);
        Assert.Equal(2, portfolio.GetMembData(Db.Name, grou).Rows.Count);
        Assert.Equal("F" + foli, portfolio.GetFolioData(Db.Name, grou, memb).Rows[0]["FoliNo"]);
        Assert.Equal(2, portfolio.GetFundData(Db.Name, grou, foli).Rows.Count);
        Assert.Equal("Axis", portfolio.GetAMCData(Db.Name, foli).Rows[0]["AMCName"]);
    }
}
