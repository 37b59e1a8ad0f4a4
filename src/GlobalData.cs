using UnityEngine;

/// <summary>
/// Made by Splash.Start on its own object: loads the data tables (DataManager.SetData) while the
/// splash runs, and is kept across scene loads so the download goes on into level1.
/// </summary>
public class GlobalData : MonoBehaviour
{
    void Awake()
    {
        DontDestroyOnLoad(gameObject);
    }

    void Start()
    {
        StartCoroutine(DataManager.SetData());
    }
}
