/*
 * Plays the experience screen: SetData records the old and new experience and levels, builds head
 * models from Resources and starts bar animations. SetPlayerEXP, and SetPetEXP when there is a
 * pet, run every 0.1 seconds. Each tick advances a running total, turns it into a fill fraction
 * for the current level and raises the shown level when the total passes the level's end. SetData
 * also sets endFlag, which the next Update turns into an EndShow call one second later that closes
 * the box through ShowBoxActions.
 */
using UnityEngine;

public class WinEXPCtrl : MonoBehaviour
{
    public string headPath;
    public string petPath;
    public GameObject player;
    public GameObject pet;
    public Transform playerHeadPos;
    public Transform petHeadPos;
    public GameObject playerEXP;
    public GameObject petEXP;
    public TextMesh playerName;
    public TextMesh petName;
    public TextMesh playerLV;
    public TextMesh petLV;
    public TextMesh playerEXPText;
    public TextMesh petEXPText;
    private int oldPlayerEXP;
    private int newPlayerEXP;
    private int oldPetEXP;
    private int newPetEXP;
    private int oldPlayerLV;
    private int newPlayerLV;
    private int oldPetLV;
    private int newPetLV;
    /// <summary>
    /// These fields hold the animation's running level and experience, while the old and new fields
    /// stay fixed as start and target.
    /// </summary>
    private int tempPlayerLV;
    private int tempPetLV;
    private int tempPlayerEXP;
    private int tempPetEXP;
    private int tempAddPlayer;
    private int tempAddPet;

    private GameObject curPlayerHead;
    private GameObject curPetHead;
    private bool havePet = false;
    /// <summary>
    /// Set by SetData and consumed by the next Update, so the one-second close delay counts from
    /// that frame.
    /// </summary>
    private bool endFlag;
    // Use this for initialization
    void Start()
    {

    }
    // Update is called once per frame
    void Update()
    {
        if (endFlag == true)
        {
            endFlag = false;
            Invoke("EndShow", 1f);
        }
    }
    public void SetData(bool isHavePet, int old_PlayerEXP, int add_PlayerEXP, int old_PetEXP, int add_PetEXP, int old_PlayerLV, int new_PlayerLV, int old_PetLV, int New_PetLV)
    {
        havePet = isHavePet;
        oldPlayerEXP = old_PlayerEXP;
        newPlayerEXP = old_PlayerEXP + add_PlayerEXP;
        oldPetEXP = old_PetEXP;
        newPetEXP = old_PetEXP + add_PetEXP;
        oldPlayerLV = old_PlayerLV;
        newPlayerLV = new_PlayerLV;
        oldPetLV = old_PetLV;
        newPetLV = New_PetLV;
        tempPlayerLV = old_PlayerLV;
        tempPetLV = old_PetLV;
        tempPlayerEXP = old_PlayerEXP;
        tempPetEXP = old_PetEXP;
        // Each tick adds a tenth of the gain, truncated: a gain of 25 gives steps of 2, so the bar
        // climbs over about thirteen ticks.
        tempAddPlayer = add_PlayerEXP / 10;
        tempAddPet = add_PetEXP / 10;
        //设置人头
        if (curPlayerHead == null)
        {
            // The player head is built once and reused on later calls, and the name is set only
            // then; the path is headPath followed by m_byJob.
            GameObject flag = Resources.Load(headPath + PlayerDataCtrl.Instance.m_byJob) as GameObject;
            curPlayerHead = Instantiate(flag, playerHeadPos.position, Quaternion.identity) as GameObject;
            curPlayerHead.transform.parent = playerHeadPos;
            curPlayerHead.transform.localPosition = Vector3.zero;
            curPlayerHead.transform.localScale = Vector3.one;
            playerName.text = PlayerDataCtrl.Instance.m_strName;
        }
        playerLV.text = "LV" + oldPlayerLV;
        //设置玩家经验
        playerEXPText.text = "+" + add_PlayerEXP;
        // Cancelling first keeps a repeated SetData from running two player animations at once;
        // the first tick fires immediately.
        if (this.IsInvoking("SetPlayerEXP"))
        {
            this.CancelInvoke("SetPlayerEXP");
        }
        this.InvokeRepeating("SetPlayerEXP", 0f, 0.1f);
        if (isHavePet)
        {
            pet.SetActive(true);
            // Unlike the player head, the pet head is destroyed and rebuilt on every call, so the
            // current pet is always shown.
            if (curPetHead != null)
            {
                Destroy(curPetHead);
            }
            GameObject flag2 = Resources.Load(petPath + PlayerDataCtrl.Instance.curPet.m_unPetID) as GameObject;
            curPetHead = Instantiate(flag2, petHeadPos.position, Quaternion.identity) as GameObject;
            curPetHead.transform.parent = petHeadPos;
            curPetHead.transform.localPosition = Vector3.zero;
            curPetHead.transform.localScale = Vector3.one;
            petName.text = PlayerDataCtrl.Instance.curPet.m_szPetName;
            petLV.text = "LV" + old_PetLV;
            //设置宠物经验
            petEXPText.text = "+" + add_PetEXP;
            if (this.IsInvoking("SetPetEXP"))
            {
                this.CancelInvoke("SetPetEXP");
            }
            this.InvokeRepeating("SetPetEXP", 0f, 0.1f);
        }
        else
        {
            // Without a pet, the pet panel is hidden and no pet animation starts.
            pet.SetActive(false);
        }
        endFlag = true;
    }
    //当前值/总值
    public void ShowEXP(float cur, float total, bool isPlayer)
    {
        if (isPlayer)
        {
            // The fill fraction is the bar's X scale, for example 20 over 50 gives 0.4 of full
            // width.
            playerEXP.transform.localScale = new Vector3(cur / total, 1, 1);
        }
        else
        {
            petEXP.transform.localScale = new Vector3(cur / total, 1, 1);
        }
    }
    public  void SetPlayerEXP()
    {
        // The animation continues until the running total passes the target; the first tick past
        // it cancels the repeat.
        if (tempPlayerEXP <= newPlayerEXP)
        {
            RoleExpTemplate flag = DataManager.GetRoleExpData((uint)tempPlayerLV);
            // The bar is measured from m_nMaxExp over a span of m_nExp: with 100 and 50, a total
            // of 120 fills 20/50 = 0.4 and a total of 150 moves to the next level.
            if (tempPlayerEXP < flag.m_nMaxExp + flag.m_nExp)
            {
                ShowEXP(tempPlayerEXP - flag.m_nMaxExp, flag.m_nExp, true);
                tempPlayerEXP += tempAddPlayer;
            }
            else if (tempPlayerEXP >= flag.m_nMaxExp + flag.m_nExp)
            {
                // Within the target level, the next level's row is applied in the same tick; a
                // total that also passes that row does not advance and levels up again on the next
                // tick.
                tempPlayerLV++;
                playerLV.text = "LV" + tempPlayerLV;
                if (tempPlayerLV <= newPlayerLV)
                {
                    flag = DataManager.GetRoleExpData((uint)tempPlayerLV);
                    if (tempPlayerEXP < flag.m_nMaxExp + flag.m_nExp)
                    {
                        ShowEXP(tempPlayerEXP - flag.m_nMaxExp, flag.m_nExp, true);
                        tempPlayerEXP += tempAddPlayer;
                    }
                }
                else
                {
                    Debuger.Deb.LogError("error");
                }

            }
        }
        else
        {
            this.CancelInvoke("SetPlayerEXP");
        }

    }
    public void SetPetEXP()
    {
        if (tempPetEXP <= newPetEXP)
        {
            PetExpTemplate flag = DataManager.GetPetEXP((byte)tempPetLV);
            if (tempPetEXP < flag.m_Exp + flag.m_unExp)
            {
                ShowEXP(tempPetEXP - flag.m_Exp, flag.m_unExp, false);
                tempPetEXP += tempAddPet;
            }
            else if (tempPetEXP >= flag.m_Exp + flag.m_unExp)
            {
                tempPetLV++;
                petLV.text = "LV" + tempPetLV;
                if (tempPetLV <= newPetLV)
                {
                    flag = DataManager.GetPetEXP((byte)tempPetLV);
                    if (tempPetEXP < flag.m_Exp + flag.m_unExp)
                    {
                        ShowEXP(tempPetEXP - flag.m_Exp, flag.m_unExp, false);
                        tempPetEXP += tempAddPet;
                    }
                }
                else
                {
                    // For the pet, going past newPetLV logs both values and sets the running level
                    // back to newPetLV.
                    Debug.Log(tempPetLV + "      " + newPetLV);
                    tempPetLV = newPetLV;
                }
            }
        }
        else
        {
            this.CancelInvoke("SetPetEXP");
        }

    }
    public void EndShow()
    {
        this.gameObject.GetComponent<ShowBoxActions>().CloseBox(null);
        // Cancelling without a name also stops any bar animation that has not finished within the
        // second.
        CancelInvoke();
    }
}
