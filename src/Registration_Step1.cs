/// <summary>
/// Supplies the first registration step's title and prompt, naming "Start" as previous and step 2
/// as next.
/// </summary>
public class Registration_Step1 : ProcessBase
{
    public override string Title { get { return "Step 1: Name"; } }

    public override string Description { get { return "Enter your name."; } }

    public override string PreviousStep { get { return "Start"; } }

    public override string NextStep { get { return "~/Registration_Step2.ascx"; } }
}
