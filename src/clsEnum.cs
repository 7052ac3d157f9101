namespace LDProgrammer
{
    /// <summary>
    /// Licence of the program and of a ladder. The numbers are stored in every .lpg2 (END line,
    /// lien_parm[9].source2): NA (0) marks an old file, and Custom is the largest valid value.
    /// NONE, Non and NO_license are older names of NA.
    /// </summary>
    public enum LicenceType
    {
        NA = 0,
        NONE = NA,
        Non = NA,
        NO_license = NA,
        Lite = 1,
        Pro = 2,
        Custom = 3,
    }

    /// <summary>Display language (the "ja" marker file selects Japanese).</summary>
    public enum LANGUAGE
    {
        en,
        ja,
    }

    /// <summary>Unit series of a project; its name is shown in the tree as Device[IB_x].</summary>
    public enum IB_Series
    {
        IB_P,
        IB_E,
    }
}
