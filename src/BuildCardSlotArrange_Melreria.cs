using System.Collections.Generic;

/// <summary>
/// The six card slots of a fight, read from a copy-server row in slot order (vessel1 to vessel6).
/// A 0 is a miss slot (see CardsMaster.Init).
/// </summary>
public static class BuildCardSlotArrange_Melreria
{
    public static List<uint> BuildCardSlotArrange(CopyServerTemplate copyServer)
    {
        return new List<uint> { copyServer.vessel1, copyServer.vessel2, copyServer.vessel3,
            copyServer.vessel4, copyServer.vessel5, copyServer.vessel6 };
    }
}
