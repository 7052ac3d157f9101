namespace LDProgrammer.clsRegList
{
}
