namespace PickMasterPP.DataLayer
{
    /// <summary>
    /// Error is the zero member, so an unset status reads as Error.
    /// </summary>
    public enum eObjectStatus
    {
        Error,
        Correct,
        // Named by the work-area editor; no object of this version has this status.
        Add
    }
}
