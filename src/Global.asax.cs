/*
 * An application class whose constructor creates an empty component container. Every application
 * and session event handler below has an empty body, so no work is done at startup, per request,
 * per session or on errors.
 */
using System;
using System.Runtime.CompilerServices;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public class Global : System.Web.HttpApplication
{
    private System.ComponentModel.IContainer components;

    public Global()
    {
        InitializeComponent();
    }

    [System.Diagnostics.DebuggerStepThrough()]
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
    }


    public void Application_Start(object sender, System.EventArgs e)
    {
    }

    public void Session_Start(object sender, System.EventArgs e)
    {
    }

    public void Application_BeginRequest(object sender, System.EventArgs e)
    {
    }

    public void Application_AuthenticateRequest(object sender, System.EventArgs e)
    {
    }

    public void Application_Error(object sender, System.EventArgs e)
    {
    }

    public void Session_End(object sender, System.EventArgs e)
    {
    }

    public void Application_End(object sender, System.EventArgs e)
    {
    }
}
