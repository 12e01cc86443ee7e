namespace PickMasterPP.WPFControls
{
    /// <summary>
    /// Which of an item's two distribution nodes an AcceptRejectViewModel is.
    /// </summary>
    public enum AcceptRejectType
    {
        Accept,
        Reject
    }
}
