using UnityEngine;

/// <summary>
/// Shadow mask over a map of the world map that is not open yet. MapsCtrl hides the mask once the
/// map is reached (name2ID: the map's key in MapsCtrl.dicFristBtns, also its name text) and the
/// player has the level it needs.
/// </summary>
public class MapBGCtrl : MonoBehaviour
{
    public int name2ID;
    public int level;

    public TextMesh mapName;
    public TextMesh needLevel;

    /// <summary>
    /// Writes the map's name and the level it needs on the mask.
    /// </summary>
    public void SetShadowDescribe()
    {
        mapName.text = TextManager.Instance.GetString(name2ID);
        needLevel.text = level.ToString();
    }
}
