namespace PickMasterPP.OperatorsPanel.ViewModels
{
    /// <summary>
    /// The operator panel's tabs, in the order the view shows them, so a value is the tab index
    /// that SelectedTab holds.
    /// </summary>
    public enum ETabPages
    {
        Jobs,
        Schedule,
        Statistics,
        Log,
        Tuning
    }
}
