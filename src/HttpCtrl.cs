/*
 * Fetches a server list once per run: the first Start schedules StartGetServer, which posts a form
 * and retries every two seconds on failure. A successful JSON reply goes to DecodeMsg, which fills
 * PublicMsg.Instance with templates, ids and integer states for server entries 1 to 11.
 */
using UnityEngine;
using System.Collections;
using LitJson;

public class HttpCtrl : MonoBehaviour 
{
	/// <summary>
	/// Static, so only the first instance started schedules the request.
	/// </summary>
	private static bool isStart = true;
	void Start () 
	{
		if (isStart)
		{
			isStart = false;
			InvokeRepeating("StartGetServer",2.0f,2.0f);
		}
	}
	
	void Update () 
	{
		
	}
	
	private void StartGetServer()
	{
		if (IsInvoking("StartGetServer"))
		{
			// Cancelling the repeat leaves one request in flight; retries come only from POST's
			// error branch.
			CancelInvoke("StartGetServer");
		}
		StartCoroutine(POST("http://" + (System.Environment.GetEnvironmentVariable("SERVER_LIST_HOST") ?? "203.0.113.109") + "/php/demo/serverlist.php"));	
	}
	
	private  IEnumerator POST(string url)
	{
        WWWForm form = new WWWForm();
        form.AddField("123",123);
        WWW w = new WWW(url,form);
        yield return w;

        if (w.error != null)
        {
            Debug.LogError("Server list request failed: " + w.error);
            Invoke("StartGetServer", 2.0f);
        }
        else
        {
            JsonData data = JsonMapper.ToObject(w.text);
            DecodeMsg(data);
        }
	}

	public void DecodeMsg(JsonData data)
	{
		for (uint i = 1; i < 12; i++)
		{
			ServerTemplate msg = DataManager.GetServerData(i);
			PublicMsg.Instance.serverMsgs.Add((int)msg.serverID , msg);
			PublicMsg.Instance.ids.Add((int)msg.serverID);
			// Each state is read as a string under "serverState" plus the id, then converted to
			// int.
			string result = (string)data["serverState" + msg.serverID.ToString()];
			PublicMsg.Instance.states.Add(System.Convert.ToInt32(result));
		}
	}
}
