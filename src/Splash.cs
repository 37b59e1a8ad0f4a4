/*
 * Shows a splash percentage counter while posting a request for the game notice, then opens
 * level1. The counter climbs one step every 0.05 seconds toward 60. It climbs on toward 100 only
 * after the notice reply arrives and TranslateResult stores it, and reaching exactly 100 triggers
 * the level load once.
 */
using UnityEngine;

public class Splash : MonoBehaviour {
	
	private string NoticeURL = "http://" + NetworkNomarl.InitPath + "/php/demo/gameNotice.php";
	public TextMesh loadingText;
	public int curNum = 0;
	public int targetNum;
	private bool isStart = true;

	void Start () {
		
		Debuger.Deb.IsEnableLog = false;
		
		WWWForm form = new WWWForm();
		form.AddField("hash","YOUR_NOTICE_HASH");
		
		StartCoroutine(HttpMaster.Instance.POST(NoticeURL,form));
		
		Application.runInBackground = true;
		Application.targetFrameRate = 60;
		
		FriendsMsgs.Instance.friendList.Clear();
		
		GameObject go = new GameObject("GlobalData");
		go.AddComponent<GlobalData>();
		
		targetNum = 60;
	}
	
	void Update () {
		
		if (HttpMaster.Instance.isNewResult)
		{
			string result = HttpMaster.Instance.GetResult();
			TranslateResult(result);
		}
		
		loadingText.text = curNum.ToString() + "%";
		
		
		// isStart keeps the level load from repeating on later frames while curNum stays at 100.
		if (curNum == 100 && isStart)
		{
			isStart = false;
			Goto();
		}
		
		if (curNum < targetNum && !IsInvoking("NumToTarget"))
		{
			InvokeRepeating("NumToTarget",0f,0.05f);
		}
		
	}
	
	void Goto()
	{
		Application.LoadLevelAsync("level1");
		CancelInvoke("Goto");
	}
	
	public void TranslateResult(string result)
	{
		PlayerDataCtrl.Instance.gameNotice = result;

		targetNum = 100;
		
		// The handler is called once and then cleared, so a later result does not call it again.
		if (PlayerDataCtrl.Instance.DelUpdateNoticeContent != null)
		{
			PlayerDataCtrl.Instance.DelUpdateNoticeContent();
			PlayerDataCtrl.Instance.DelUpdateNoticeContent = null;
		}
	}
	
	public void NumToTarget()
	{
		if(curNum < targetNum)
		{
			curNum ++;
		}
		else
		{
			CancelInvoke("NumToTarget");
			return;
		}
	}
	
}
