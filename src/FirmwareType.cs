namespace LDProgrammer
{
    /// <summary>
    /// Controller chip of a series, compared with clsshare.IB_Type: IB_E units carry an NXP
    /// controller (the NxP image), IB_P units a Rin32.
    /// </summary>
    public static class FirmwareType
    {
        public const IB_Series NXP = IB_Series.IB_E;
    }
}
