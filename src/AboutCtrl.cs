/*
 * Sets up an about panel: it shows or hides the tipsQqun and qQunNum objects depending on the
 * active SDK, moves the text and company blocks to match, and destroys the panel when btnClose
 * fires.
 */
using UnityEngine;

public class AboutCtrl : MonoBehaviour {
    public UIButton btnClose;
    public GameObject tipsQqun;
    public GameObject qQunNum;
    public GameObject company;
    public GameObject aboutText;
    private Vector3 companyDown = new Vector3(-97, -60.5f, -10);
    private Vector3 companyTop = new Vector3(-97, -29f, -10);
    private Vector3 aboutTextDown = new Vector3(0, -20.5f, -10);
    private Vector3 aboutTextTop = new Vector3(0, -4.8f, -10);
	void Start () {
        btnClose.SetValueChangedDelegate(OnClose);
        HandleDisplay();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    private void HandleDisplay()
    {
        // With no SDK enabled the objects are always shown; they are hidden only when an enabled
        // SDK reports IsDisplayQQqun as false.
        if (SdkExternalFacade.IR.IsEnableSDK)
        {
            if (SdkExternalFacade.IR.CurSdk.IsDisplayQQqun)
            {
                DisplayQQqun();
            }
            else
            {
                NotDisplayQQqun();
            }
        }
        else
        {
            DisplayQQqun();
        }
    }

    private void DisplayQQqun()
    {
        aboutText.transform.localPosition = aboutTextTop;
        company.transform.localPosition = companyTop;
        tipsQqun.SetActive(true);
        qQunNum.SetActive(true);
    }

    private void NotDisplayQQqun()
    {
        // The Down positions sit lower than the Top ones, e.g. aboutText y -20.5 instead of -4.8
        // and company y -60.5 instead of -29, with x and z unchanged.
        aboutText.transform.localPosition = aboutTextDown;
        company.transform.localPosition = companyDown;
        tipsQqun.SetActive(false);
        qQunNum.SetActive(false);
    }

    private void OnClose(IUIObject obj)
    {
        // Destroys the whole panel GameObject, not just this component.
        GameObject.Destroy(gameObject);
    }
}
