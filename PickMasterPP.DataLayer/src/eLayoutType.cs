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
        ItemGroup,
        // Named by the layout editor; no layout of this version has these types.
        Simple,
        Stack,
        Unload
    }
}
