/*
 * Wraps one numeric tuning parameter of an object and sends its value to that object's tune call.
 * Setting Value starts a background tune once Path is set. TuneCmd runs the same tune on demand.
 * The object's runtime type decides which Tune overload receives Path and Value.
 */
using PickMasterPP.Common;
using PickMasterPP.DataLayer;
using System.Threading.Tasks;
using System.Windows.Input;
namespace PickMasterPP.OperatorsPanel
{
    public class TuningParameterViewModel
    {
        double _value;
        public string Path { get; set; }
        public string Name { get; set; }
        public double Value
        {
            get
            {
                return _value;
            }
            set
            {
                _value = value;
                if (Path != null)
                {
                    // The task is not awaited, so the setter returns at once.
                    Task.Run(() => Tune());
                }
            }
        }
        public BaseObject Object { get; set; }

        public ICommand TuneCmd { get; set; }
        public TuningParameterViewModel()
        {
            TuneCmd = new DelegateCommand
            {
                Do = async () => { await Tune();}
            };
        }
        public TuningParameterViewModel(BaseObject obj, string parameter, double value)
        {
            Name = parameter;
            // Path is still null here, so assigning Value in this constructor starts no tune.
            Value = value;
            Object=obj;
            TuneCmd = new DelegateCommand
            {
                Do = async () => { await Tune(); }
            };
        }
        /// <summary>
        /// If Object is null or of any other type, nothing happens.
        /// </summary>
        private async Task Tune()
        {
            if (Object is Item)
            {
                await (Object as Item).TuneWithFullPath(Path, Value);
            }
            else if (Object is LgJobTask)
            {
                await (Object as LgJobTask).Tune(Path, Value);
            }
            else if (Object is LgJobConvWA)
            {
                await (Object as LgJobConvWA).Tune(Path, Value);
            }
            else if (Object is LgJobIxWA)
            {
                await (Object as LgJobIxWA).Tune(Path, Value);
            }
        }
    }
}
