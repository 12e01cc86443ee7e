namespace PickMasterPP.PDM
{
    /// <summary>
    /// Name and description of one DeviceModel or ToolModel entry of a template library.
    /// </summary>
    public class PDMModelInformation
    {
        public string Name { get; set; }
        public string Description { get; set; }
    }
}
