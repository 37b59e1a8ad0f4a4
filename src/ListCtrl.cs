/*
 * Fills a scroll list of server rows, each row holding two servers, or one in the last row when
 * the count is odd. SetMsg stores the list and works out the row count. The next Update creates
 * every row in a single pass and resets the count on the following frame. Each row is a clone of a
 * template LoginServerItemCtrl, given its server data and back-references.
 */
using UnityEngine;
using System.Collections.Generic;
using Debuger;

public class ListCtrl : MonoBehaviour 
{
    public LoginServerItemCtrl loginServerItemCtrl;
    public LoginBaseCtrl loginBaseCtrl;
    public ServersCtrl serversCtrl;
    UIScrollList scrollList;
    List<ServerMsg> serversMsg = new List<ServerMsg>();

    public int index = 0;
    public int itemCount = 0;

	// Use this for initialization
	void Start () 
    {
        scrollList = gameObject.GetComponent<UIScrollList>();
	}

    // Update is called once per frame
	void Update () 
    {
        // itemCount is non-zero only after SetMsg. index advances by two per paired row: once
        // inside the indexer and once at the end of the loop.
        if (itemCount != 0)
        {
            for (int i = 0; i < itemCount; i++)
            {
                if (index < serversMsg.Count - 1)
                {
                    // Arguments are evaluated left to right, so the first one uses the current
                    // index and the second uses index + 1.
                    CreateOneItem(serversMsg[index], serversMsg[index += 1], true);
                }
                else if (index == serversMsg.Count - 1)
                {
                    CreateOneItem(serversMsg[index], null, false);
                }
                else
                {
                    Deb.Log(gameObject.name + "创建完毕");
                    itemCount = 0;
                }
                index++;
            }
        }
	}

    public void CreateOneItem(ServerMsg sm1, ServerMsg sm2, bool isDouble)
    {
        Deb.Log(gameObject.name + "创建一节");
        // The template is switched on only for the clone, so the clone starts active, and it is
        // switched off again once the row is added.
        loginServerItemCtrl.gameObject.SetActive(true);
        GameObject clone = Instantiate(loginServerItemCtrl.gameObject, Vector3.zero, Quaternion.identity) as GameObject;
        if (isDouble)
        {
            clone.GetComponent<LoginServerItemCtrl>().ID1 = sm1.serverID;
            clone.GetComponent<LoginServerItemCtrl>().ID2 = sm2.serverID;
            clone.GetComponent<LoginServerItemCtrl>().isDouble = isDouble;
            clone.GetComponent<LoginServerItemCtrl>().state1 = sm1.serverState;
            clone.GetComponent<LoginServerItemCtrl>().state2 = sm2.serverState;
            clone.GetComponent<LoginServerItemCtrl>().text1.text = sm1.serverName;
            clone.GetComponent<LoginServerItemCtrl>().text2.text = sm2.serverName;

            clone.GetComponent<LoginServerItemCtrl>().serverMsg1 = sm1;
            clone.GetComponent<LoginServerItemCtrl>().serverMsg2 = sm2;
        }
        else
        {
            clone.GetComponent<LoginServerItemCtrl>().ID1 = sm1.serverID;
            clone.GetComponent<LoginServerItemCtrl>().isDouble = isDouble;
            clone.GetComponent<LoginServerItemCtrl>().state1 = sm1.serverState;
            clone.GetComponent<LoginServerItemCtrl>().text1.text = sm1.serverName;

            clone.GetComponent<LoginServerItemCtrl>().serverMsg1 = sm1;
        }
        clone.GetComponent<LoginServerItemCtrl>().loginBaseCtrl = loginBaseCtrl;
        clone.GetComponent<LoginServerItemCtrl>().servers = serversCtrl.gameObject;
        // scrollList is fetched in Start, which Unity runs before this object's first Update.
        scrollList.AddItem(clone);
        loginServerItemCtrl.gameObject.SetActive(false);
    }

    public void SetMsg(List<ServerMsg> sm)
    {
        serversMsg = sm;
        // Rounds the row count up: 5 servers give 5 / 2 + 1 = 3 rows, 4 give 2, and an empty list
        // gives 0, so no rows are made.
        int num = sm.Count % 2;
        if (num == 1)
        {
            itemCount = sm.Count / 2 + 1;
        }
        else
        {
            itemCount = sm.Count / 2;
        }
    }

}
