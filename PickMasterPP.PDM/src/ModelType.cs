namespace PickMasterPP.PDM
{
    /// <summary>
    /// Kind of template model: a DeviceModel (feeder) or a ToolModel.
    /// </summary>
    public enum ModelType
    {
        Feeder,
        Tool
    }
}
