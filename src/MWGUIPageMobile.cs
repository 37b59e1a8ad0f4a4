using UnityEngine;

/// <summary>
/// Base of the UI pages (boxes and dialogs). Pages override the lifecycle methods and call the
/// base ones; Close removes the page's object at the end of the frame, so objects a page makes
/// beside itself (under its parent or at a world position) outlive it.
/// </summary>
public class MWGUIPageMobile : MonoBehaviour
{
    protected virtual void Awake()
    {
    }

    protected virtual void Start()
    {
    }

    protected virtual void Update()
    {
    }

    protected virtual void OnDestroy()
    {
    }

    public void Close()
    {
        Destroy(gameObject);
    }
}
