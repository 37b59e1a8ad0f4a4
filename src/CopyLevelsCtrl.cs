using UnityEngine;

/// <summary>
/// Grade badge placed on a copy button of the map: one lit star per star won, and the cleared
/// mark when the copy's state is not 0. A tap on it asks for the copy's grade award
/// (GetGradeAwardReq), which LevelsCtrl shows.
/// </summary>
public class CopyLevelsCtrl : MonoBehaviour
{
    public GameObject[] stars;
    public GameObject passed;
    public UIButton btn;

    private int copyID;

    void Start()
    {
        btn.SetValueChangedDelegate(delegate(IUIObject obj)
        {
            MusicCtrl1.Instance.PlayButtonSound();
            CMsg_CTG_GetGradeAwardReq req = new CMsg_CTG_GetGradeAwardReq();
            req.m_unCopyId = (uint)copyID;
            NetworkMaster.Instance.SendMsg(req);
        });
    }

    public void SetData(int copyID, uint star, byte state)
    {
        this.copyID = copyID;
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
