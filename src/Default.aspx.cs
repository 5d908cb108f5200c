/*
 * Either greets a registered user with a placeholder menu or loads the registration wizard into a
 * placeholder, based on the query string. The constructor wires Init, Load and PreRender to the
 * handlers below; Load picks the branch, and PreRender dumps the control tree and posted form for
 * debugging.
 */
using System;
using System.Runtime.CompilerServices;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public class _Default : System.Web.UI.Page
{
    private PlaceHolder _plhRegistration;

    public _Default()
    {
        Init += new System.EventHandler(Page_Init);
        Load += new System.EventHandler(Page_Load);
        PreRender += new System.EventHandler(Page_PreRender);
    }

    protected virtual PlaceHolder plhRegistration
    {
        get { return _plhRegistration; }

        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            if (_plhRegistration != null)
            {
            }

            _plhRegistration = value;
            if (_plhRegistration != null)
            {
            }
        }
    }

    [System.Diagnostics.DebuggerStepThrough()]
    private void InitializeComponent()
    {
    }

    private void Page_Init(object sender, System.EventArgs e)
    {
        InitializeComponent();
    }

    private void Page_Load(object sender, System.EventArgs e)
    {
        // The comparison is exact and case-sensitive, so a missing value or "true" falls to the
        // wizard branch; Registration's Finish button redirects here with exactly "True".
        if (Request.QueryString["Registered"] == "True")
        {
            Response.Write("Main menu...");
        }
        else
        {
            // Done on every request, postbacks included, so the wizard and its steps exist again
            // to receive posted values and button clicks.
            plhRegistration.Controls.Add(LoadControl("~/Registration.ascx"));
            plhRegistration.Visible = true;
        }
    }

    private void Page_PreRender(object sender, System.EventArgs e)
    {
        // Writes the control tree and the posted form to System.Diagnostics.Debug.
        utils.Debug.displayFormVars(Controls);
        utils.Debug.DisplayPageViewState(this);
    }
}
