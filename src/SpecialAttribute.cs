/// <summary>
/// Special effect of a point in the ball fight. PointsCtrl picks 1 to 4 at random; None clears it.
/// </summary>
public enum SpecialAttribute
{
    None,
    Fission,
    Blast,
    Rage,
    Organ
}
