namespace PickMasterPP.WPFControls
{
    /// <summary>
    /// Whether the simulated product flow dialog edits an indexed work area or a conveyor.
    /// </summary>
    public enum FlowType
    {
        Idx,
        Conv
    }
}
