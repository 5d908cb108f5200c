/*
 * Hosts one child user control inside pnlHost and carries that child's path across postbacks in a
 * hidden form field. The field is written during Render, protected with MachineKey under UniqueKey
 * and Base64 encoded. On the next postback, Init reads it back and reloads the same control before
 * events fire, so the child's posted values and clicks are handled. Setting UserControlPath swaps
 * the child and caches the path in m_strUserControl.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.Linq;

public abstract class DynamicControlHost : System.Web.UI.UserControl
{
    private Panel _pnlHost;

    private string m_strUserControl;

    protected virtual Panel pnlHost
    {
        get { return _pnlHost; }

        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            if (_pnlHost != null)
            {
            }

            _pnlHost = value;
            if (_pnlHost != null)
            {
            }
        }
    }

    public DynamicControlHost()
    {
        // Restoring during Init, before posted data is applied, lets the recreated child pick up
        // its own posted values.
        Init += new System.EventHandler(RestoreUserControl_Init);
        Init += new System.EventHandler(Page_Init);
        m_strUserControl = "";
    }

    [System.Diagnostics.DebuggerStepThrough()]
    private void InitializeComponent()
    {
    }

    private void Page_Init(object sender, System.EventArgs e)
    {
        // each Page has a Unique Control ID automatically assigned
        // therefore DynamicControlHost acts as a wrapper to stablize
        // and allow UserControls to be assigned to PlaceHolders
        InitializeComponent();
    }

    private string UniqueKey
    {
        // For a host whose UniqueID is "ctl00$dch" this gives "ctl00$dchDynamicControl". It serves
        // as both the hidden field name and the MachineKey purpose, so a value protected for one
        // host does not unprotect for another.
        get { return UniqueID + "DynamicControl"; }
    }

    private void RestoreUserControl_Init(object sender, System.EventArgs e)
    {
        // retrieve child UserControl path from the posted form
        if (Page.IsPostBack)
            if (UserControlPath.Length > 0)
                pnlHost.Controls.Add(Page.LoadControl(UserControlPath));
    }

    public string UserControlPath
    {
        get
        {
            // Empty means the form has not been read yet or unprotecting failed; once a path is
            // cached the form is not read again.
            if (m_strUserControl.Length == 0)
                if (Request.Form[UniqueKey] != null)
                    m_strUserControl = UnprotectPath(Request.Form[UniqueKey]);
            return m_strUserControl;
        }

        set
        {
            if (pnlHost.Controls.Count > 0)
            {
                // This comparison goes through the getter, so on a postback it may first read the
                // path from the form; assigning the same path leaves the current child and its
                // state untouched.
                if (UserControlPath != value)
                {
                    // Only the first child is removed, which relies on the panel holding at most
                    // one control.
                    pnlHost.Controls.Remove(pnlHost.Controls[0]);
                    pnlHost.Controls.Add(Page.LoadControl(value));
                    m_strUserControl = value;
                }
            }
            else
            {
                pnlHost.Controls.Add(Page.LoadControl(value));
                m_strUserControl = value;
            }
        }
    }

    public Control UserControl
    {
        // Throws ArgumentOutOfRangeException when no child has been loaded yet.
        get { return pnlHost.Controls[0]; }
    }

    private string ProtectPath(string path)
    {
        byte[] data = Encoding.UTF8.GetBytes(path);
        return Convert.ToBase64String(MachineKey.Protect(data, UniqueKey));
    }

    private string UnprotectPath(string value)
    {
        try
        {
            byte[] data = MachineKey.Unprotect(Convert.FromBase64String(value), UniqueKey);
            // Malformed Base64 and data that fails to unprotect both give "", so no child is
            // restored on that postback.
            return data == null ? "" : Encoding.UTF8.GetString(data);
        }
        catch (FormatException)
        {
            return "";
        }
        catch (CryptographicException)
        {
            return "";
        }
    }

    protected override void Render(HtmlTextWriter writer)
    {
        base.Render(writer);
       
        // needed so UserControl will be saved before processing an event
        writer.Write("<input type=\"hidden\" name=\"" + UniqueKey + "\"" + "value=\"" + HttpUtility.HtmlAttributeEncode(ProtectPath(UserControlPath)) + "\"/>");
    }
}
