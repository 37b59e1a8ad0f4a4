/// <summary>
/// Icon holder of the unequip panel. It shows the worn item's icon exactly as EquipsIcon does
/// (prefab equipIconPath + AssetID under equipIconPos).
/// </summary>
public class EquipsManager : EquipsIcon
{
}
