// Stand-in for the simulation host's controller services: reading a conveyor's configuration from
// a virtual controller. There is no virtual controller here: the signal names are the
// conveyor unit's prefix ("c" and the unit's last character, e.g. "CNV1" gives "c1") with the
// signal's name, and the counts per metre a fixed default.
using DRAVEVIO.Robotics.RobotStudio.Stations;

namespace RobotStudio.Services.Controller
{
    public static class VcManager
    {
        public const uint DefaultCountsPerMeter = 10000;

        public static void GetConveyorProperties(RsIrc5Controller controller, string mechUnit,
            ref string name, ref string connected, ref string position, ref string newObjectStrobe, ref string velocity,
            ref string waitWobj, ref string dropWobj, ref string cntToEncStrobe,
            ref string cntFromEnc, ref string lookAhead, ref string pos1, ref string pos2, ref uint countsPerMeter)
        {
            string prefix = "c" + (string.IsNullOrEmpty(mechUnit) ? "" : mechUnit.Substring(mechUnit.Length - 1));
            name = mechUnit;
            connected = prefix + "Connected";
            position = prefix + "Position";
            newObjectStrobe = prefix + "NewObjStrobe";
            velocity = prefix + "Speed";
            waitWobj = prefix + "WaitWObj";
            dropWobj = prefix + "DropWObj";
            cntToEncStrobe = prefix + "CntToEncStr";
            cntFromEnc = prefix + "CntFromEnc";
            lookAhead = prefix + "LookAhead";
            pos1 = prefix + "Pos1";
            pos2 = prefix + "Pos2";
            countsPerMeter = DefaultCountsPerMeter;
        }
    }
}
