/*
 * Loads a prefab named "TextManager" from Resources once, keeps it across scenes and serves its
 * text list by 1-based id. The overloads that take values insert them after '[' markers.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
/// <summary>
/// 负责加载本地文字文件
/// </summary>
public class TextManager : MonoBehaviour
{
    #region LocalFile
    private static TextManager instance;

    public static TextManager Instance
    {
        get
        {
            if (instance == null)
            {
                GameObject textManager_gameObject = (GameObject)GameObject.Instantiate(Resources.Load("TextManager"));
                textManager_gameObject.name = "TextManager";
                instance = textManager_gameObject.GetComponent<TextManager>();
                DontDestroyOnLoad(instance.gameObject);
            }
            return TextManager.instance;
        }
    }

    public enum BaseColor { White = 1, Green, Blue, Violet, Orange }
    public List<string> chinese = new List<string>();
    public List<string> english = new List<string>();
    #endregion
    //得到数据后进行数据替换
    public string GetString(int num, string str)
    {
        // Ids are 1-based, so id 1 reads chinese[0]. The value goes right after the first '[', so
        // "Lv [] reached" with "5" yields "Lv [5] reached"; when there is no '[', the value goes
        // at the start.
        string text = chinese[num - 1];
        text = text.Insert(text.IndexOf("[") + 1, str);
        return text;
    }

    public string GetString(int num)
    {
        // Id 0 means no text and returns an empty string.
        if (num == 0)
        {
            return string.Empty;
        }
        return chinese[num - 1];
    }
   public string GetString(int num, string[] str, int count)
    {
        string text = chinese[num - 1];
        if (count > str.Length)
        {
            return null;
        }
        int tempPos = 0;
        // Each pass searches from just after the previous insertion point, so "[]/[]" with
        // {"3","9"} and count 2 becomes "[3]/[9]".
        for (int i = 0; i < count; i++)
        {
            tempPos = text.IndexOf('[', tempPos);
            text = text.Insert(++tempPos, str[i]);
        }
        return text; 
    }

}
