using System;
using System.Runtime.CompilerServices;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public abstract class Registration : System.Web.UI.UserControl
{
    private Button _btnCancel;

    private Button _btnNext;

    private DynamicControlHost _dchStep;

    private System.Web.UI.HtmlControls.HtmlTableCell _TD1;

    private Label _lblName;

    private Label _lblTitle;

    private Label _lblDescription;
    private Button _btnBack;
    private Label _lblMessage;

    /// <summary>
    /// Used for the first load and when a step reports "Start" as its previous step.
    /// </summary>
    private const string m_conFirstStep = "~/Registration_Step1.ascx";

    public Registration()
    {
        Init += new System.EventHandler(Page_Init);
        Load += new System.EventHandler(Page_Load);
        PreRender += new System.EventHandler(Page_PreRender);
    }

    protected virtual DynamicControlHost dchStep
    {
        get { return _dchStep; }

        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            if (_dchStep != null)
            {
            }

            _dchStep = value;
            if (_dchStep != null)
            {
            }
        }
    }

    protected virtual HtmlTableCell TD1
    {
        get { return _TD1; }

        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            if (_TD1 != null)
            {
            }

            _TD1 = value;
            if (_TD1 != null)
            {
            }
        }
    }

    protected virtual Button btnCancel
    {
        get { return _btnCancel; }

        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            if (_btnCancel != null)
                _btnCancel.Click -= new System.EventHandler(btnCancel_Click);

            _btnCancel = value;
            if (_btnCancel != null)
                _btnCancel.Click += new System.EventHandler(btnCancel_Click);
        }
    }

    protected virtual Button btnNext
    {
        get { return _btnNext; }

        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            if (_btnNext != null)
                _btnNext.Click -= new System.EventHandler(btnNext_Click);

            _btnNext = value;
            if (_btnNext != null)
                _btnNext.Click += new System.EventHandler(btnNext_Click);
        }
    }

    protected virtual Button btnBack
    {
        get { return _btnBack; }

        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            if (_btnBack != null)
                _btnBack.Click -= new System.EventHandler(btnBack_Click);

            _btnBack = value;
            if (_btnBack != null)
                _btnBack.Click += new System.EventHandler(btnBack_Click);
        }
    }

    protected virtual Label lblMessage
    {
        get { return _lblMessage; }

        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            if (_lblMessage != null)
            {
            }

            _lblMessage = value;
            if (_lblMessage != null)
            {
            }
        }
    }

    protected virtual Label lblName
    {
        get { return _lblName; }

        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            if (_lblName != null)
            {
            }

            _lblName = value;
            if (_lblName != null)
            {
            }
        }
    }

    protected virtual Label lblDescription
    {
        get { return _lblDescription; }

        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            if (_lblDescription != null)
            {
            }

            _lblDescription = value;
            if (_lblDescription != null)
            {
            }
        }
    }

    protected virtual Label lblTitle
    {
        get { return _lblTitle; }

        [MethodImpl(MethodImplOptions.Synchronized)]
        set
        {
            if (_lblTitle != null)
            {
            }

            _lblTitle = value;
            if (_lblTitle != null)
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
        // each Page has a unique ctrl id automatically assigned at run time
        // therefore a DynamicControlHost wrapper is required to stabilize and
        // allow UserControls to be assigned to placeholders
        InitializeComponent();
    }

    private void Page_Load(object sender, System.EventArgs e)
    {
        // Only the first request sets the step; later requests rebuild it from the posted field in
        // the host.
        if (!Page.IsPostBack)
        {
            dchStep.UserControlPath = m_conFirstStep;
            btnBack.Enabled = false;
        }
    }

    private void btnNext_Click(object sender, System.EventArgs e)
    {
        // Casting fails if the current step does not implement IProcess.
        dchStep.UserControlPath = ((IProcess)dchStep.UserControl).NextStep;
    }

    /// <summary>
    /// Runs after click handlers, so the labels and buttons reflect the step chosen during this
    /// request.
    /// </summary>
    private void Page_PreRender(object sender, System.EventArgs e)
    {
        // I needed a way to dynamically configure the UI depending on where in the process we are
        // labels and button text can be configured individually vs. writing individual Registration_Step#.ascx
        // classes for each step (I tried this first and decided it was to cumbersome)

        // normally you would have code somewhere to determine the process for Regitration but since this
        // is just a demo, I'm going to write directly to the text properties on the Label control.

        IProcess currentStep = (IProcess)dchStep.UserControl;
        lblTitle.Text = currentStep.Title;
        lblDescription.Text = currentStep.Description;

        // configure the buttons depening on next or previous step
        btnBack.Enabled = !(currentStep.PreviousStep == "Start");
        btnNext.Enabled = !(currentStep.NextStep == "End");
        // Only the last step names the cancel button "Finish", whose click takes the registered branch.
        if (currentStep.NextStep == "End")
            btnCancel.Text = "Finish";
        else
            btnCancel.Text = "Cancel";
    }

    private void btnCancel_Click(object sender, System.EventArgs e)
    {
        // Compares against the rendered text, so changing the markup text or the "Finish" label
        // changes which redirect runs.
        if (btnCancel.Text == "Cancel")
        {
            // Clearing the session in both branches discards any answers stored there by the
            // steps.
            Session.Clear();
            Response.Redirect("~/Default.aspx");
        }
        else
        {
            Session.Clear();
            Response.Redirect("~/Default.aspx?Registered=True");
        }
    }

    private void btnBack_Click(object sender, System.EventArgs e)
    {
        string sPath = ((IProcess)dchStep.UserControl).PreviousStep;
        // "Start" is mapped back to the first step because it is not a loadable path.
        if (sPath == "Start")
            dchStep.UserControlPath = m_conFirstStep;
        else
        {
            dchStep.UserControlPath = sPath;
        }
    }
}
