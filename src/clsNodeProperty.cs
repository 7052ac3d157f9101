using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace LDProgrammer
{
    /// <summary>
    /// One device node of a project: its address, board type, comment, ladder and parameter table.
    /// </summary>
    [Serializable()]
    public class clsNodeProperty
    {
        /// <summary>Board type; None and Axis2_Ring only come from old files.</summary>
        public enum axis_type
        {
            None,
            Axis2,
            Axis3,
            IO,
            Axis2_Ring,
        }

        /// <summary>One parameter: object dictionary group and index, size in bytes and value.</summary>
        [Serializable()]
        public class Parameter
        {
            public int OD;
            public int Index;
            public string Name;
            public int Length;
            public ulong value;
        }

        public int NodeID;
        public string IP_Address = "";
        public string Comment;
        public string LogicName = "";
        public axis_type axis = axis_type.Axis2;
        /// <summary>Parameters keyed "GG-II" (group and index, two decimal digits each).</summary>
        public Dictionary<string, Parameter> param = new Dictionary<string, Parameter>();

        public clsNodeProperty(int nodeId)
        {
            NodeID = nodeId;
        }

        /// <summary>Adds (or replaces) the parameter group-index with its size and default value.</summary>
        public void Add_Object(int group, int index, string name, int length, ulong value)
        {
            param[group.ToString("00") + "-" + index.ToString("00")] = new Parameter { OD = group, Index = index, Name = name, Length = length, value = value };
        }

        /// <summary>A deep copy, parameters included.</summary>
        public clsNodeProperty Clone()
        {
            using (var ms = new MemoryStream())
            {
                var bf = new BinaryFormatter();
                bf.Serialize(ms, this);
                ms.Position = 0;
                return (clsNodeProperty)bf.Deserialize(ms);
            }
        }
    }
}
