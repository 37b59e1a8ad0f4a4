/// <summary>
/// Which equipment column of the bag is open.
/// </summary>
public enum CurrOpenColumnType
{
    Weapon,
    Clothes,
    Accessories
}
