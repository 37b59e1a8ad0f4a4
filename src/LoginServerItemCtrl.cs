/*
 * Controls one row of the server list, with one or two buttons, each with its own server id,
 * ServerMsg and state code. Every frame it redraws the badges: state 1 shows the new marker, 2 the
 * hot marker and any other value neither. Clicking a button stores that server's id and message,
 * clears loginBaseCtrl.isShowServers so LoginCtrl resumes reading HTTP replies, and hides the
 * list.
 */
using UnityEngine;
public class LoginServerItemCtrl : MonoBehaviour
{
	public LoginBaseCtrl loginBaseCtrl;

	public GameObject servers;

	public int ID1;

	public int ID2;

	public UIButton button1;

	public UIButton button2;

	public int state1;

	public int state2;

	public TextMesh text1;

	public TextMesh text2;

	public ServerMsg serverMsg1;

	public ServerMsg serverMsg2;

	public GameObject new1;

	public GameObject hot1;

	public GameObject new2;

	public GameObject hot2;

	/// <summary>
	/// When false, the second button is hidden in Start, but its delegate is still wired.
	/// </summary>
	public bool isDouble = true;

	private void Start()
	{
		if (!isDouble)
		{
			button2.gameObject.SetActive(value: false);
		}
		button1.SetValueChangedDelegate(Button1Click);
		button2.SetValueChangedDelegate(Button2Click);
	}

	private void Update()
	{
		SetStateShow();
	}

	public void SetStateShow()
	{
		new1.SetActive(value: false);
		hot1.SetActive(value: false);
		new2.SetActive(value: false);
		hot2.SetActive(value: false);
		switch (state1)
		{
		case 1:
			new1.SetActive(value: true);
			break;
		case 2:
			hot1.SetActive(value: true);
			break;
		}
		switch (state2)
		{
		case 1:
			new2.SetActive(value: true);
			break;
		case 2:
			hot2.SetActive(value: true);
			break;
		}
	}

	public void Button1Click(IUIObject obj)
	{
		MusicCtrl1.Instance.PlayButtonSound();
		PublicMsg.Instance.serverID = ID1;
		loginBaseCtrl.serverMsg = serverMsg1;
		loginBaseCtrl.isShowServers = false;
		servers.SetActive(value: false);
	}

	public void Button2Click(IUIObject obj)
	{
		MusicCtrl1.Instance.PlayButtonSound();
		PublicMsg.Instance.serverID = ID2;
		loginBaseCtrl.serverMsg = serverMsg2;
		loginBaseCtrl.isShowServers = false;
		servers.SetActive(value: false);
	}
}
