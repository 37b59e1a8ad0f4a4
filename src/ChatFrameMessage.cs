/*
 * A chat popup that sends typed text to the user whose ID was passed to SetData, and shows a tip
 * when the server confirms the send. Each frame, Update reformats changed input by capping and
 * wrapping it, then copies the result into realString, which the send button reads. The send
 * button and the server-result callback share m_chatGamobject, and each replaces any existing tip
 * before creating a new one. The handler registered in Awake is removed in OnDestroy.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

public class ChatFrameMessage : MWGUIPageMobile 
{
	public UIButton m_btnSend;
	public UIButton m_btnCancel;
	public TextMesh m_text;
	public TextShower m_inputText;

	int m_uID;
	/// <summary>
	/// Holds the last wrapped text, so Update reprocesses only when the input actually changes.
	/// </summary>
	string m_oldStr;

	public TitleTipsDes m_titleTipsPre;
	TitleTipsDes m_titleTips;
	GameObject m_chatGamobject;
	
	public int m_iStringLength = 20;

	protected override void Awake ()
	{
		base.Awake ();

		NetworkHandlerRegistry.Instance.RegistHandler<CMsg_GTC_SendChatMsgRelt>(CMsg_GTC_SendChatMsgReltCallBack);
	}

	private void CMsg_GTC_SendChatMsgReltCallBack(string peerID, CMsg_GTC_SendChatMsgRelt message )
	{
		// Result 1 closes the page and shows tip 535; any other result does nothing.
		if(message.m_byResult == 1)
		{
			Close();
			if(m_chatGamobject != null)
			{
				Destroy(m_chatGamobject);
			}

			m_titleTips = Instantiate(m_titleTipsPre) as TitleTipsDes;
			m_titleTips.transform.position = new Vector3(0, 0, 5100);
			m_titleTips.m_des.text = TextManager.Instance.GetString(535);
			m_chatGamobject = m_titleTips.gameObject;
		}
	}

	public void SetData( string name,int uID )
	{
		m_text.text = TextManager.Instance.GetString(18, new string[] { name }, 1);
		m_uID = uID;
		m_inputText.textMesh.text = string.Empty;
		m_inputText.realString = string.Empty;
	}

	/// <summary>
	/// Ideographs (U+4E00 to U+9FA5) and the listed full-width punctuation count 2, other
	/// characters count 1, and a newline resets the count. With lineWidth 20, ten ideographs reach
	/// 20; the eleventh gives 22 &gt; 20, so "\n" is appended and i -= 1 retries that character on
	/// the new line.
	/// </summary>
	private string StringChangeLine(string originalWord, int lineWidth)
	{
		StringBuilder newWord = new StringBuilder();
		Regex rx = new Regex("[，。；？~！：‘“”’【】（）]");
		//当前字节宽度
		int numStrByte = 0;
		char[] chars = originalWord.ToCharArray();
		for(int i=0; i<chars.Length; i++)
		{
			if(chars[i] == '\n')
			{
				newWord.Append(chars[i]);
				numStrByte = 0;
			}
			else if(chars[i] >= 0x4e00 && chars[i] <= 0x9fa5)
			{
				numStrByte += 2;
				if(numStrByte > lineWidth)
				{
					i -= 1;
					newWord.Append("\n");
					numStrByte = 0;
				}
				else
				{
					newWord.Append(chars[i]);
				}
			}
			else if (rx.IsMatch(chars[i].ToString()))
			{
				numStrByte += 2;
				if(numStrByte > lineWidth)
				{
					i -= 1;
					newWord.Append("\n");
					numStrByte = 0;
				}
				else
				{
					newWord.Append(chars[i]);
				}
			}
			else
			{
				numStrByte += 1;
				if(numStrByte > lineWidth)
				{
					i -= 1;
					newWord.Append("\n");
					numStrByte = 0;
				}
				else
				{
					newWord.Append(chars[i]);
				}
			}
		}
		return newWord.ToString();
	}

	protected override void Start ()
	{
		base.Start ();

		m_btnSend.SetValueChangedDelegate((IUIObject io) =>
		  {
			MusicCtrl1.Instance.PlayButtonSound();
			// Whitespace-only input shows tip 603 instead of sending.
			if(m_inputText.realString.Trim() == string.Empty)
			{
				if(m_chatGamobject != null)
				{
					Destroy(m_chatGamobject);
				}
				m_titleTips = Instantiate(m_titleTipsPre) as TitleTipsDes;
				m_titleTips.transform.position = new Vector3(0, 0, 5100);
				m_titleTips.m_des.text = TextManager.Instance.GetString(603);
				m_chatGamobject = m_titleTips.gameObject;
				return;
			}

			CMsg_CTG_SendChatMsg req = new CMsg_CTG_SendChatMsg();
			req.m_unUId = (uint)m_uID;
			req.msg = m_inputText.realString;
			NetworkMaster.Instance.SendMsg(req);
		  }
		);

		m_btnCancel.SetValueChangedDelegate((IUIObject io) =>
		  {  
			MusicCtrl1.Instance.PlayButtonSound();
			Close();
		  }
		);
	}

	protected override void Update ()
	{
		base.Update ();

		if(m_oldStr != m_inputText.textMesh.text)
		{
			// The 80-character cap applies before wrapping, so the inserted line breaks are not
			// counted against it.
			if(m_inputText.textMesh.text.Length > 80)
			{
				m_inputText.textMesh.text = m_inputText.textMesh.text.Remove(80);
			}
			
			m_inputText.textMesh.text = StringChangeLine(m_inputText.textMesh.text, m_iStringLength);
			m_inputText.realString = m_inputText.textMesh.text;

			m_oldStr = m_inputText.textMesh.text;
		}
	}

	protected override void OnDestroy ()
	{
		base.OnDestroy ();
		// Removes the handler so server results no longer reach this destroyed page.
		NetworkHandlerRegistry.Instance.UnregistHandler<CMsg_GTC_SendChatMsgRelt>(CMsg_GTC_SendChatMsgReltCallBack);
	}
}
