/*
 * Plain data holders for a monitoring view. MonitorData keeps one fixed-size array per device
 * area, mixing bit areas such as X, Y, M and S with word areas such as D and SD, and enable or
 * output bits for timers and counters. current_value and rpm_value each pair three integer
 * readings with a DateTime.
 */
namespace LDProgrammer
{
    using System;

    public class MonitorData
    {
        public int[] Count_data = new int[0x40];
        public bool[] Count_EN = new bool[0x40];
        public int[] D_data = new int[850];
        public bool[] M_data = new bool[600];
        public int[] PCount_data = new int[0x30];
        public bool[] PCount_EN = new bool[0x30];
        public bool[] S_Data = new bool[0x40];
        public int[] SD_Data = new int[100];
        public int[] Timer_data = new int[0x40];
        public bool[] Timer_EN = new bool[0x40];
        public bool[] Timer_Q = new bool[0x40];
        public bool[] X_data = new bool[800];
        public bool[] Y_data = new bool[800];
    }

    public class current_value
    {
        public int Current_A;
        public int Current_B;
        public int Current_C;
        public DateTime time;

        /// <summary>
        /// The third reading is optional and defaults to 0, so a caller with only two channels can
        /// leave it out.
        /// </summary>
        public current_value(int _currentA, int _currentB, DateTime _time, int _currentC = 0)
        {
            this.Current_A = _currentA;
            this.Current_B = _currentB;
            this.Current_C = _currentC;
            this.time = _time;
        }
    }

    public class rpm_value
    {
        public int RPM_A;
        public int RPM_B;
        public int RPM_C;
        public DateTime time;

        /// <summary>
        /// As with current_value, RPM_C defaults to 0 when only two values are given.
        /// </summary>
        public rpm_value(int _rpmA, int _rpmB, DateTime _time, int _rpmC = 0)
        {
            this.RPM_A = _rpmA;
            this.RPM_B = _rpmB;
            this.time = _time;
            this.RPM_C = _rpmC;
        }
    }
}
