namespace LDProgrammer
{
    /// <summary>
    /// The devices of one recorded moment, decoded by frmmonitor: MonitorData's fields.
    /// </summary>
    public class clsmonitordata : MonitorData
    {
        public const int Byte_bit_count = 8;
    }
}
