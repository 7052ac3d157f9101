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
        /// <summary>
        /// Parameters keyed "GG-II" (group and index, two decimal digits each). Kept in key order, which
        /// is the byte order of a bulk parameter write (the dummy entries frmChangeType adds pad the blocks).
        /// </summary>
        public SortedDictionary<string, Parameter> param = new SortedDictionary<string, Parameter>();

        /// <summary>A 2-axis node (motors A and B) with the default parameters.</summary>
        public clsNodeProperty(int nodeId)
        {
            NodeID = nodeId;
            ulong[] rpm = { 4967, 3311, 1656, 828 }, speed = { 600, 400, 200, 100 };
            for (int o = 0; o <= 20; o += 20)
            {
                string c = o == 0 ? "A" : "B", m = "M" + c;
                Add_Object(0x03, o + 1, "Motor Type " + m, 1, 1);
                Add_Object(0x03, o + 2, "Motor Direction " + m, 1, 0);
                Add_Object(0x03, o + 3, "Special Function " + m, 1, 0);
                Add_Object(0x03, o + 4, "Gearing " + m, 1, 2);
                Add_Object(0x03, o + 5, "Mechanical Brake " + m, 1, 1);
                Add_Object(0x03, o + 6, "Brake " + m, 1, 0);
                Add_Object(0x03, o + 7, "Motor Port Setting " + m, 1, 0);
                for (int i = 0; i < 16; i++)
                {
                    Add_Object(0x04, o + i + 1, (i < 8 ? "Acceleration" : "Deceleration") + " Time " + m + (i % 8 < 4 ? "(CW)" : "(CCW)") + "-Speed" + (i % 4 + 1), 2, 0);
                }
                Add_Object(0x05, o + 1, "Motor Lock Timeout " + m, 1, 0x01);
                Add_Object(0x06, o + 1, "Servo Brake Current Limit " + m, 1, 0x0A);
                Add_Object(0x06, o + 2, "Servo Brake Current Default " + m, 1, 0x0A);
                Add_Object(0x07, o + 1, "Motor Current Limit " + m, 1, 0x10);
                Add_Object(0x08, o + 1, "PCB Thermal Alarm Set " + m, 1, 0x0A);
                Add_Object(0x08, o + 2, "PCB Thermal Alarm Clear Set " + m, 1, 0x0A);
                Add_Object(30, o + 1, "Gear " + c, 4, 1264);
                Add_Object(30, o + 2, "Roller Diameter " + c, 4, 486);
                for (int i = 0; i < 4; i++)
                {
                    Add_Object(0x09, o + i + 1, "Motor RPM " + (i + 1) + "step " + m, 2, rpm[i]);
                    Add_Object(30, o + i + 3, "Roller Speed" + (i + 1) + " " + m, 2, speed[i]);
                }
            }
            Add_Object(11, 1, "Ring Neighbour Down", 4, 0);
            Add_Object(11, 2, "Ring Neighbour Up", 4, 0);
            Add_Object(11, 8, "Multicast Address", 4, 0);
            for (int index = 0; index < 32; index++)
            {
                Add_Object(18, index + 1, "PC" + index.ToString(), 2, 0);
            }
            Add_Object(19, 1, "Ring", 1, 0);
            Add_Object(30, 30, "Multicast", 1, 0);
            Add_Object(30, 31, "Acceleration Mode", 1, 0);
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
