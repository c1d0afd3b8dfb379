/*
 * Runs xUnit tests against the local site stub. Each test serves the site with a chosen current
 * date and loads one page through the WebAii stub. It then either checks that the page objects
 * find the expected controls, or runs the date step. Controls are looked up both through their
 * properties and by passing their find expressions to Find.ByExpression, and both routes must give
 * the same element. The date step must pass when the site shows today and throw when it shows
 * yesterday.
 */
using System;
using System.Linq;
using ArtOfTest.WebAii.Controls.HtmlControls;
using ArtOfTest.WebAii.Core;
using RebalanceSmokeTest_Prod;
using Xunit;

// One class, so the tests that share Manager.Current run one at a time.
public class SmokeTests
{
    // Serves the site with the given date, loads one page in a new browser and hands back a step that reads it.
    private static TradeDateCheck Open(string path, DateTime currentDate)
    {
        // Port 0 lets the system pick a free port, and site.Urls then reports the address actually
        // bound. The site is disposed when Open returns, after the page has already been fetched
        // and parsed.
        using var site = Site.Start("http://127.0.0.1:0", currentDate);
        new Manager().LaunchNewBrowser();
        Manager.Current.ActiveBrowser.NavigateTo(site.Urls.First() + path);
        return new TradeDateCheck();
    }

    [Fact]
    public void SignInPageFindsItsControls()
    {
        var page = Open("/memberLogin.aspx", DateTime.Today).Pages.RenvovelIncSignIn;
        var ids = new[] { "UserLogin_UserName", "UserLogin_Password", "UserLogin_btnLogin" };
        // The expected ids must come back in the same order as the three controls are listed.
        Assert.Equal(ids, new HtmlControl[] { page.UserLoginUserNameText, page.UserLoginPasswordPassword, page.UserLoginBtnLoginSubmit }
            .Select(control => control.BaseElement.Id));
        var expressions = page.Expressions;
        Assert.Equal(ids, new[] { expressions.UserLoginUserNameText, expressions.UserLoginPasswordPassword, expressions.UserLoginBtnLoginSubmit }
            .Select(expression => page.Find.ByExpression<HtmlControl>(expression).BaseElement.Id));
    }

    [Fact]
    public void DashboardFindsThePanelsSecondDivAndTheCancelButton()
    {
        var page = Open("/Secure/Private/DashBoard.aspx", DateTime.Today).Pages.RenvovelIncCom;
        const string cancel = "ctl00_ContentPlaceHolder_lbtnModalPopupCancel";
        // The panel holds "Holdings" and then "Rebalance orders", so this text proves the second
        // inner div was found, not the first.
        Assert.Equal("Rebalance orders", page.Div.TextContent);
        Assert.Equal(cancel, page.ContentPlaceHolderLbtnModalPopupCancelSubmit.BaseElement.Id);
        Assert.Equal("Rebalance orders", page.Find.ByExpression<HtmlDiv>(page.Expressions.Div).TextContent);
        Assert.Equal(cancel, page.Find.ByExpression<HtmlInputSubmit>(page.Expressions.ContentPlaceHolderLbtnModalPopupCancelSubmit).BaseElement.Id);
    }

    [Fact]
    public void CheckDatePassesWhenTheSiteShowsToday()
    {
        Open("/Secure/Private/DashBoard.aspx", DateTime.Today).TradeDateCheck_CodedStep();
    }

    [Fact]
    public void CheckDateFailsWhenTheSiteShowsAnEarlierDate()
    {
        var shown = DateTime.Today.AddDays(-1);
        var step = Open("/Secure/Private/DashBoard.aspx", shown);
        // Assert.Throws<Exception> passes only for exactly Exception, not a subclass. The message
        // must contain yesterday's date in the current culture's short format.
        Assert.Contains(shown.ToShortDateString(), Assert.Throws<Exception>(step.TradeDateCheck_CodedStep).Message);
    }
}
