/*
 * Runs a small private-chat dialog for one target player. SetData fills in the target's name and
 * ID, and Update re-wraps the typed text into lines whenever it changes. Send posts the message to
 * the server. The dialog closes, and a confirmation tip appears, only when the server replies with
 * result 1.
 */
using System;
using System.Text;
using System.Text.RegularExpressions;
using UnityEngine;

public class ChatFrame : MWGUIPageMobile
{
	public UIButton m_btnSend;
	public UIButton m_btnCancel;
	public TextMesh m_text;
	public TextShower m_inputText;

	public TitleTipsDes m_titleTipsPre;
	private TitleTipsDes m_titleTips;
	private GameObject m_chatGamobject;
	/// <summary>
	/// Set by SetData and sent as the message's target ID. SetData must run before Send is pressed.
	/// </summary>
	private int m_uID;

	/// <summary>
	/// Holds the last wrapped text, so Update re-wraps only after the user edits.
	/// </summary>
	private string m_oldStr;
    /// <summary>
    /// Line width in units, where ideographs and the listed full-width punctuation count 2 and
    /// other characters count 1.
    /// </summary>
    public int lineWidth = 20;
	public int textTotalLength = 10; 

    protected override void Awake()
    {
        base.Awake();
		NetworkHandlerRegistry.Instance.RegistHandler<CMsg_GTC_SendChatMsgRelt>(CMsg_GTC_SendChatMsgReltCallBack);
    }

	private void CMsg_GTC_SendChatMsgReltCallBack(string peerID, CMsg_GTC_SendChatMsgRelt message)
	{
		// Any result other than 1 leaves the dialog open without a message.
		if (message.m_byResult == 1)
		{
			GetComponent<ShowBoxActions>().CloseBox(gameObject);
			if (m_chatGamobject != null)
			{
				Destroy(m_chatGamobject);
			}

			// Any earlier tip is destroyed first, so at most one tip from this page exists. The
			// new tip is placed at world position (0, 0, 5100).
			m_titleTips = Instantiate(m_titleTipsPre) as TitleTipsDes;
			m_titleTips.transform.position = new Vector3(0, 0, 5100);
			m_titleTips.m_des.text = TextManager.Instance.GetString(535);
			m_chatGamobject = m_titleTips.gameObject;
		}
	}

	public void SetData(string name, int uID)
	{
		// Text 18 is formatted with the target's name as its one argument.
		string[] content = { name };
		m_text.text = TextManager.Instance.GetString(18, content, 1);
		m_uID = uID;

		//清空聊天信息
		m_inputText.textMesh.text = string.Empty;
		m_inputText.realString = string.Empty;
	}

	private string StringChangeLine(string originalWord, int lineWidth)
	{  
		// Builds the wrapped text by adding each character's width. When a character would push
		// the running width past lineWidth, a newline is added, the width resets to 0, and i--
		// makes the loop handle the same character again on the new line. With lineWidth 20, ten
		// ideographs fill a line, and an 11th would reach 22, so it starts the next line.
		StringBuilder sb = new StringBuilder();  
		
		Regex reg = new Regex("[，。；？~！：‘“”’【】（）]");
		//长度计数  
		int tempWidth = 0;  

		char[] achar = originalWord.ToCharArray();  		
		
		for (int i = 0; i < achar.Length; i++)
		{  
			// This range stops at U+9FA5, so it is narrower than the one AddFriend uses.
			if (achar[i] >= 0x4e00 && achar[i] <= 0x9FA5)  
			{  
				//加入中文字符宽为两个字节  
				tempWidth += 2;  
				if (tempWidth > lineWidth)
				{  
					i--;
					sb.Append("\n");  
					tempWidth = 0;  
				}  
				else  
				{  
					sb.Append(achar[i]);  
				}  
			}
			//中文标点符号
			else if(reg.IsMatch(achar[i].ToString()))
			{
				//加入特殊符号宽为两个字节
				tempWidth += 2;  
				if (tempWidth > lineWidth)
				{  
					i--;
					sb.Append("\n");  
					tempWidth = 0;  
				}  
				else  
				{  
					sb.Append(achar[i]);  
				}  
			}
			else  
			{  
				//其他字符宽为一个字节
				tempWidth += 1;  
				if (tempWidth > lineWidth)
				{  
					i--;
					sb.Append("\n");  
					tempWidth = 0;  
				}  
				else  
				{  
					sb.Append(achar[i]);  
				}  
			}  
		}
		return sb.ToString();
	}
	protected override void Start()
	{
		base.Start();

		m_btnSend.SetValueChangedDelegate(delegate(IUIObject io)
		{
			MusicCtrl1.Instance.PlayButtonSound();
			
			// A blank or whitespace-only message shows text 603 and sends nothing.
			if (m_inputText.realString.Trim() == string.Empty)
			{
				GlobalTextMaster.Instance.ShowText(TextManager.Instance.GetString(603), true);
			}
			else
			{
				CMsg_CTG_SendChatMsg msg = new CMsg_CTG_SendChatMsg();
				// The stored int ID is sent as a uint.
				msg.m_unUId = (uint)m_uID;
				msg.msg = m_inputText.realString;
				NetworkMaster.Instance.SendMsg(msg);
			}
		});

		m_btnCancel.SetValueChangedDelegate(delegate(IUIObject io)
		{
			MusicCtrl1.Instance.PlayButtonSound();
			GetComponent<ShowBoxActions>().CloseBox(gameObject);
		});
	}

    protected override void Update()
    {
        base.Update();

		//控制聊天行数
		if (m_oldStr != m_inputText.textMesh.text)
		{
			// Exceeding textTotalLength is only logged. The text is not cut.
			if(m_inputText.textMesh.text.Length > textTotalLength)
			{
				Debuger.Deb.Log("截断文本 " + m_inputText.textMesh.text);
			}

			// Existing newlines are removed before wrapping again, so earlier breaks do not pile
			// up as the text is edited.
			m_inputText.textMesh.text = StringChangeLine(m_inputText.textMesh.text.Replace("\n", string.Empty), lineWidth);
			m_inputText.realString = m_inputText.textMesh.text;
			// The wrapped text is stored, so next frame's comparison matches until the user types
			// again.
			m_oldStr = m_inputText.textMesh.text;
		}

    }

	protected override void OnDestroy()
	{
		base.OnDestroy();

		// Removes the handler registered in Awake.
		NetworkHandlerRegistry.Instance.UnregistHandler<CMsg_GTC_SendChatMsgRelt>(CMsg_GTC_SendChatMsgReltCallBack);
	}
}
