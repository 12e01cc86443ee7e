/*
 * Raises the height of accepted pick positions by a configured offset and hands back all positions
 * reordered by sort value. It does this only after Configure has seen an item object and only
 * between ProductionStart and ProductionStop. Offset is saved and loaded as an attribute of an XML
 * element, written and parsed with the invariant culture so the decimal separator stays fixed.
 * Init must run before Load, AdjustPositions or Release, because they log through the stored host
 * reference, and Release clears that reference.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using DRAVEVIO.PickMaster.UserHooks;

namespace UserHookExample
{
	/// <summary>
	/// Example position adjuster: raises every accepted position by a configurable height and
	/// hands the positions back ordered by their sort value.
	/// </summary>
	public class HeightOffsetAdjuster : HookMarshaller, IPositionAdjuster
	{
		private IPickMaster pickmaster;
		private bool enabled;
		private bool producing;

		public float Offset { get; set; }

		public string Name { get { return "Height offset"; } }
		public string Description { get { return "Raises accepted positions and orders them by sort value"; } }
		public string Author { get { return "PickMaster example"; } }
		public Version Version { get { return new Version(1, 0); } }

		public void Init(IPickMaster pickmaster)
		{
			this.pickmaster = pickmaster;
			pickmaster.AddLog(new LogMessage(Name + " loaded"));
		}

		public void Release()
		{
			pickmaster.AddLog(new LogMessage(Name + " released"));
			pickmaster = null;
		}

		public bool Configure(ObjectInfo[] objects)
		{
			// The same result both switches adjustment on and goes back to the host; an empty
			// array or one without Item objects leaves the hook off.
			enabled = objects.Any(o => o.type == ObjectType.Item);
			return enabled;
		}

		public void Save(out string strXML)
		{
			strXML = new XElement("HeightOffset", new XAttribute("Offset", Offset.ToString(CultureInfo.InvariantCulture))).ToString();
		}

		public bool Load(string strXML)
		{
			try
			{
				// When the attribute is missing, the cast gives null and float.Parse throws; the
				// catch then logs it and returns false, leaving Offset unchanged.
				Offset = float.Parse((string)XElement.Parse(strXML).Attribute("Offset"), CultureInfo.InvariantCulture);
				return true;
			}
			catch (Exception ex)
			{
				pickmaster.AddLog(new LogMessage(ex.Message, 1, LogType.Error));
				return false;
			}
		}

		public void ProductionStart()
		{
			producing = true;
		}

		public void ProductionStop()
		{
			producing = false;
		}

		public void AdjustPositions(ref AdjustablePosition[] positions)
		{
			if (!enabled || !producing)
				return;
			// Only Accepted positions are raised, so an offset of 25 turns fZPos 10 into 35; other
			// categories keep their height but still take part in the sort below.
			foreach (AdjustablePosition pos in positions.Where(p => p.Category == PositionCategory.Accepted))
				pos.fZPos += Offset;
			// OrderBy sorts ascending and keeps ties in their old order; the new array replaces
			// the caller's through ref.
			positions = positions.OrderBy(p => p.SortValue).ToArray();
			pickmaster.AddLog(new LogMessage(string.Format("{0} positions adjusted", positions.Length)));
		}
	}
}
