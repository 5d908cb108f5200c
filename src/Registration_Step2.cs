/// <summary>
/// Supplies the second step's title and prompt, pointing back to the step 1 control and forward to
/// step 3.
/// </summary>
public class Registration_Step2 : ProcessBase
{
    public override string Title { get { return "Step 2: E-mail"; } }

    public override string Description { get { return "Enter your e-mail address."; } }

    public override string PreviousStep { get { return "~/Registration_Step1.ascx"; } }

    public override string NextStep { get { return "~/Registration_Step3.ascx"; } }
}
