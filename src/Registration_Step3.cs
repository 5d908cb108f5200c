public class Registration_Step3 : ProcessBase
{
    public override string Title { get { return "Step 3: User name"; } }

    public override string Description { get { return "Choose a user name."; } }

    public override string PreviousStep { get { return "~/Registration_Step2.ascx"; } }

    // "End" marks the last step: Registration disables Next and turns Cancel into Finish.
    public override string NextStep { get { return "End"; } }
}
