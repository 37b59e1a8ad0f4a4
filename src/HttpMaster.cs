/*
 * Lazily created singleton that runs form POSTs as coroutines and hands the reply text to callers
 * by polling. A caller starts POST through StartCoroutine, waits until isNewResult is true, then
 * calls GetResult, which clears the flag and returns the stored text, empty on error. Only one
 * result is held, so a later reply overwrites an unread one.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class HttpMaster : MonoBehaviour
{
    public  bool isNewResult = false;
    private string result = string.Empty;

    private static HttpMaster instance = null;
    public static HttpMaster Instance
    {
        get
        {
            if (instance == null)
            {
                GameObject obj = new GameObject("HttpMaster");
                instance = (HttpMaster)obj.AddComponent(typeof(HttpMaster));
                // Survives scene loads, so the same instance serves every later caller.
                GameObject.DontDestroyOnLoad(instance);
            }
            return instance;
        }
    }
	
	void Start ()
    {
	}
	
	void Update()
    {
	}

    public IEnumerator POST(string url, WWWForm form)
    {
        WWW w = new WWW(url, form);
        yield return w;
        // On error, the error is logged, result is cleared and isNewResult is set, so callers
        // waiting on the flag stop waiting.
        if (w.error != null)
        {
            Debug.LogError(w.error);
            result = string.Empty;
            isNewResult = true;
        }
        else
        {
            result = w.text;
            isNewResult = true;
        }
    }

    public IEnumerator Get(string url)
    {
        WWW w = new WWW(url);
        yield return w;
        if (w.error != null)
        {
        }
    }

    public string GetResult()
    {
        isNewResult = false;
        return result;
    }
}
