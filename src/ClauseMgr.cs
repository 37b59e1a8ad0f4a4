/*
 * Hides its own GameObject when the agree button is pressed; nothing else happens on agreement.
 */
using UnityEngine;

public class ClauseMgr : MonoBehaviour
{
    public UIButton btnAgree;

    void Start()
    {
        btnAgree.SetValueChangedDelegate(OnBtnAgreeClick);
    }

    void Update()
    {

    }

    private void OnBtnAgreeClick(IUIObject obj)
    {
        this.gameObject.SetActive(false);
    }
}
