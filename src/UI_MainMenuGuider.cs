using UnityEngine;

/// <summary>
/// First-time guide over the main menu: step n shows parts[n - 1] (a hand and a hint pointing at
/// the next button). Step 0 ends the guide and removes the overlay, which FrameCtrl made without a
/// parent and so would outlive the screen.
/// </summary>
public class UI_MainMenuGuider : MonoBehaviour
{
    public GameObject[] parts;

    public void Init(int step)
    {
        if (step <= 0)
        {
            Destroy(gameObject);
            return;
        }
        for (int i = 0; i < parts.Length; i++)
        {
            parts[i].SetActive(i == step - 1);
        }
    }
}
