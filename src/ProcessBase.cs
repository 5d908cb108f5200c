using System.Runtime.CompilerServices;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public class ProcessBase : System.Web.UI.UserControl, IProcess
{
    private TextBox _txtAnswer;

    public ProcessBase()
    {
        Load += new System.EventHandler(Page_Load);
    }

    /// <summary>
    /// The step's answer; it is kept in Session under the step's own path.
    /// </summary>
    protected virtual TextBox txtAnswer
    {
        get { return _txtAnswer; }

        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            if (_txtAnswer != null)
                _txtAnswer.TextChanged -= new System.EventHandler(txtAnswer_TextChanged);

            _txtAnswer = value;
            if (_txtAnswer != null)
                _txtAnswer.TextChanged += new System.EventHandler(txtAnswer_TextChanged);
        }
    }

    /// <summary>
    /// Every base property returns null, so a step that does not override NextStep or PreviousStep
    /// sends null to the host.
    /// </summary>
    public virtual string Description
    {
        get
        {
            return null;
        }
    }

    public virtual string NextStep
    {
        get
        {
            return null;
        }
    }

    public virtual string PreviousStep
    {
        get
        {
            return null;
        }
    }

    public virtual string Title
    {
        get
        {
            return null;
        }
    }

    /// <summary>
    /// Pins the step's ID to its grandparent's ID plus "$ctl00", the ID the step gets when the host
    /// restores it, so swapping steps keeps the same naming for posted fields; with no grandparent
    /// the default ID applies.
    /// </summary>
    public override string UniqueID
    {
        get
        {
            if (Parent.Parent != null)
                return Parent.Parent.UniqueID + "$ctl00";
            else
            {
                return base.UniqueID;
            }
        }
    }

    private void InitializeComponent()
    {
    }

    private void Page_Load(object sender, System.EventArgs e)
    {
        // Shows the stored answer whenever the step is shown; a posted answer is applied after
        // this and replaces it.
        if (Session[AppRelativeVirtualPath] != null)
            txtAnswer.Text = (string)Session[AppRelativeVirtualPath];
    }

    private void txtAnswer_TextChanged(object sender, System.EventArgs e)
    {
        Session[AppRelativeVirtualPath] = txtAnswer.Text;
    }
}
