// Does the test runner's part: opens the site's pages, prints what the page objects find and runs "Check Date".
using System;
using ArtOfTest.WebAii.Core;
using RebalanceSmokeTest_Prod;

// Takes the site root from the first argument or falls back to the local address. It reads the
// sign-in page and then the dashboard through the page objects, and prints what they find. The
// exit code is 1 with the exception's message if the date step throws, and 0 otherwise.
var site = args.Length > 0 ? args[0] : "http://127.0.0.1:5080/";
// The Manager constructor stores itself in Manager.Current, so it must exist before the navigation
// below, and before anything else that reads Manager.Current.
new Manager().LaunchNewBrowser();
var test = new TradeDateCheck();

// Paths are appended directly, so the site argument needs its trailing slash.
Manager.Current.ActiveBrowser.NavigateTo(site + "memberLogin.aspx");
var signIn = test.Pages.RenvovelIncSignIn;
Console.WriteLine("User name: " + signIn.UserLoginUserNameText.BaseElement.Id);
Console.WriteLine("Password: " + signIn.UserLoginPasswordPassword.BaseElement.Id);
Console.WriteLine("Login: " + signIn.UserLoginBtnLoginSubmit.BaseElement.Id);

Manager.Current.ActiveBrowser.NavigateTo(site + "Secure/Private/DashBoard.aspx");
var dashboard = test.Pages.RenvovelIncCom;
Console.WriteLine("Panel's div: " + dashboard.Div.TextContent);
Console.WriteLine("Cancel: " + dashboard.ContentPlaceHolderLbtnModalPopupCancelSubmit.BaseElement.Id);

try
{
    test.TradeDateCheck_CodedStep();
}
catch (Exception e)
{
    Console.WriteLine(e.Message);
    return 1;
}
Console.WriteLine("Check Date: passed");
return 0;
