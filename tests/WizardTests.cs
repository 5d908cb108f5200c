/*
 * Drives the registration wizard over HTTP against the site at SiteFixture.Address. Get fetches
 * Default.aspx, and Click scrapes that page's hidden and text fields, overrides some of them and
 * posts them back. Each test chains these calls, so every post carries the fields of the page
 * before it. DebugTests captures Debug trace output to check how utils.Debug.displayFormVars walks
 * a control tree.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.UI;
using Xunit;

public class WizardTests : IClassFixture<SiteFixture>
{
    /// <summary>
    /// xUnit builds a new class instance for each test, so each test gets its own client.
    /// </summary>
    private readonly HttpClient m_client = new HttpClient();

    private string Get(string query = "")
    {
        return m_client.GetStringAsync(SiteFixture.Address + "Default.aspx" + query).Result;
    }

    /// <summary>
    /// Posts the page's fields back, as a click on the button showing buttonText if any; extra holds
    /// name fragments and the values to post for the fields they match.
    /// </summary>
    private string Click(string page, string buttonText, params string[] extra)
    {
        Dictionary<string, string> form = new Dictionary<string, string>();
        // Only hidden and text inputs are gathered, and only when type is their first attribute,
        // so buttons are never posted unless named below.
        foreach (Match m in Regex.Matches(page, "<input type=\"(?:hidden|text)\"[^>]*>"))
            form[Attribute(m.Value, "name")] = Attribute(m.Value, "value");
        // extra is read in pairs, fragment then value, and must have an even length. For example,
        // "txtAnswer", "Alice" sets every field whose name ends in txtAnswer. The keys are copied
        // first so the dictionary can be written inside the loop.
        for (int i = 0; i < extra.Length; i += 2)
            foreach (string name in new List<string>(form.Keys))
                if (name.EndsWith(extra[i]))
                    form[name] = extra[i + 1];
        // With a null buttonText no button is posted. Otherwise the button is found by its value,
        // and posting its name with that value marks it as the clicked one.
        if (buttonText != null)
            form[Regex.Match(page, "name=\"([^\"]*)\" value=\"" + buttonText + "\"").Groups[1].Value] = buttonText;
        HttpResponseMessage response = m_client.PostAsync(SiteFixture.Address + "Default.aspx", new FormUrlEncodedContent(form)).Result;
        return response.Content.ReadAsStringAsync().Result;
    }

    private static bool Disabled(string page, string buttonText)
    {
        // This only matches when disabled comes straight after the value attribute.
        return Regex.IsMatch(page, "value=\"" + buttonText + "\" disabled=\"disabled\"");
    }

    // The host's step field renders without a space before value, so no space is required.
    private static string Attribute(string tag, string name)
    {
        // The \b stops a name from matching the tail of a longer attribute name. A missing
        // attribute yields an empty string, and entities are decoded so values post back as typed.
        return HttpUtility.HtmlDecode(Regex.Match(tag, "\\b" + name + "=\"([^\"]*)\"").Groups[1].Value);
    }

    private static string Answer(string page)
    {
        // This returns an empty string when the answer box is absent or has no value.
        return Attribute(Regex.Match(page, "<input[^>]*txtAnswer[^>]*>").Value, "value");
    }

    [Fact]
    public void LandingPageShowsTheWizardUnlessRegisteredIsTrue()
    {
        string page = Get();
        Assert.Contains("Step 1: Name", page);
        Assert.True(Disabled(page, "Back"));
        // "True" leads to the menu while "true" still shows the wizard, so the check is
        // case-sensitive.
        string registered = Get("?Registered=True");
        Assert.StartsWith("Main menu...", registered);
        Assert.DoesNotContain("Step 1: Name", registered);
        Assert.Contains("Step 1: Name", Get("?Registered=true"));
    }

    [Fact]
    public void NextAndBackFollowTheSteps()
    {
        string page = Click(Get(), "Next");
        Assert.Contains("Step 2: E-mail", page);
        Assert.Contains("Enter your e-mail address.", page);
        Assert.False(Disabled(page, "Back"));

        page = Click(page, "Next");
        Assert.Contains("Step 3: User name", page);
        // On the last step Next is disabled and a Finish button is shown.
        Assert.True(Disabled(page, "Next"));
        Assert.Contains("value=\"Finish\"", page);

        page = Click(page, "Back");
        Assert.Contains("Step 2: E-mail", page);
        Assert.False(Disabled(page, "Next"));
    }

    [Fact]
    public void CancelStartsTheWizardAnew()
    {
        string page = Click(Click(Get(), "Next"), "Cancel");
        Assert.Contains("Step 1: Name", page);
        Assert.True(Disabled(page, "Back"));
        page = Click(Click(Click(page, "Next"), "Next"), "Back");
        Assert.Contains("Step 1: Name", Click(page, "Cancel"));
    }

    [Fact]
    public void FinishShowsTheMainMenu()
    {
        string page = Click(Click(Click(Get(), "Next"), "Next"), "Finish");
        Assert.StartsWith("Main menu...", page);
    }

    [Fact]
    public void AHandMadeStepFieldIsNotLoaded()
    {
        // A Base64 control path is posted into the fields ending in DynamicControl, with no button
        // clicked.
        string path = Convert.ToBase64String(Encoding.UTF8.GetBytes("~/Registration_Step3.ascx"));
        Assert.DoesNotContain("Step 3: User name", Click(Get(), null, "DynamicControl", path));
    }

    [Fact]
    public void AStepShowsItsAnswerAgainUntilCancel()
    {
        // An answer typed on step 1 comes back after Next and Back, and Cancel clears it.
        string page = Click(Click(Get(), "Next", "txtAnswer", "Alice"), "Back");
        Assert.Equal("Alice", Answer(page));
        Assert.Equal("", Answer(Click(page, "Cancel")));
    }
}

public class DebugTests
{
    [Fact]
    public void DisplayFormVarsWritesChildrenBeforeTheirParent()
    {
        Control parent = new Control();
        Control child = new Control { ID = "child" };
        parent.Controls.Add(child);
        child.Controls.Add(new Control { ID = "grandchild" });
        StringWriter output = new StringWriter();
        System.Diagnostics.TextWriterTraceListener listener = new System.Diagnostics.TextWriterTraceListener(output);
        // The listener is removed in finally so later tests don't write into this buffer.
        System.Diagnostics.Debug.Listeners.Add(listener);
        try
        {
            utils.Debug.displayFormVars(parent.Controls);
        }
        finally
        {
            System.Diagnostics.Debug.Listeners.Remove(listener);
        }
        // The grandchild line comes first, indented by five spaces, and is followed by its parent.
        // Each line has the form ID:id(UniqueID).
        Assert.Equal("     ID:grandchild(" + child.Controls[0].UniqueID + ")" + Environment.NewLine + "ID:child(" + child.UniqueID + ")" + Environment.NewLine, output.ToString());
    }
}
