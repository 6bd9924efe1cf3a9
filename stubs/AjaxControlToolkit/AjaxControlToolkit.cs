// Stand-in for AjaxControlToolkit (not served by any registry here): only the members that the
// site's markup sets. The extenders do their work on the target TextBox when the page renders.
using System;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace AjaxControlToolkit
{
    public class ToolkitScriptManager : ScriptManager
    {
    }

    public abstract class ExtenderControlBase : Control
    {
        public string TargetControlID { get; set; }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            Extend((TextBox)NamingContainer.FindControl(TargetControlID));
        }

        protected abstract void Extend(TextBox target);
    }

    /// <summary>Makes the target a browser date input.</summary>
    public class CalendarExtender : ExtenderControlBase
    {
        protected override void Extend(TextBox target)
        {
            // Mono renders neither type nor value for TextMode Date; the attributes give them once.
            target.TextMode = TextBoxMode.Date;
            target.Attributes["type"] = "date";
            target.Attributes["value"] = target.Text;
        }
    }

    /// <summary>Limits the target to its mask: 9 is one digit, any other character stands for itself.</summary>
    public class MaskedEditExtender : ExtenderControlBase
    {
        public string Mask { get; set; }

        protected override void Extend(TextBox target)
        {
            string pattern = "";
            foreach (char c in Mask)
            {
                pattern += c == '9' ? "[0-9]" : "\\u" + ((int)c).ToString("x4");
            }
            target.MaxLength = Mask.Length;
            target.Attributes["pattern"] = pattern;
        }
    }
}
