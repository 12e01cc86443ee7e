namespace PickMasterPP.DataLayer
{
    /// <summary>
    /// ContainerPattern is the zero member and so the default layout.
    /// </summary>
    public enum eLayoutType
    {
        ContainerPattern,
        Flow,
        LibraryLayout,
        ItemGroup
    }
}
