using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public class ProcessBase : System.Web.UI.UserControl, IProcess
{
    public ProcessBase()
    {
    }

    /// <summary>
    /// Every base property returns null, so a step that does not override NextStep or PreviousStep
    /// sends null to the host.
    /// </summary>
    public virtual string Description
    {
        get
        {
            string functionReturnValue = default(string);
            return functionReturnValue;
        }
    }

    public virtual string NextStep
    {
        get
        {
            string functionReturnValue = default(string);
            return functionReturnValue;
        }
    }

    public virtual string PreviousStep
    {
        get
        {
            string functionReturnValue = default(string);
            return functionReturnValue;
        }
    }

    public virtual string Title
    {
        get
        {
            string functionReturnValue = default(string);
            return functionReturnValue;
        }
    }

    /// <summary>
    /// Pins the step's ID to its grandparent's ID plus ":_ctl0", so swapping steps keeps the same
    /// naming for posted fields; with no grandparent the default ID applies.
    /// </summary>
    public override string UniqueID
    {
        get
        {
            if (Parent.Parent != null)
                return Parent.Parent.UniqueID + ":_ctl0";
            else
            {
                return base.UniqueID;
            }
        }
    }

    private void InitializeComponent()
    {
    }
}
