/*
 * Holds the detection settings of a position flow: how items are detected, what triggers
 * detection, and the camera and IO sensor used for it.
 */
namespace PickMasterPP.DataLayer
{
    public class ItemDetection
    {
        private DetectionType _detection;
        private TriggerType _trigger;

        private LgCamera _camera;
        private LgIOSensor _sensor;

        public DetectionType Detection
        {
            get { return _detection; }
            set { _detection = value; }
        }

        public TriggerType Trigger
        {
            get { return _trigger; }
            set { _trigger = value; }
        }

        public LgCamera Camera
        {
            get { return _camera; }
            set { _camera = value; }
        }

        public LgIOSensor Sensor
        {
            get { return _sensor; }
            set { _sensor = value; }
        }

        public ItemDetection()
        {
            Camera = null;
            // Both references start empty. In a conveyor flow the sensor serves as the IO trigger
            // under both camera and IO detection.
            Sensor = null;
        }
    }
}
