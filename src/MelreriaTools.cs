using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

/// <summary>
/// Shared helpers: IR (instantiate a prefab, by Resources path or object, under a parent), prices,
/// sorting, quality colours and prompt texts.
/// </summary>
public static class MelreriaTools
{
    public static GameObject IR(string path)
    {
        return UnityEngine.Object.Instantiate(Resources.Load(path)) as GameObject;
    }

    public static GameObject IR(string path, Transform parent, Vector3 pos)
    {
        return IR(path, parent, pos, false);
    }

    /// <summary>
    /// With isLocalPos the position is taken in the parent's space, otherwise in world space.
    /// </summary>
    public static GameObject IR(string path, Transform parent, Vector3 pos, bool isLocalPos)
    {
        return Place(IR(path), parent, pos, isLocalPos);
    }

    public static GameObject IR(GameObject prefab, Transform parent, Vector3 pos)
    {
        return IR(prefab, parent, pos, false);
    }

    public static GameObject IR(GameObject prefab, Transform parent, Vector3 pos, bool isLocalPos)
    {
        return Place(UnityEngine.Object.Instantiate(prefab) as GameObject, parent, pos, isLocalPos);
    }

    public static GameObject IR(GameObject prefab, Transform parent, Vector3 pos, Quaternion rot)
    {
        return Place(UnityEngine.Object.Instantiate(prefab, pos, rot) as GameObject, parent, pos, false);
    }

    /// <summary>
    /// Places at localPos under the parent; with isResetScale the local scale becomes one, so the
    /// parent's scale alone sizes the object.
    /// </summary>
    public static GameObject IRbyLocalPos(string path, Transform parent, Vector3 localPos, bool isResetScale)
    {
        GameObject go = IR(path, parent, localPos, true);
        if (isResetScale)
        {
            go.transform.localScale = Vector3.one;
        }
        return go;
    }

    private static GameObject Place(GameObject go, Transform parent, Vector3 pos, bool isLocalPos)
    {
        go.transform.parent = parent;
        if (isLocalPos)
        {
            go.transform.localPosition = pos;
        }
        else
        {
            go.transform.position = pos;
        }
        return go;
    }

    /// <summary>
    /// Crystals for count units at rate crystals per unit, rounded up: 1000 gold at 1/300 is 4.
    /// </summary>
    public static int CalcExchangeRate(int count, float rate)
    {
        return Mathf.CeilToInt(count * rate);
    }

    public static int CalcNeedCrystal(int count, int price)
    {
        return count * price;
    }

    /// <summary>
    /// Seconds since 1970-01-01 UTC, as text (a payment order's time stamp).
    /// </summary>
    public static string GetTimeSpan()
    {
        return ((long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds).ToString();
    }

    /// <summary>
    /// Reorders the dictionary by value, ascending or descending; enumerating it afterwards gives
    /// that order.
    /// </summary>
    public static void DicSort<TV>(Dictionary<int, TV> dic, bool isAscending)
    {
        List<KeyValuePair<int, TV>> list = new List<KeyValuePair<int, TV>>(dic);
        list.Sort((a, b) => isAscending ? Comparer<TV>.Default.Compare(a.Value, b.Value) : Comparer<TV>.Default.Compare(b.Value, a.Value));
        dic.Clear();
        foreach (KeyValuePair<int, TV> kv in list)
        {
            dic.Add(kv.Key, kv.Value);
        }
    }

    /// <summary>
    /// Quicksorts files[left..right] newest first, so the oldest files end up at the back.
    /// </summary>
    public static void FilesQuickSortByCreateTime(FileInfo[] files, int left, int right)
    {
        if (left >= right)
        {
            return;
        }
        FileInfo pivot = files[left];
        int i = left;
        int j = right;
        while (i < j)
        {
            while (i < j && files[j].CreationTime <= pivot.CreationTime)
            {
                j--;
            }
            files[i] = files[j];
            while (i < j && files[i].CreationTime >= pivot.CreationTime)
            {
                i++;
            }
            files[j] = files[i];
        }
        files[i] = pivot;
        FilesQuickSortByCreateTime(files, left, i - 1);
        FilesQuickSortByCreateTime(files, i + 1, right);
    }

    /// <summary>
    /// Colours the text by quality (1 white to 5 orange); with isSetText it also writes the
    /// quality's name (texts 1015 to 1019). Other values change nothing.
    /// </summary>
    public static void SetQualityColor(byte quality, TextMesh tm, bool isSetText)
    {
        Color[] colors = { Color.white, Color.green, new Color(0.1137255f, 0.5019608f, 0.6980392f, 1f),
            new Color(0.5019608f, 0f, 0.5019608f, 1f), new Color(0.972549f, 0.3490196f, 0f, 1f) };
        if (quality < (byte)TextManager.BaseColor.White || quality > (byte)TextManager.BaseColor.Orange)
        {
            return;
        }
        if (isSetText)
        {
            tm.text = TextManager.Instance.GetString(1014 + quality);
        }
        tm.color = colors[quality - 1];
    }

    /// <summary>
    /// Shows text textID as the floating prompt.
    /// </summary>
    public static void ShowPw(int textID)
    {
        GlobalTextMaster.Instance.ShowText(TextManager.Instance.GetString(textID), true);
    }

    /// <summary>
    /// Same, with str put after the text's first '['.
    /// </summary>
    public static void ShowPw(int textID, string str)
    {
        GlobalTextMaster.Instance.ShowText(TextManager.Instance.GetString(textID, str), true);
    }
}
