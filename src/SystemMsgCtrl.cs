/*
 * Plays queued broadcast messages as a banner that scrolls left. AddSystemMsg appends a message
 * with its play count to a static list shared by every instance. Update takes the head of the list
 * and plays it that many times through ShowSystemMsg and ShowMsg, then removes it. Start also
 * exposes ShowSystemMsg through PlayerDataCtrl's delegate, which OnDestroy clears.
 */
using UnityEngine;
using System.Collections.Generic;

public class SystemMsgCtrl : MonoBehaviour
{
    public static List<KeyValuePair<string, byte>> msgs = new List<KeyValuePair<string, byte>>();
    private enum ShowParts
    {
        part1,
        part2,
        part3,
        part4,
    }

    public GameObject bg;
    public TextMesh text;

    private ShowParts showParts;

    private bool isShowing = false;
    private Vector3 startPos;
    private Vector3 targetPos;

    private int curPlayCount;
    private bool isCurEnd = true;
    void Start()
    {
        PlayerDataCtrl.Instance.showSystemMsg = new PlayerDataCtrl.ShowSystemMsg(ShowSystemMsg);
        startPos = text.gameObject.transform.position;
        bg.SetActive(false);
    }

    void Update()
    {
        if (msgs.Count != 0 && isShowing == false)
        {
            // A new head loads its count only after the previous one ended. With a count of 2 it
            // plays twice; the third call finds 0, removes it and sets isCurEnd. A count of 0
            // removes it at once.
            if (isCurEnd == true)
            {
                curPlayCount = msgs[0].Value;
                isCurEnd = false;
            }
            ShowSystemMsg(msgs[0].Key, msgs[0].Value);
        }

        if (isShowing)
        {
            ShowMsg();
        }
    }

	void OnDestroy()
	{
		PlayerDataCtrl.Instance.showSystemMsg = null;
	}

    public static void AddSystemMsg(string msg, byte playCount)
    {
        KeyValuePair<string, byte> keyValue = new KeyValuePair<string, byte>(msg, playCount);

        msgs.Add(keyValue);
    }

    public void ShowSystemMsg(string msg, byte count)
    {
        if (curPlayCount > 0)
        {
            text.text = msg;
            text.gameObject.transform.position = startPos;
            isShowing = true;
            showParts = ShowParts.part1;
			curPlayCount--;
			Debuger.Deb.Log("本次广播剩余播放次数：" + curPlayCount);
        }
        else
        {
            msgs.RemoveAt(0);
            isCurEnd = true;
        }
    }


    public void ShowMsg()
    {
        if (showParts == ShowParts.part1)
        {
            bg.SetActive(true);
            // The target lies the text's width plus 640 units left of the start, so the whole text
            // passes before the banner hides.
            targetPos = new Vector3(startPos.x - (text.gameObject.renderer.bounds.size.x + 640), startPos.y, startPos.z);
            showParts = ShowParts.part2;
        }
        else if (showParts == ShowParts.part2)
        {
            // Moves 100 units per second; coming within 1 unit of the target counts as arrival.
            text.gameObject.transform.position = Vector3.MoveTowards(text.gameObject.transform.position, targetPos, Time.deltaTime * 100);
            if (Vector3.Distance(text.gameObject.transform.position, targetPos) < 1)
            {
                showParts = ShowParts.part3;
            }
        }
        else if (showParts == ShowParts.part3)
        {
            bg.SetActive(false);
            isShowing = false;
        }
    }
}
