/*
 * Drives a tap-to-type text field. OnClick opens the touch keyboard and arms isChoose, and Update
 * waits for the keyboard to finish, trims the typed text by one of several length rules, stores it
 * in realString and shows it masked or plain. Each frame, Update also places the caret object just
 * right of the rendered text, hides it once the text runs past pointStart, and toggles the
 * placeholder text. Fields in a groups list share one visible caret, since tapping one hides the
 * others.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using System.Text.RegularExpressions;

public class TextShower : MonoBehaviour
{
    public TextMesh textMesh;

    public GameObject point;

    public Transform pointStart;

    /// <summary>
    /// Holds the unmasked text; textMesh shows either this text or a row of asterisks of equal
    /// length.
    /// </summary>
    public string realString = string.Empty;

    public bool isPassword;

    public bool m_bLength;

    public int m_selLegth = 200;

    public TextMesh startText;

    public int startTextID;

    public List<TextShower> groups = new List<TextShower>();

    public bool isStartShowText;

    public bool isSetLength;

    public OnTouch onTouchDelegate;

    public delegate void OnTouch();

    /// <summary>
    /// Limit applied when isSetLength is on: a character count if isLimitCharacterCount is set,
    /// otherwise a byte count checked by GetStringInNum.
    /// </summary>
    public int TextLength = 30;

    /// <summary>
    /// 是否以字符数作为昵称长度限制，默认为false
    /// </summary>
    public bool isLimitCharacterCount = false;

    /// <summary>
    /// 是否准确的以字符占用的字节大小作为昵称长度限制，默认为false
    /// </summary>
    public bool isAccurateFilterLimit = false;



    /// <summary>
    /// Set by OnClick so that a finished keyboard result is consumed once, then cleared in Update.
    /// </summary>
    bool isChoose;

    bool isStart;

    float pointXSize;

    bool isTouch;

    string strEmpty = string.Empty;

    TouchScreenKeyboard keyboard;

    // Use this for initialization
    void Start()
    {
        pointXSize = point.renderer.bounds.size.x;
        HidePointer();
        if (startText != null)
        {
            startText.gameObject.SetActive(true);
            startText.text = TextManager.Instance.GetString(startTextID);
        }
        SetIfIsPassword();
    }


    /// <summary>
    /// 字符串长度核算
    /// </summary>
    private void AccurateFilterTextLength(ref string text)
    {
         // Byte budget shared with the player-name prefix. With a 3-character ASCII name, the
         // prefix costs 6 and leaves 93; thirty CJK characters then cost 90 and leave 3, so the
         // next character stops the loop and the text is truncated there.
         int maxLength = 99;
         //插入角色名称 参加核算
         text = PlayerDataCtrl.Instance.m_strName + " : " + text;
         char[] c = text.ToCharArray();
         for (int i = 0; i < c.Length; i++)
         {
             if (maxLength > 3)
             {
                 CalcByteLength(ref maxLength, c[i].ToString());
             }
             else
             {
                 text = text.Substring(0, i);
                 Debuger.Deb.Log(i + " 截断后字符串：" + text);
                 break;
             }
         }
         //将角色名称从中剔除
         text = text.Replace(PlayerDataCtrl.Instance.m_strName + " : ", string.Empty);
         Debuger.Deb.Log("处理后的文本：" + text);


    }

    /// <summary>
    /// Charges 3 for a character in the CJK ideograph range or in the listed full-width
    /// punctuation, and 1 for anything else, including other non-ASCII characters.
    /// </summary>
    private void CalcByteLength(ref int curLength, string target)
    {
        Regex reg = new Regex(@"^[\u4e00-\u9fa5]+$");
        bool isMatchChinese = reg.IsMatch(target);
        Regex reg2 = new Regex(@"[，。；？~！：‘“”’【】（）]");
        if (isMatchChinese)
        {
            Debuger.Deb.Log("中文");
            curLength -=3;
        }
        else
        {
            
            bool isMatchChinese2 = reg2.IsMatch(target);
            if (!isMatchChinese2)
            {
                Debuger.Deb.Log("英文 与 半角标点符号");
                curLength -= 1;
            }
            else
            {
                Debuger.Deb.Log("全角标点符号");
                curLength -=3;
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
        //准确的根据字符占用的字节大小来截取
        if (isAccurateFilterLimit)
        {
            // Accurate mode takes the keyboard result only once the keyboard is done and the field
            // is armed; SetIfIsPassword then overwrites the plain text when masking is on.
            if ((null != keyboard && keyboard.done && isChoose))
            {
                Debuger.Deb.Log("键盘完成或正在选中状态");
                string text = keyboard.text;
                AccurateFilterTextLength(ref text);
                realString = text;

                textMesh.text = realString;
                SetIfIsPassword();
                isChoose = false;

            }
        }
        else
        {
            if (null != keyboard)
            {
                string _text = string.Empty;
                if (keyboard.done && isChoose)
                {
                    _text = keyboard.text;
                    // m_bLength is a hard character cap applied before the isSetLength rule, so
                    // both can trim the same input.
                    if (m_bLength && _text.Length > m_selLegth)
                    {
                        Debuger.Deb.Log("超出字符限制");
                        _text = _text.Remove(m_selLegth);
                    }
                    if (isSetLength)
                    {
                        Debuger.Deb.Log("截断字符串");
                         if(isLimitCharacterCount)
                         {
                              if (_text.Length > TextLength)
                              {
                                   realString = _text.Substring(0, TextLength);
                              }
                              else
                              {
                                   realString = _text;
                              }
                         }
                         else
                         {
                              realString = GetStringInNum(_text, TextLength);
                         }
                    }
                    else
                    {
                        realString = _text;
                    }
                    SetIfIsPassword();
                    isChoose = false;
 
                }
            } 
        }

        // The caret sits two caret widths right of the text's world-space right edge. Overflowing
        // text calls HidePointer, which also clears isTouch, so the caret stays hidden until the
        // next OnClick.
        point.transform.position = new Vector3(GetMeshLength()+2*pointXSize,
            pointStart.position.y,
            pointStart.position.z);
        if (textMesh.text != strEmpty)
        {
            if (GetMeshLength() > pointStart.position.x)
            {
                HidePointer();
            }
            else
            {
                if (isTouch)
                {
                    ShowPointer();
                }
            }

            if (startText!=null)
            {
                if (startText.gameObject.activeSelf)
                {
                    startText.gameObject.SetActive(false);
                }
            }
        }
        else
        {
            // The placeholder is restored when the field has no text; its string is fetched again
            // only if it was inactive.
            if (startText != null)
            {
                if (!startText.gameObject.activeSelf)
                {
                    startText.gameObject.SetActive(true);
                    startText.text = TextManager.Instance.GetString(startTextID);
                }
            }
        }


    }

    public void Init()
    {
        pointXSize = point.renderer.bounds.size.x;
        HidePointer();
        // textMesh and realString are reset only when a placeholder exists.
        if (startText != null)
        {
            startText.gameObject.SetActive(true);
            startText.text = TextManager.Instance.GetString(startTextID);
            textMesh.text = string.Empty;
            realString = string.Empty;
        }
    }



    public void SetIfIsPassword()
    {
        if (isPassword)
        {
            int length = realString.Length;
            string xx = new string('*', length);
            textMesh.text = xx;
        }
        else
        {
            textMesh.text = realString;
        }
    }

    public float GetMeshLength()
    {
        // Returns a world-space x coordinate, not a character count, which is why it is compared
        // with pointStart.position.x.
        return textMesh.renderer.bounds.max.x;
    }

    public void OnClick()
    {
        if (onTouchDelegate!=null)
        {
            onTouchDelegate();
        }
        ShowPointer();
        // Hiding the other fields' carets also clears their isTouch, so only this field can show
        // its caret in Update.
        foreach (TextShower other in groups)
        {
            other.HidePointer();
        }
        isStartShowText = false;

        if (startText!=null)
        {
            startText.text = string.Empty;
        }
        isStart = true;

        isChoose = true;

        // The keyboard opens pre-filled with the current text, so editing continues from it rather
        // than starting blank.
        keyboard = TouchScreenKeyboard.Open(realString);

        isTouch = true;
    }

    /// <summary>
    /// 取得输入文本限制大小后的字符串
    /// </summary>
    /// <param name="words">具体文本</param>
    /// <param name="num">限制大小</param>
    public string GetStringInNum(string words, int num)
    {
        string outString = words;

        // Byte counts use Encoding.Default, so the result depends on the platform's default
        // encoding.
        byte[] buffer = System.Text.Encoding.Default.GetBytes(words);
        if (buffer.Length > num)
        {
            int len = words.Length;
            // Shrinks from the end until the prefix fits and does not end on a high surrogate,
            // which keeps surrogate pairs whole. If each character encodes to 2 bytes and num is
            // 5, four characters (8 bytes) shrink to three (6 bytes), then to two (4 bytes).
            while (len > 0 && (char.IsHighSurrogate(words[len - 1]) || System.Text.Encoding.Default.GetByteCount(words.Substring(0, len)) > num))
            {
                len--;
            }
            outString = words.Substring(0, len);
        }

        return outString;
    }

    public void ShowPointer()
    {
        point.renderer.enabled = true;
    }

    public void HidePointer()
    {
        point.renderer.enabled = false;
        isTouch = false;
    }

    public void SetOnTouchDelegate(OnTouch function)
    {
        onTouchDelegate = function;
    }
}
