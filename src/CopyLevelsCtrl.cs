using UnityEngine;

/// <summary>
/// Grade badge placed on a copy button of the map: one lit star per star won, and the cleared
/// mark when the copy's state is not 0.
/// </summary>
public class CopyLevelsCtrl : MonoBehaviour
{
    public GameObject[] stars;
    public GameObject passed;

    public void SetData(int copyID, uint star, byte state)
    {
        for (int i = 0; i < stars.Length; i++)
        {
            stars[i].SetActive(i < star);
        }
        if (passed != null)
        {
            passed.SetActive(state != 0);
        }
    }
}
