/*
 * Sends the visitor's contact form as an HTML email to a fixed reservations address and reports
 * the outcome in a status element on the page. The click handler builds the message body from the
 * form's text boxes, encoding each value, and sends it over SMTP. It then colours the status text
 * green on success or red on failure.
 */
using System;
using System.Text;
using System.Net;
using System.Net.Mail;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

public partial class at_pages_Contact : System.Web.UI.Page
{
    protected RequiredFieldValidator RequiredFieldValidator1;
    protected TextBox txtName;
    protected RequiredFieldValidator RequiredFieldValidator2;
    protected TextBox txtLoc;
    protected RequiredFieldValidator RequiredFieldValidator3;
    protected TextBox txtContact;
    protected RegularExpressionValidator RegularExpressionValidator1;
    protected TextBox txtEmail;
    protected RequiredFieldValidator RequiredFieldValidator4;
    protected TextBox txtComment;
    protected Button Button1;
    protected HtmlGenericControl lblResponse;

    protected void Page_Load(object sender, EventArgs e)
    {

    }

    protected void Button1_Click(object sender, EventArgs e)
    {
        // Any exception from building or sending the mail lands in the catch below, which shows a
        // red error line and discards the exception itself.
        try
        {
            lblResponse.InnerText = "";

            using SmtpClient SmtpServer = new SmtpClient();
            SmtpServer.DeliveryMethod = SmtpDeliveryMethod.Network;
            SmtpServer.Credentials = new NetworkCredential("webmaster.sender", "<smtp-password>");

            using MailMessage mail = new MailMessage();
            mail.From = new MailAddress("webmaster.sender@mail.example", "Webmaster");
            mail.To.Add(new MailAddress("reservations@hotel.example"));
            
            mail.Subject = "Contact Feedback";

            mail.IsBodyHtml = true;


            StringBuilder MailBody = new StringBuilder("<p>Contact Feedback from www.hotels.example</p>");
            MailBody.Append("<hr />");
            MailBody.Append("<p>");
            // Each field passes through HtmlEncode, so characters such as < or & typed by the
            // visitor appear as text rather than markup in the HTML body.
            MailBody.Append("Name : " + WebUtility.HtmlEncode(txtName.Text) + "<br />");
            MailBody.Append("Location : " + WebUtility.HtmlEncode(txtLoc.Text) + "<br />");
            MailBody.Append("Email Address : " + WebUtility.HtmlEncode(txtEmail.Text) + "<br />");
            MailBody.Append("Contact No. : " + WebUtility.HtmlEncode(txtContact.Text) + "<br />");
            MailBody.Append("Message : " + WebUtility.HtmlEncode(txtComment.Text) + "<br />");
          
            MailBody.Append("</p><hr />");
            MailBody.Append("<p>");
            // Local server time, formatted by the current culture, stamps when the message was
            // built.
            MailBody.Append(DateTime.Now.ToString() + "</p>");

            // The Body property is never set, so the HTML text reaches the recipient only through
            // this alternate view labelled text/html.
            mail.AlternateViews.Add(AlternateView.CreateAlternateViewFromString(MailBody.ToString(), Encoding.Default, "text/html"));
            SmtpServer.Send(mail);

            lblResponse.Attributes.CssStyle.Add("color", "#009900");
            lblResponse.InnerText = "Information sent successfully !";
        }
        catch (Exception)
        {
            lblResponse.Attributes.CssStyle.Add("color", "#ff0000");
            lblResponse.InnerText = "Error in sending information ! ";
        }
    }
}
