// Stand-in for the member site: its sign-in page and dashboard, served on this machine.
using System;
using System.Globalization;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Hosting;

Site.Start(args.Length > 0 ? args[0] : "http://127.0.0.1:5080",
    args.Length > 1 ? DateTime.Parse(args[1], CultureInfo.InvariantCulture) : DateTime.Today).WaitForShutdown();

public class Site
{
    public static WebApplication Start(string url, DateTime currentDate)
    {
        var app = WebApplication.Create();
        app.Urls.Add(url);
        // The trade date is the previous business day.
        var tradeDate = currentDate.AddDays(currentDate.DayOfWeek switch { DayOfWeek.Monday => -3, DayOfWeek.Sunday => -2, _ => -1 });
        string Date(DateTime date) => date.ToString("MM/dd/yyyy", CultureInfo.InvariantCulture);
        app.MapGet("/memberLogin.aspx", () => Results.Content(
            "<form><input type=text id=UserLogin_UserName><input type=password id=UserLogin_Password>" +
            "<input type=submit id=UserLogin_btnLogin value=Login></form>", "text/html"));
        app.MapGet("/Secure/Private/DashBoard.aspx", () => Results.Content(
            $"<div class=topBarDateRow><span>{Date(currentDate)}</span><span>{Date(tradeDate)}</span></div>" +
            "<div id=ctl00_ContentPlaceHolder_Panel1><div>Holdings</div><div>Rebalance orders</div></div>" +
            "<input type=submit id=ctl00_ContentPlaceHolder_lbtnModalPopupCancel value=Cancel>", "text/html"));
        app.StartAsync().GetAwaiter().GetResult();
        return app;
    }
}
