/*
 * Shows a game notice panel. When PlayerDataCtrl holds a non-empty notice, Update copies it into
 * the TextChangeLine once and then stops, and the confirm button hides the panel. The class also
 * carries two text helpers: one turns "<n>" and "<space>" markers into a newline and two spaces,
 * and WarpWord breaks text into lines by a column count.
 */
using UnityEngine;
using System.Text.RegularExpressions;
using System.Text;

public class NoticeCtrl : MonoBehaviour {
	public UIButton btnTrue;
	public TextChangeLine text;
	public bool isStart = true;

	// Use this for initialization
	void Start () {
		// The button is deactivated here and then reactivated by ShowBtn, so it ends up active
		// with its delegate attached.
		btnTrue.gameObject.SetActive(false);
		btnTrue.SetValueChangedDelegate(BtnTrueClick);
		ShowBtn();
		// Keeps the notice panel alive across scene loads.
		DontDestroyOnLoad(this);
	}
	
	// Update is called once per frame
	void Update () {
		if (PlayerDataCtrl.Instance.gameNotice != string.Empty && isStart){
			text.originalWord = PlayerDataCtrl.Instance.gameNotice;
			text.isChangeLine = true;
			
			// Cleared so the notice is copied only once, even if it changes later.
			isStart = false;
		}
	}
	
	public void ShowBtn(){
		btnTrue.gameObject.SetActive(true);
	}
	
	public void BtnTrueClick(IUIObject obj){
		Hide();
	}
	
	public void Hide(){
		gameObject.SetActive(false);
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
		// Counts CJK ideographs in U+4E00 to U+9FA5 and the listed punctuation as two columns, and
		// any other character as one. When a character would push the count past lineWidth, a
		// newline is appended, the count is reset and j is decremented, so the same character
		// starts the next line. With lineWidth 5, "ab中文" counts a=1, b=2, 中=4, and 文 would reach
		// 6, so the output is "ab中\n文". lineWidth must be at least 2 when wide characters occur
		// (at least 1 otherwise), or the same character is retried forever. Newlines already in
		// the text count as one column and do not reset the count.
		StringBuilder sb = new StringBuilder();
        Regex r = new Regex("[，。；？~！：‘“”’【】（）]");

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
