using PickMasterPP.DataLayer;

namespace PickMasterPP.WPFControls
{
    /// <summary>
    /// A conveyor or indexed work area hotspot as the settings dialogs list it.
    /// </summary>
    public class HotspotViewModel
    {
        public string Name { get; set; }

        public string Id { get; set; }

        public HotspotViewModel()
        {
        }

        public HotspotViewModel(Hotspot hotspot)
        {
            Name = hotspot.Name;
            Id = hotspot.ID;
        }
    }
}
