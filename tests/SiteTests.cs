// The site's jobs over HTTP: the fixture starts it with ../start.sh; aiosmtpd stands in for the mail server.
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using Xunit;

/// <summary>
/// Shared by every test in SiteTests through IClassFixture, so the site starts once for the test
/// class and is stopped when the fixture is disposed.
/// </summary>
public sealed class Site : IDisposable
{
    public const string Url = "http://127.0.0.1:8080/at-pages/";
    public readonly HttpClient Http = new();
    /// <summary>
    /// The script path climbs four directories up from the test binary folder, and the process
    /// starts as soon as the fixture is constructed.
    /// </summary>
    readonly Process server = Process.Start("bash", Path.Combine(AppContext.BaseDirectory, "../../../../start.sh"));

    public Site()
    {
        // The build and the first compile of a page take a while.
        for (int i = 0; ; i++)
        {
            // Polls Packages.aspx once a second: the filter swallows failures while i is below
            // 180, so the failure at i == 180 leaves the constructor and about three minutes is
            // the limit.
            try { Http.GetStringAsync(Url + "Packages.aspx").Wait(); return; }
            catch when (i < 180) { Thread.Sleep(1000); }
        }
    }

    /// <summary>
    /// Kill(true) ends the whole process tree, so processes started by the script stop along with
    /// bash.
    /// </summary>
    public void Dispose() => server.Kill(true);
}

sealed class MailSink : IDisposable
{
    /// <summary>
    /// Unbuffered Python output (-u) lets the mails that aiosmtpd prints reach the redirected
    /// standard output before Stop reads it.
    /// </summary>
    readonly Process process = Process.Start(new ProcessStartInfo("/usr/bin/python3", "-u -m aiosmtpd -n -l 127.0.0.1:2525") { RedirectStandardOutput = true })!;

    public MailSink()
    {
        for (int i = 0; ; i++)
        {
            // Retries the connection every 100 ms until the port accepts it; the 101st
            // SocketException, or any other exception, leaves the constructor.
            try { new TcpClient("127.0.0.1", 2525).Dispose(); return; }
            catch (SocketException) when (i < 100) { Thread.Sleep(100); }
        }
    }

    /// <summary>Stops the server and returns the mails it printed, quoted-printable soft line breaks joined.</summary>
    public string Stop()
    {
        // Killing first lets ReadToEnd reach end of stream instead of blocking on a live process.
        process.Kill();
        // Removing "=\n" joins soft line breaks, so "abc=\ndef" becomes "abcdef" and the
        // assertions can match long body lines in one piece.
        return process.StandardOutput.ReadToEnd().Replace("=\n", "");
    }

    /// <summary>
    /// Lets the using declarations end the process even when a test fails before calling Stop.
    /// </summary>
    public void Dispose() => process.Kill();
}

public class SiteTests(Site site) : IClassFixture<Site>
{
    /// <summary>Posts the page's form back with its hidden fields and the given content fields (name, value, ...).</summary>
    async Task<string> Post(string page, string html, params string[] fields)
    {
        // Collects the hidden fields whose names start with two underscores from inputs written in
        // name, id, value order, and decodes their HTML entities so the values go back exactly as
        // the server wrote them.
        var form = Regex.Matches(html, "name=\"(__\\w+)\" id=\"\\w+\" value=\"([^\"]*)\"")
            .ToDictionary(m => m.Groups[1].Value, m => WebUtility.HtmlDecode(m.Groups[2].Value));
        // Arguments are read in name, value pairs under the content placeholder's prefix, so
        // "ddlLoc", "Riverton" posts ctl00$pageContent$ddlLoc=Riverton; an odd count throws on the
        // last name.
        for (int i = 0; i < fields.Length; i += 2) form["ctl00$pageContent$" + fields[i]] = fields[i + 1];
        var response = await site.Http.PostAsync(Site.Url + page, new FormUrlEncodedContent(form));
        return await response.Content.ReadAsStringAsync();
    }

    /// <summary>
    /// Button1 with the value Send is posted as the pressed button, which runs the send handler.
    /// </summary>
    async Task<string> PostContact() => await Post("Contact.aspx", await site.Http.GetStringAsync(Site.Url + "Contact.aspx"),
        "txtName", "Tom & Jerry", "txtLoc", "Riverton", "txtContact", "9876543210", "txtEmail", "tom@mail.example", "txtComment", "Quiet room", "Button1", "Send");

    /// <summary>Chooses the location (its postback), then sends the enquiry for the hotel.</summary>
    async Task<string> PostEnquiry(string location, string hotel)
    {
        // Index 9 holds the ddlHotels value that PostEnquiry replaces later; index 7 is still the
        // location passed in.
        string[] fields = ["txtName", "Ann & Bob", "txtContact", "9876543210", "txtEmail", "ann@mail.example", "ddlLoc", location, "ddlHotels", "---Select---",
            "txtChkIn", "2027-01-10", "txtChkOut", "2027-01-12", "ddlGuest", "2", "ddlPlan", "Breakfast", "txtMessage", "Late arrival"];
        var html = await site.Http.GetStringAsync(Site.Url + "Reservation.aspx");
        // This first post, with no button, is the location postback that fills the hotel list; its
        // page's hidden fields are then used so the chosen hotel is posted with that page's state.
        if (location != "---Select---") html = await Post("Reservation.aspx", html, fields);
        fields[9] = hotel;
        // Appending btnOK makes this post the press of the OK button.
        return await Post("Reservation.aspx", html, [.. fields, "btnOK", "OK"]);
    }

    [Fact]
    public async Task StaticPagesOpenInsideTheirMasters()
    {
        foreach (var page in new[] { "Packages", "Tariffs" })
        {
            var html = await site.Http.GetStringAsync(Site.Url + page + ".aspx");
            Assert.Matches($"<title>\\s*{page}\\s*</title>", html);
            Assert.Contains($"<h1>{page}</h1>", html);
            Assert.Contains("<a href=\"Reservation.aspx\">Reservation</a> | <a href=\"Contact.aspx\">Contact</a>", html);
        }
        var outlook = await site.Http.GetStringAsync(Site.Url + "Outlook.aspx");
        Assert.Matches("<title>\\s*Outlook\\s*</title>", outlook);
        Assert.Contains("<h1>Outlook</h1>", outlook);
    }

    [Fact]
    public async Task ContactMailsTheEncodedFeedback()
    {
        using var sink = new MailSink();
        var html = await PostContact();
        var mail = sink.Stop();

        Assert.Contains("style=\"color:#009900;\">Information sent successfully !", html);
        // aiosmtpd prints this marker once for each mail, so one match means exactly one mail was
        // sent.
        Assert.Single(Regex.Matches(mail, "MESSAGE FOLLOWS"));
        Assert.Contains("Subject: Contact Feedback", mail);
        // The ampersand arrives as &amp;, showing that the fields are HTML-encoded in the body.
        Assert.Contains("Name : Tom &amp; Jerry<br />Location : Riverton<br />Email Address : tom@mail.example<br />" +
            "Contact No. : 9876543210<br />Message : Quiet room<br />", mail);
    }

    [Fact]
    public async Task LocationFillsTheHotelList()
    {
        var html = await Post("Reservation.aspx", await site.Http.GetStringAsync(Site.Url + "Reservation.aspx"), "ddlLoc", "Riverton");
        // Singleline lets .*? span lines, and the lazy match stops at the list's own closing tag.
        var hotels = Regex.Match(html, "<select name=\"ctl00\\$pageContent\\$ddlHotels\".*?</select>", RegexOptions.Singleline).Value;

        Assert.Equal(["---Select---", "Hotel Riverside", "Hotel Hillcrest"], Regex.Matches(hotels, ">([^<]*)</option>").Select(m => m.Groups[1].Value));
    }

    [Fact]
    public async Task EnquiryNeedsLocationAndHotel()
    {
        using var sink = new MailSink();
        Assert.Contains("Please select a Location !", await PostEnquiry("---Select---", "---Select---"));
        Assert.Contains("Please select a Hotel !", await PostEnquiry("Riverton", "---Select---"));
        // Neither failed check may reach the mail server.
        Assert.DoesNotContain("MESSAGE FOLLOWS", sink.Stop());
    }

    [Fact]
    public async Task EnquiryIsMailedAndOpensTheBookingPage()
    {
        using var sink = new MailSink();
        var html = await PostEnquiry("Riverton", "Hotel Hillcrest");
        var mail = sink.Stop();

        Assert.Contains("Reservation details sent successfully !", html);
        Assert.Contains("window.open('http://bookings.example/BookingTool/mywebsite/homepage.aspx?shortname=hotel02','_blank')", html);
        Assert.Single(Regex.Matches(mail, "MESSAGE FOLLOWS"));
        Assert.Contains("Subject: Reservation enquiry for Hotel Hillcrest", mail);
        Assert.Contains("Name : Ann &amp; Bob<br />Location : Riverton<br />Hotel : Hotel Hillcrest<br />Email Address : ann@mail.example<br />" +
            "Contact No. : 9876543210<br />Check IN : 2027-01-10<br />Check OUT : 2027-01-12<br />No. of Guests : 2<br />Meal Plan : Breakfast<br />Message : Late arrival", mail);
    }

    [Fact]
    public async Task WithoutMailServerThePagesShowTheirErrors()
    {
        // No MailSink is started here, so nothing listens on port 2525 and both sends fail.
        Assert.Contains("style=\"color:#ff0000;\">Error in sending information ! ", await PostContact());
        var html = await PostEnquiry("Riverton", "Hotel Hillcrest");
        Assert.Contains("Error in communication !", html);
        Assert.DoesNotContain("window.open", html);
    }
}
