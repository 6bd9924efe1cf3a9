/*
 * Master page that declares its content placeholders and form, and gives derived code typed access
 * to the current request's profile and application object through the HttpContext.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.Profile;

public class outlook_Outlook : System.Web.UI.MasterPage
{
    protected ContentPlaceHolder head;
    protected ContentPlaceHolder ContentPlaceHolder1;
    protected HtmlForm form1;

    /// <summary>
    /// The cast throws InvalidCastException if the configured profile is not a DefaultProfile.
    /// </summary>
    protected DefaultProfile Profile
    {
        get { return (DefaultProfile)Context.Profile; }
    }

    protected HttpApplication ApplicationInstance
    {
        // Read from the current HttpContext on each access rather than stored in a field.
        get { return Context.ApplicationInstance; }
    }
    protected void Page_Load(object sender, EventArgs e)
    {

    }
}
