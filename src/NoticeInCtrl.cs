/*
 * Shows a game notice in a TextMesh. Each frame it polls PlayerDataCtrl.Instance.gameNotice and
 * renders the first non-empty value once: it expands the <n> and <space> tags, then wraps the text
 * by display width. Chinese characters and the listed full-width punctuation count as 2 and other
 * characters count as 1. The object survives scene loads; the OK button destroys it on the main
 * menu and otherwise only hides the container.
 */
using UnityEngine;
using System;
using System.Text.RegularExpressions;
using System.Text;

public class NoticeInCtrl : MonoBehaviour {
	public UIButton btnTrue;
	public TextMesh tmContent;
	public int lineWidth;
	public GameObject bgPic;
	public GameObject noticeContaier;
	
	/// <summary>
	/// Only ever set to false, so once a notice has been shown, later changes to gameNotice are
	/// ignored.
	/// </summary>
	bool isSetNewMsg = true;
	// Use this for initialization
	void Start () {
		DontDestroyOnLoad(gameObject);
		btnTrue.SetValueChangedDelegate(BtnOkClick);
	}
	
	// Update is called once per frame
	void Update () {
		SetNoticeContent();
	}
	
	public void HideBg(){
		bgPic.SetActive(false);
	}

	private void BtnOkClick(IUIObject obj)
	{
		if(GameMaster.Instance.currentState == GameMaster.CurState.MainMenu)
		{
			Destroy(gameObject);
		}else
		{
			noticeContaier.SetActive(false);
		}
		
	}

	/// <summary>
	/// 设置公告内容
	/// </summary>
	public void SetNoticeContent()
	{
		// An empty gameNotice means the notice has not arrived yet, so polling continues until it
		// is non-empty.
		if (PlayerDataCtrl.Instance.gameNotice != string.Empty && isSetNewMsg){ 
			isSetNewMsg = false;

			// The literal text "null" clears the display instead of showing the word.
			if (PlayerDataCtrl.Instance.gameNotice == "null") {
				tmContent.text = string.Empty;
			} else {
				// Tags are expanded before wrapping, so only the shown text takes up line width.
				string waitHanderWord = WarpWord(AnalyzeNoticeContent(PlayerDataCtrl.Instance.gameNotice),lineWidth);
				tmContent.text = waitHanderWord;
			}
		}
	}

	/// <summary>
	/// 解析文字转为换行
	/// </summary>
	/// <returns>
	/// The notice content.
	/// </returns>
	/// <param name='content'>
	/// Content.
	/// </param>
	private string AnalyzeNoticeContent(string content)
	{
		return content.Replace("<n>", "\n").Replace("<space>", "  ");
	}

	/// <summary>
    /// 行显示的汉字或字母的个数
    /// </summary>
    public static string WarpWord(string originalWord, int lineWidth)
    {   
		StringBuilder sb = new StringBuilder();
        Regex r = new Regex("[，。；？~！：‘“”’【】（）]");

        // Width already used on the current output line.
        int i = 0;
        char[] chars = originalWord.ToCharArray();
        for (int j = 0; j < chars.Length; ++j)
        {
			// 如果是gbk中的汉字
            if (chars[j] >= 0x4E00 && chars[j] <= 0x9FA5) 
            {
				// 每行显示的字母数
                i = i + 2; 
				// 如果i小于lineWidth则把这个字母拼接起来，如果大于就把这个字母添加到下一行
				if (i > lineWidth)
				{
					// Steps back so that the same character is handled again on the new line. For
					// example, with lineWidth 4 and three Chinese characters, i goes 2 then 4, and
					// the third makes 6, so the output is the first two, a newline, then the third
					// at i=2.
					j--;
                    sb.Append("\n"); // 添加换行符到下一行
                    i = 0;
				}else
               	{
                   	sb.Append(chars[j]);
               	}
                
            }
            else if(r.IsMatch(chars[j].ToString()))
            {
                i = i + 2; 
                if (i > lineWidth)
                {
					j--;
                    sb.Append("\n"); // 添加换行符到下一行
                    i = 0;
                }else
                {
                    sb.Append(chars[j]);
                }
            }
            else if (chars[j] == '\n')
            {
                // A newline already in the text starts a new line, so the width count restarts.
                sb.Append(chars[j]);
                i = 0;
            }
            else // 如果不包括上述字符，则print语句填充字符的数量为1
            {
                i = i + 1;
                if (i > lineWidth)
                {
					j--;
                    sb.Append("\n"); // 添加换行符到下一行
                    i = 0;
                }else
                {
                    sb.Append(chars[j]);
                }
            }
        }
        return sb.ToString();
    }
}
