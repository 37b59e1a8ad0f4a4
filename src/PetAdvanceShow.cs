/*
 * Result window that shows a pet's name, model, attack and HP values, aptitudes, and job and
 * quality markers, all filled by SetData. The confirm button and the background collider both run
 * OnEnsureClick. It returns to the attribute screen when SetData was given a PetAttribute, and
 * otherwise closes the box.
 */
using UnityEngine;

public class PetAdvanceShow : MonoBehaviour {

    public UIButton btnEnsure;
    public TextMesh petName;
    public Transform petModelAnchor;
    public GameObject[] qualitys;
    public GameObject[] jobs;
    public TextMesh petAttackNum;
    public TextMesh petHpNum;
    public TextMesh petAttackMaxNum;
    public TextMesh petHpMaxNum;
    public UIButton btnBgCollider;
    GameObject curPetObj;
    PetAttribute manager;
    /// <summary>
    /// One name color per quality, from 1 to 5, stored at indexes 0 to 4.
    /// </summary>
    UnityEngine.Color[] colors = new Color[5];
    public void SetData(SPetInfo info, PetAttribute manager)
    {
        colors[0] = new Color(229 / 255.0f, 229 / 255.0f, 229 / 255.0f); ;
        colors[1] = new Color(101 / 255.0f, 222 / 255.0f, 134 / 255.0f); ;
        colors[2] = new Color(99 / 255.0f, 197 / 255.0f, 254 / 255.0f);
        colors[3] = new Color(211 / 255.0f, 110 / 255.0f, 245 / 255.0f);
        colors[4] = new Color(250 / 255.0f, 131 / 255.0f, 65 / 255.0f);

        if (curPetObj != null)
        {
            Destroy(curPetObj);
        }
        this.manager = manager;
        petName.text = info.m_szPetName;
        // m_unQuality is 1-based, so quality 3 takes colors[2].
        petName.color = colors[info.m_unQuality - 1];
        // The spawned model is stored in curPetObj, so the Destroy above removes it on the next call.
        curPetObj = MelreriaTools.IR(MelreriaTools_PathMgr.PetModelPath + info.m_unPetID.ToString(), petModelAnchor, petModelAnchor.position, false);
        petAttackNum.text = info.m_unAttack.ToString();
        petHpNum.text = info.m_unBlood.ToString();
        petAttackMaxNum.text = info.m_fAttackAptiude.ToString();
        petHpMaxNum.text = info.m_fBloodAptitude.ToString();
        HideAllJob();
        // A template id of 0 falls back to the first job and the first quality marker.
        if (info.m_unTpltID == 0)
        {
            jobs[0].SetActive(true);
            qualitys[0].SetActive(true);
        }
        else
        {
            jobs[info.m_unTpltID - 1].SetActive(true);
            qualitys[info.m_unQuality - 1].SetActive(true);
        }
    }

    /// <summary>
    /// Indexes qualitys using the length of jobs, so qualitys must be at least as long.
    /// </summary>
    public void HideAllJob()
    {
        for (int i = 0; i < jobs.Length; i++)
        {
            jobs[i].SetActive(false);
            qualitys[i].SetActive(false);
        }
    }

    void OnEnsureClick(IUIObject obj)
    {
        MusicCtrl1.Instance.PlayButtonSound();
        if (manager != null)
        {
            manager.BackToAttribute();
        }
        else
        {
            gameObject.GetComponent<ShowBoxActions>().CloseBox(gameObject);
        }
    }
    void Start ()
    {
        btnEnsure.SetValueChangedDelegate(OnEnsureClick);
        btnBgCollider.SetValueChangedDelegate(OnEnsureClick);
	}

    void Update () {
	    
	}
}
