/*
 * Shows a pet's level-up box. SetData swaps in a new pet model under petPos, fills in the name,
 * attack and life text, and has RunSetLevel build one digit picture for each decimal digit of the
 * level. The digit pictures pile up in tempPicList until the OK button's ButtonClick closes the
 * box, destroys them, and unlocks the UI and camera.
 */
using UnityEngine;
using System.Collections.Generic;

public class PetLevelUP : MonoBehaviour
{

    public UIButton m_btnOK;

    /// <summary>
    /// Digit prefabs indexed by their decimal value, so element 0 draws 0 and element 9 draws 9.
    /// </summary>
    public UIPicture[] m_digit = new UIPicture[10];

    private UIPicture m_count1;
    private UIPicture m_count2;
    private UIPicture m_count3;

    public TextMesh petName;

    public TextMesh m_att;

    public TextMesh m_life;
    public Transform anchors;

    /// <summary>
    /// Anchor slots for the level digits: d1 for a one-digit level, s1 and s2 for two digits, and
    /// t1 to t3 for three, in the level's digit order.
    /// </summary>
    public Transform d1;
    public Transform s1;
    public Transform s2;
    public Transform t1;
    public Transform t2;
    public Transform t3;

    UIPicture tempPic;

    public string petBodyIconPath;

    public Transform petPos;

    GameObject petBody;

    List<UIPicture> tempPicList = new List<UIPicture>();

    void Start()
    {
        m_btnOK.SetValueChangedDelegate(ButtonClick);
    }

    void Update()
    {

    }

    public void ButtonClick(IUIObject obj)
    {
        this.gameObject.GetComponent<ShowBoxActions>().CloseBox(null);
        LockUICtrl.Instance.UnlockUI();

        // Digits from every SetData call since the last close are destroyed here, then the list is
        // emptied so they are not destroyed twice.
        foreach (UIPicture tempPic in tempPicList)
        {
            Destroy(tempPic.gameObject);
        }
        tempPicList.Clear();
        if (CameraCtrl.instance != null)
        {
            CameraCtrl.instance.UnLock();
        }
    }

    public void SetData(uint petID,uint level,uint attack,uint blood,string name)
    {
        // Only one pet model exists at a time: the previous one is destroyed before the prefab
        // named by petBodyIconPath plus the ID is loaded.
        if (petBody != null)
        {
            Destroy(petBody);
        }
        GameObject petbody = Resources.Load(petBodyIconPath + petID) as GameObject;
        petBody = Instantiate(petbody, petPos.position, Quaternion.identity) as GameObject;
        petBody.transform.parent = petPos;
        petBody.transform.localPosition = new Vector3(0, 0, 0);
        petBody.transform.localScale = new Vector3(1, 1, 1);


        petName.text = name;
        m_att.text = attack.ToString();
        m_life.text = blood.ToString();
        RunSetLevel((int)level);
    }

    public void RunSetLevel(int level)
    {
        // Digits come from the decimal string. For example, level 27 gives count 2, so '2' goes
        // under s1 and '7' under s2, and each is reset to its slot's origin at unit scale.
        int count = level.ToString().Length;
        for (int i = 0; i < count; i++)
        {
            int index = int.Parse(level.ToString()[i] + "");
            tempPic = Instantiate(m_digit[index]) as UIPicture;
            switch (count)
            {
                case 1:
                    tempPic.transform.parent = d1;
                    break;
                case 2:
                    if (i == 0)
                    {
                        tempPic.transform.parent = s1;
                    }
                    else
                    {
                        tempPic.transform.parent = s2;
                    }
                    break;
                case 3:
                    if (i == 0)
                    {
                        tempPic.transform.parent = t1;
                    }
                    else if (i == 1)
                    {
                        tempPic.transform.parent = t2;
                    }
                    else if (i == 2)
                    {
                        tempPic.transform.parent = t3;
                    }
                    break;
            }
            tempPic.transform.localPosition = Vector3.zero;
            tempPic.transform.localScale = Vector3.one;
            tempPicList.Add(tempPic);
        }
    }
}
