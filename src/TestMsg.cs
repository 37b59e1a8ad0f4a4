using UnityEngine;

/// <summary>
/// 聊天消息test
/// </summary>
public class TestMsg : MonoBehaviour
{
	public string msgText;
	// Use this for initialization
	void Start()
	{

	}

	// Update is called once per frame
	void Update()
	{
		if (Input.GetKeyUp(KeyCode.P))
		{
			CMsg_CTG_PlayerGMReq message = new CMsg_CTG_PlayerGMReq();
			// The text typed in the inspector is sent to the server as a GM command when P is
			// released.
			message.m_szGMText = msgText;
			NetworkMaster.Instance.SendMsg(message);
		}
	}
}
