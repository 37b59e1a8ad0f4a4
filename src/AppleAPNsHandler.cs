/*
 * Keeps one persistent handler that stores the push-notification device token it is given as a
 * string. Instance() and Start both make the scene's handler the shared one and keep it across
 * scene loads. OnReceiveToken cleans the raw token, and DeviceToken exposes it.
 */
using UnityEngine;

/// <summary>
/// 苹果通知服务
/// </summary>
public class AppleAPNsHandler : MonoBehaviour
{

	private static AppleAPNsHandler _instance;

	private string deviceToken=string.Empty;

	/// <summary>
	/// Returns the cached instance if there is one, then any handler already in the scene, and only
	/// as a last resort creates a new GameObject that survives scene changes.
	/// </summary>
	public static AppleAPNsHandler Instance()
	{

		if (_instance == null)
		{
			_instance = FindObjectOfType(typeof(AppleAPNsHandler)) as AppleAPNsHandler;
			if (_instance == null)
			{
				var go = new GameObject("AppleAPNsHandler");
				_instance = go.AddComponent<AppleAPNsHandler>();
                DontDestroyOnLoad(_instance.gameObject);
			}
		}
		return _instance;
	}

    public string DeviceToken
	{
		get
		{
			return deviceToken;
		}
		set
		{
			this.deviceToken = value;
		}
	}
	// Use this for initialization
	void Start ()
	{
	    if (this.gameObject != null)
		{
			_instance = this.gameObject.GetComponent<AppleAPNsHandler>();
            DontDestroyOnLoad(this.gameObject);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// 接受成功获取到DeviceToken
	/// </summary>
	/// <param name="token">Token.</param>
	public void OnReceiveToken(string token)
	{
        // Strips angle brackets and every space, so "<ab12 cd34>" becomes "ab12cd34"; Trim then
        // drops any leading or trailing whitespace that is left.
        string formattedToken = token.Replace("<",string.Empty).Replace(">",string.Empty).Replace(" ",string.Empty);
        formattedToken = formattedToken.Trim();
		DeviceToken = formattedToken;
		print("====> Unity Receive DeviceToken :"+DeviceToken);
	}

	/// <summary>
	/// 接受测试消息.
	/// </summary>
	/// <param name="msg">Message.</param>
	public void OnTestReceive(string msg)
	{
		print("====> Unity test receive success : "+msg);
	}
}
