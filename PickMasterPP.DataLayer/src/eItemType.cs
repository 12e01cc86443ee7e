namespace PickMasterPP.DataLayer
{
    /// <summary>
    /// Box is the zero member, so an unset item type reads as Box.
    /// </summary>
    public enum eItemType
    {
        Box,
        Container,
        Cylinder,
        ItemGroup,
        Item,
        // Named by the item editors; no item of this version has these types.
        CAD,
        PickPlace,
        Feeder
    }
}
