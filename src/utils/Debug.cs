/*
 * Writes diagnostics to System.Diagnostics.Debug, where the output appears only when a listener is
 * attached.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace utils
{
    public class Debug
    {

        public Debug()
        {
        }

        public static void displayFormVars(ControlCollection ctlCollection, string indent = "")
        {
            foreach (Control ctl in ctlCollection)
            {
                // Recursion goes first, so children print before their parent, indented five more
                // spaces per level.
                if (ctl.Controls.Count > 0)
                    displayFormVars(ctl.Controls, indent + "     ");
                System.Diagnostics.Debug.WriteLine(indent + "ID:" + ctl.ID + "(" + ctl.UniqueID + ")");
            }
        }

        /// <summary>
        /// Prints every key and value of the current request's posted form; the page argument is
        /// not used.
        /// </summary>
        public static void DisplayPageViewState(System.Web.UI.Page page)
        {
            int I;
            System.Web.HttpContext context = System.Web.HttpContext.Current;

            for (I = 0; I <= context.Request.Form.Count - 1; I++)
                System.Diagnostics.Debug.WriteLine(context.Request.Form.GetKey(I) + " --- " + context.Request.Form[I]);
    
        }
    }
}
