/*
 * Master page that supplies head, title and content placeholders for content pages, plus typed
 * shortcuts to the current request's profile and application instance; its load handler does
 * nothing.
 */
using System;

public class at_pages_Oblatro : System.Web.UI.MasterPage {
    protected System.Web.UI.WebControls.ContentPlaceHolder head;
    protected System.Web.UI.WebControls.ContentPlaceHolder pageTitle;
    protected System.Web.UI.WebControls.ContentPlaceHolder pageContent;
    protected System.Web.UI.HtmlControls.HtmlForm form1;
    protected System.Web.Profile.DefaultProfile Profile {
        get {
            // The cast throws InvalidCastException if the context's profile is not a
            // DefaultProfile.
            return (System.Web.Profile.DefaultProfile)this.Context.Profile;
        }
    }
    protected System.Web.HttpApplication ApplicationInstance {
        get {
            return this.Context.ApplicationInstance;
        }
    }

    protected void Page_Load(object sender, EventArgs e) {
    }
}
