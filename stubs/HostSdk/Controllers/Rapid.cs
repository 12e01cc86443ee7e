// Stand-in for the simulation host's controller SDK: a virtual controller's RAPID domain, its
// tasks, their modules and the named data they declare, held in memory.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace DRAVEVIO.Robotics.Controllers.RapidDomain
{
    public class Rapid
    {
        public List<Task> Tasks { get; private set; } = new List<Task>();

        /// <summary>Whether write access is held (see Mastership).</summary>
        public bool IsMaster { get; internal set; }

        /// <summary>The task of that name, or null.</summary>
        public Task GetTask(string name)
        {
            return Tasks.Find(t => t.Name == name);
        }

        public Task[] GetTasks()
        {
            return Tasks.ToArray();
        }
    }

    public class Task : NamedObject
    {
        public Task(string name)
        {
            Name = name;
        }

        public List<Module> Modules { get; private set; } = new List<Module>();

        public Module GetModule(string name)
        {
            return Modules.Find(m => m.Name == name);
        }

        public Module[] GetModules()
        {
            return Modules.ToArray();
        }
    }

    public class Module : NamedObject
    {
        private readonly List<RapidData> _data = new List<RapidData>();

        public Module(string name)
        {
            Name = name;
        }

        public void Add(RapidData data)
        {
            _data.Add(data);
        }

        /// <summary>Throws when the module declares no data of that name.</summary>
        public RapidData GetRapidData(string name)
        {
            RapidData data = _data.Find(d => d.Name == name);
            if (data == null)
            {
                throw new GeneralException("No RAPID data '" + name + "' in module " + Name + ".");
            }
            return data;
        }

        public RapidData GetRapidData(RapidSymbol symbol)
        {
            return GetRapidData(symbol.Name);
        }

        /// <summary>
        /// The search properties argument is ignored in this stub and only exact name and type
        /// matches are returned; in the library those properties steer the search.
        /// </summary>
        public RapidSymbol[] SearchRapidSymbol(RapidSymbolSearchProperties properties, string dataType, string name)
        {
            return _data.FindAll(d => d.RapidType == dataType && d.Name == name).ConvertAll(d => new RapidSymbol(d.Name)).ToArray();
        }
    }

    public class RapidSymbol : NamedObject
    {
        public RapidSymbol(string name)
        {
            Name = name;
        }
    }

    public enum SymbolTypes
    {
        Data
    }

    public class RapidSymbolSearchProperties
    {
        public SymbolTypes Types { get; set; }

        public bool LocalSymbols { get; set; }

        public static RapidSymbolSearchProperties CreateDefault()
        {
            return new RapidSymbolSearchProperties { LocalSymbols = true };
        }
    }

    /// <summary>A named RAPID data: one value, or an array of items.</summary>
    public class RapidData : NamedObject
    {
        private readonly IRapidData[] _items;

        public RapidData(string name, string rapidType, IRapidData value)
        {
            Name = name;
            RapidType = rapidType;
            Value = value;
        }

        public RapidData(string name, string rapidType, IRapidData[] items)
        {
            Name = name;
            RapidType = rapidType;
            _items = items;
        }

        public string RapidType { get; private set; }

        public IRapidData Value { get; set; }

        public IRapidData ReadItem(int index)
        {
            return _items[index];
        }

        public void WriteItem(IRapidData value, int index)
        {
            _items[index] = value;
        }
    }

    /// <summary>The value tree of a RAPID value: a leaf holds text, a record its fields.</summary>
    public class DataNode
    {
        public string Value { get; set; }

        public DataNode[] Children { get; set; } = new DataNode[0];

        internal static DataNode Leaf(double value)
        {
            return new DataNode { Value = value.ToString(CultureInfo.InvariantCulture) };
        }

        internal static DataNode Record(params DataNode[] children)
        {
            return new DataNode { Children = children };
        }

        internal float Float(int index)
        {
            return float.Parse(Children[index].Value, CultureInfo.InvariantCulture);
        }
    }

    public interface IRapidData
    {
        DataNode ToStructure();

        void Fill(DataNode value);
    }

    /// <summary>A value of a record type the SDK has no class for.</summary>
    public class UserDefined : IRapidData
    {
        private DataNode _value;

        public UserDefined(DataNode value)
        {
            _value = value;
        }

        public DataNode ToStructure()
        {
            return _value;
        }

        public void Fill(DataNode value)
        {
            _value = value;
        }
    }

    public struct Pos : IRapidData
    {
        public float X;
        public float Y;
        public float Z;

        public DataNode ToStructure()
        {
            return DataNode.Record(DataNode.Leaf(X), DataNode.Leaf(Y), DataNode.Leaf(Z));
        }

        public void Fill(DataNode value)
        {
            X = value.Float(0);
            Y = value.Float(1);
            Z = value.Float(2);
        }
    }

    public struct Orient : IRapidData
    {
        public double Q1;
        public double Q2;
        public double Q3;
        public double Q4;

        public DataNode ToStructure()
        {
            return DataNode.Record(DataNode.Leaf(Q1), DataNode.Leaf(Q2), DataNode.Leaf(Q3), DataNode.Leaf(Q4));
        }

        public void Fill(DataNode value)
        {
            Q1 = value.Float(0);
            Q2 = value.Float(1);
            Q3 = value.Float(2);
            Q4 = value.Float(3);
        }
    }

    public struct Pose : IRapidData
    {
        public Pos Trans;
        public Orient Rot;

        public DataNode ToStructure()
        {
            return DataNode.Record(Trans.ToStructure(), Rot.ToStructure());
        }

        public void Fill(DataNode value)
        {
            Trans.Fill(value.Children[0]);
            Rot.Fill(value.Children[1]);
        }
    }

    public struct LoadData
    {
        public float Mass;
        public Pos Cog;
        public Orient Aom;
        public float Ix;
        public float Iy;
        public float Iz;
    }

    public struct ToolData : IRapidData
    {
        public bool Robhold;
        public Pose Tframe;
        public LoadData Tload;

        public static ToolData Empty
        {
            get { return new ToolData(); }
        }

        /// <summary>
        /// Only robhold and tframe are written here, while a RAPID tooldata value also holds tload.
        /// </summary>
        public DataNode ToStructure()
        {
            return DataNode.Record(new DataNode { Value = Robhold ? "TRUE" : "FALSE" }, Tframe.ToStructure());
        }

        public void Fill(DataNode value)
        {
            Robhold = value.Children[0].Value == "TRUE";
            Tframe.Fill(value.Children[1]);
        }
    }

    public struct WobjData : IRapidData
    {
        public Pose Uframe;
        public Pose Oframe;

        public static WobjData Empty
        {
            get { return new WobjData(); }
        }

        /// <summary>
        /// Only uframe and oframe make up this record, while a RAPID wobjdata value also holds
        /// robhold, ufprog and ufmec ahead of them.
        /// </summary>
        public DataNode ToStructure()
        {
            return DataNode.Record(Uframe.ToStructure(), Oframe.ToStructure());
        }

        public void Fill(DataNode value)
        {
            Uframe.Fill(value.Children[0]);
            Oframe.Fill(value.Children[1]);
        }
    }
}
