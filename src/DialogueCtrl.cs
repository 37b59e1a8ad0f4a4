using UnityEngine;

/// <summary>
/// Story dialogue of a copy fight, before the fight (isStart) or after the win. The lines are the
/// five slots of the copy's TalkScriptTemplate row, keyed CopyID * 10 + 1 for the opening and
/// CopyID * 10 + 2 for the closing talk. A tap shows the next line; after the last line (or with
/// no row) the dialogue closes and the fight goes on.
/// </summary>
public class DialogueCtrl : MonoBehaviour
{
    public NewGameRunTimeCtrl gameRunTimeCtrl;
    public bool isStart;
    /// <summary>
    /// The slot shown now, 1 to 5.
    /// </summary>
    public int num;

    public UIButton nextBtn;
    public TextMesh nameText;
    public TextMesh talkText;
    /// <summary>
    /// Speaker portraits: TalkType 1 speaks on the left, any other type on the right.
    /// </summary>
    public GameObject leftRole;
    public GameObject rightRole;

    void Start()
    {
        nextBtn.SetValueChangedDelegate(NextClick);
    }

    void NextClick(IUIObject obj)
    {
        MusicCtrl1.Instance.PlayButtonSound();
        ShowText(num + 1);
    }

    public void ShowText(int index)
    {
        num = index;
        TalkScriptTemplate talk = DataManager.GetTalkData((uint)(BoxingDataSeting.Instance.CopyID * 10 + (isStart ? 1 : 2)));
        byte type = 0;
        uint name = 0, text = 0;
        if (talk != null)
        {
            switch (index)
            {
                case 1: type = talk.TalkType1; name = talk.name1; text = talk.TalkText1; break;
                case 2: type = talk.TalkType2; name = talk.name2; text = talk.TalkText2; break;
                case 3: type = talk.TalkType3; name = talk.name3; text = talk.TalkText3; break;
                case 4: type = talk.TalkType4; name = talk.name4; text = talk.TalkText4; break;
                case 5: type = talk.TalkType5; name = talk.name5; text = talk.TalkText5; break;
            }
        }
        // Type 0 is an empty slot and ends the talk.
        if (type == 0)
        {
            EndDialogue();
            return;
        }
        leftRole.SetActive(type == 1);
        rightRole.SetActive(type != 1);
        nameText.text = TextManager.Instance.GetString((int)name);
        talkText.text = TextManager.Instance.GetString((int)text);
    }

    /// <summary>
    /// The object goes away, so PlanesManager can build the closing dialogue later.
    /// </summary>
    void EndDialogue()
    {
        Destroy(gameObject);
        if (gameRunTimeCtrl == null)
        {
            return;
        }
        if (isStart)
        {
            gameRunTimeCtrl.EndStartDialogue();
        }
        else
        {
            gameRunTimeCtrl.EndWinDialogue();
        }
    }
}
