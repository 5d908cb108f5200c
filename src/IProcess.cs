/*
 * The contract for each wizard step: its neighbours' paths, with "Start" and "End" marking the
 * ends, plus display text.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public interface IProcess
{
    string PreviousStep { get; }
    string Description { get; }
    string Title { get; }
    string NextStep { get; }
}
