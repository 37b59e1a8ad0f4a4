/*
 * A lazily created singleton that holds server data: the server count, the selected id, server
 * templates keyed by id, and parallel id and state lists.
 */
using UnityEngine;
using System.Collections.Generic;

public class PublicMsg : MonoBehaviour {
	static PublicMsg instance = null;
	public static PublicMsg Instance
	{
		get
		{
			// The first access creates a GameObject named PublicMsg carrying this component and
			// keeps it across scene loads; instance is assigned only here.
			if (null == instance)
			{
				GameObject go = new GameObject("PublicMsg");
				instance = (PublicMsg)go.AddComponent(typeof(PublicMsg));
				DontDestroyOnLoad(instance);	
			}
			
			return instance;
		}
	}

	public int								serverCounts;
	public int								serverID;
	public Dictionary<int, ServerTemplate>	serverMsgs	= new Dictionary<int, ServerTemplate>();
	public List<int>						ids			= new List<int>();
	public List<int>						states		= new List<int>();

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
}
