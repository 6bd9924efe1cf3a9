/*
 * Code-behind for a page whose load handler does nothing.
 */
using System;
using System.Net.Mail;

public partial class at_pages_Packages : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {

    }
}
