using UnityEngine;

/// <summary>
/// First-time guide on the levels screen (LevelsCtrl.m_copyGuider): part 1 points at the first
/// level, part 2 at the enter button of the level popup. Part n shows parts[n - 1]; part 0 hides
/// the guide.
/// </summary>
public class UI_CopyGuider : MonoBehaviour
{
    public GameObject[] parts;

    /// <summary>
    /// The part shown now; BGCtrl moves from part 1 to 2 when the first level is chosen.
    /// </summary>
    public int part;

    public void Init(int part)
    {
        this.part = part;
        for (int i = 0; i < parts.Length; i++)
        {
            parts[i].SetActive(i == part - 1);
        }
    }
}
