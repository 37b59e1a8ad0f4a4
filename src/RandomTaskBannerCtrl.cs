using UnityEngine;

/// <summary>
/// Banner of the random task during a copy fight (RandomTaskPanelCtrl.bannerCtrl): progress
/// currVal of maxVal with its bar while the task runs (IngStateTextMesh), and the result text once
/// it ended early (StateTextMesh). RandomTaskManager writes the values.
/// </summary>
public class RandomTaskBannerCtrl : MonoBehaviour
{
    public GameObject progressBar;
    public TextMesh IngStateTextMesh;
    public TextMesh StateTextMesh;
    public TextMesh currVal;
    public TextMesh maxVal;

    /// <summary>
    /// Back to the running look; the values stay as RandomTaskManager set them.
    /// </summary>
    public void ResetState()
    {
        gameObject.SetActive(true);
        progressBar.SetActive(true);
        IngStateTextMesh.gameObject.SetActive(true);
        StateTextMesh.gameObject.SetActive(false);
    }
}
