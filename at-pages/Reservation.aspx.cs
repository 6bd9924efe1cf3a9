/*
 * Collects a hotel reservation enquiry and emails it to a fixed address. After a successful send,
 * it opens a booking page for the chosen hotel in a new browser window. The location list drives
 * the hotel list: changing the location rebuilds the hotel choices, and the OK handler maps the
 * pair of selected indexes to a booking link before sending. Page_Load sets URL on every request,
 * so the click handler only replaces it for the location and hotel pairs it recognises.
 */
using System;
using System.Text;
using System.Net;
using System.Net.Mail;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using AjaxControlToolkit;


public partial class at_pages_Reservation : System.Web.UI.Page
{
    /// <summary>
    /// Booking link handed to window.open; it is per-request state, set in Page_Load and possibly
    /// replaced in btnOK_Click.
    /// </summary>
    string URL;
    protected ToolkitScriptManager ToolkitScriptManager1;
    protected RequiredFieldValidator RequiredFieldValidator1;
    protected TextBox txtName;
    protected RequiredFieldValidator RequiredFieldValidator2;
    protected TextBox txtContact;
    protected MaskedEditExtender MaskedEditExtender1;
    protected RegularExpressionValidator RegularExpressionValidator1;
    protected TextBox txtEmail;
    protected DropDownList ddlLoc;
    protected DropDownList ddlHotels;
    protected RequiredFieldValidator RequiredFieldValidator3;
    protected TextBox txtChkIn;
    protected CalendarExtender CalendarExtender1;
    protected RequiredFieldValidator RequiredFieldValidator4;
    protected TextBox txtChkOut;
    protected CalendarExtender CalendarExtender2;
    protected DropDownList ddlGuest;
    protected DropDownList ddlPlan;
    protected TextBox txtMessage;
    protected Button btnOK;
    protected HtmlGenericControl lblResponse;

    protected void Page_Load(object sender, EventArgs e)
    {
        URL = MapPath("~/at-pages/Reservation.aspx");
    }

    protected void btnOK_Click(object sender, EventArgs e)
    {
        int LocSelectedIndex;
        int HotelSelectedIndex;

        LocSelectedIndex = ddlLoc.SelectedIndex;
        HotelSelectedIndex = ddlHotels.SelectedIndex;

        // Index 0 in both lists is the ---Select--- placeholder, so the handler stops with a
        // prompt and sends nothing until a real location and hotel are chosen.
        if (LocSelectedIndex == 0)
        {
            lblResponse.InnerText = "Please select a Location !";
            return;
        }

        if (HotelSelectedIndex == 0)
        {
            lblResponse.InnerText = "Please select a Hotel !";
            return;

        }
        lblResponse.InnerText = "";

        // Indexes match the items added in ddlLoc_SelectedIndexChanged; for example, location 2
        // with hotel 1 is Hotel Summit Regency and yields the hotel03 link. Any other pair leaves
        // URL as set in Page_Load.
        if (LocSelectedIndex == 1 && HotelSelectedIndex == 1)
        {
            URL = "http://bookings.example/BookingTool/mywebsite/homepage.aspx?shortname=hotel01";
        }
        else if (LocSelectedIndex == 1 && HotelSelectedIndex == 2)
        {
            URL = "http://bookings.example/BookingTool/mywebsite/homepage.aspx?shortname=hotel02";
        }
        else if (LocSelectedIndex == 2 && HotelSelectedIndex == 1)
        {
            URL = "http://bookings.example/BookingTool/mywebsite/homepage.aspx?shortname=hotel03";
        }
        else if (LocSelectedIndex == 3 && HotelSelectedIndex == 1)
        {
            URL = "http://bookings.example/BookingTool/mywebsite/homepage.aspx?shortname=hotel04";
        }


        try
        {
            using SmtpClient SmtpServer = new SmtpClient();
            SmtpServer.DeliveryMethod = SmtpDeliveryMethod.Network;
            SmtpServer.Credentials = new NetworkCredential("webmaster.sender", "<smtp-password>");

            using MailMessage mail = new MailMessage();
            mail.From = new MailAddress("webmaster.sender@mail.example", "Webmaster");
            mail.To.Add(new MailAddress("reservations@hotel.example"));

            // The subject takes the hotel text as it is; only the values in the HTML body are
            // encoded.
            mail.Subject = "Reservation enquiry for " + ddlHotels.SelectedItem.Text;

            mail.IsBodyHtml = true;

            StringBuilder MailBody = new StringBuilder("<p>Reservation Hit from www.hotels.org.example</p>");
            MailBody.Append("<hr />");
            MailBody.Append("<p>");
            // Every field, including the drop-down texts, is HTML-encoded before it goes into the
            // HTML body.
            MailBody.Append("Name : " + WebUtility.HtmlEncode(txtName.Text) + "<br />");
            MailBody.Append("Location : " + WebUtility.HtmlEncode(ddlLoc.SelectedItem.Text) + "<br />");
            MailBody.Append("Hotel : " + WebUtility.HtmlEncode(ddlHotels.SelectedItem.Text) + "<br />");
            MailBody.Append("Email Address : " + WebUtility.HtmlEncode(txtEmail.Text) + "<br />");
            MailBody.Append("Contact No. : " + WebUtility.HtmlEncode(txtContact.Text) + "<br />");
            MailBody.Append("Check IN : " + WebUtility.HtmlEncode(txtChkIn.Text) + "<br />");
            MailBody.Append("Check OUT : " + WebUtility.HtmlEncode(txtChkOut.Text) + "<br />");
            MailBody.Append("No. of Guests : " + WebUtility.HtmlEncode(ddlGuest.SelectedItem.Text) + "<br />");
            MailBody.Append("Meal Plan : " + WebUtility.HtmlEncode(ddlPlan.SelectedItem.Text) + "<br />");
            MailBody.Append("Message : " + WebUtility.HtmlEncode(txtMessage.Text));
            MailBody.Append("</p><hr />");
            MailBody.Append("<p>");
            MailBody.Append(DateTime.Now.ToString() + "</p>");

            // Body is not set, so the HTML content travels only as this text/html alternate view.
            mail.AlternateViews.Add(AlternateView.CreateAlternateViewFromString(MailBody.ToString(), Encoding.Default, "text/html"));

            SmtpServer.Send(mail);

            lblResponse.InnerText = "Reservation details sent successfully !";
            // Registered only after Send returns, so the booking window opens only when the email
            // went out; passing true makes ASP.NET wrap the call in script tags.
            this.Page.ClientScript.RegisterStartupScript(this.GetType(), "openlink", "window.open('" + URL + "','_blank')", true);
        }
        catch (Exception)
        {
            // Reached on any exception while building or sending; the exception is discarded and
            // no booking window is opened.
            lblResponse.InnerText = "Error in communication !";
        }
        
    }
    protected void ddlLoc_SelectedIndexChanged(object sender, EventArgs e)
    {
        int LocSelectedIndex;
        LocSelectedIndex = ddlLoc.SelectedIndex;


        // Index 0, the placeholder, leaves the hotel list as it is.
        if (LocSelectedIndex > 0)
        {
            if (LocSelectedIndex == 1)
            {
                // Each branch clears and refills the list with the placeholder first, keeping
                // index 0 as "no choice" for the checks in btnOK_Click.
                ddlHotels.Items.Clear();
                ddlHotels.Items.Add(new ListItem("---Select---", "---Select---"));
                ddlHotels.Items.Add(new ListItem("Hotel Riverside", "Hotel Riverside"));
                ddlHotels.Items.Add(new ListItem("Hotel Hillcrest", "Hotel Hillcrest"));
            }
            else if (LocSelectedIndex == 2)
            {
                ddlHotels.Items.Clear();
                ddlHotels.Items.Add(new ListItem("---Select---", "---Select---"));
                ddlHotels.Items.Add(new ListItem("Hotel Summit Regency", "Hotel Summit Regency"));

            }
            else if (LocSelectedIndex == 3)
            {
                ddlHotels.Items.Clear();
                ddlHotels.Items.Add(new ListItem("---Select---", "---Select---"));
                ddlHotels.Items.Add(new ListItem("Hotel Valley View", "Hotel Valley View"));
            }
        }
    }
}
