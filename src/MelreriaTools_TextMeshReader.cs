using UnityEngine;

/// <summary>
/// Fills the TextMesh on its own object with text TextsID. Like TextChangeLine: set TextsID, then
/// set isResetText to true, and the next Update reads the text again (once at start as well).
/// </summary>
public class MelreriaTools_TextMeshReader : MonoBehaviour
{
    public int TextsID;

    public bool isResetText = true;

    void Update()
    {
        if (isResetText)
        {
            isResetText = false;
            GetComponent<TextMesh>().text = TextManager.Instance.GetString(TextsID);
        }
    }
}
