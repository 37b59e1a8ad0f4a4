/*
 * Wraps a TextMesh's text to a fixed width: setting originalWord and isChangeLine makes the next
 * Update rewrap once and clear the flag. WarpWord counts CJK ideographs and the listed full-width
 * punctuation as two columns, and every other character as one.
 */
using UnityEngine;
using System.Text;
using System.Text.RegularExpressions;

public class TextChangeLine : MonoBehaviour {

    public int lineWidth;

    public string originalWord;

    public TextMesh tm;

    public bool isChangeLine = true;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // One-shot flag, so wrapping runs only after a caller requests it rather than every frame.
        if (isChangeLine)
        {
            isChangeLine = false;
            tm.text = WarpWord(originalWord,lineWidth);
        }
		
	}

    #region change lines

    /// <summary>
    /// 换行
    /// </summary>
    /// <param name="originalWord">要换行的字符串</param>
    /// <param name="lineWidth">行宽（半角字符数）</param>
    public static string WarpWord(string originalWord, int lineWidth)
    {
        if (string.IsNullOrEmpty(originalWord))
        {
            return string.Empty;
        }
        StringBuilder sb = new StringBuilder();
        Regex reg = new Regex(@"[，。；？~！：‘“”’【】（）]");
        int rowLen = 0;
        char[] charArr = originalWord.ToCharArray();
        // When a character would overflow, the loop appends a newline, resets the count and steps
        // i back so the same character starts the new line. With lineWidth 5, "ab中文c" counts a=1,
        // b=2, 中=4, then 文=6, which is over 5, so the output is "ab中\n文c".
        for (int i = 0; i < charArr.Length; i++)
        {
            //中文
            if (charArr[i] >= 0x4E00 && charArr[i] <= 0x9FA5)
            {
                rowLen += 2;
                if (rowLen > lineWidth)
                {
                    i--;
                    sb.Append("\n");
                    rowLen = 0;
                }
                else
                {
                    sb.Append(charArr[i]);
                }

            }
            //全角标点
            else if (reg.IsMatch(charArr[i].ToString()))
            {
                rowLen += 2;
                if (rowLen > lineWidth)
                {
                    i--;
                    sb.Append("\n");
                    rowLen = 0;
                }
                else
                {
                    sb.Append(charArr[i]);
                }
            }
            else
            {                             
                rowLen++;
                if (rowLen > lineWidth)
                {
                    i--;
                    sb.Append("\n");
                    rowLen = 0;
                }
                else
                {
                    sb.Append(charArr[i]);
                }
                
            }
        }
        return sb.ToString();
    }
    #endregion
}
