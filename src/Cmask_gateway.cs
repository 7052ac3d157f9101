namespace LDProgrammer
{
    /// <summary>
    /// Subnet mask and gateway that one node reported in its discovery reply.
    /// </summary>
    public partial class Cmask_gateway
    {
        public string _subnet;
        public string _gateway;

        public Cmask_gateway(string mask, string gateway)
        {
            _subnet = mask;
            _gateway = gateway;
        }
    }
}
