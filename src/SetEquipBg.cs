using UnityEngine;

/// <summary>
/// Quality frame and level of an equipment reward icon: frame i is quality i + 1, so exactly
/// one frame shows, and the level text shows the equipment's level.
/// </summary>
public class SetEquipBg : MonoBehaviour
{
    public GameObject[] bgQualitys = new GameObject[5];
    public TextMesh levelText;

    public void SetQualityLevel(byte quality, byte level)
    {
        for (int i = 0; i < bgQualitys.Length; i++)
        {
            bgQualitys[i].SetActive(i == quality - 1);
        }
        levelText.text = level.ToString();
    }
}
