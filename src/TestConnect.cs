/*
 * Connection test: registers a reply handler, initialises protocols, connects to the game server
 * and sends one test message with m_par 10, then pumps the network manager every frame.
 * ProtocolRegister.Init comes before Connect; if connecting fails, Start returns without sending
 * while Update keeps pumping.
 */
using UnityEngine;
/// <summary>
/// 联网test
/// </summary>
public class TestConnect : MonoBehaviour
{
	// Use this for initialization
	void Start()
	{
		NetworkHandlerRegistry.Instance.RegistHandler<GTC_TestMessage>(GTC_TestMessageCallBack);

		ProtocolRegister.Init();
		bool falg = NetworkManager.GetInstanceGS().Connect(NetworkNomarl.InitPath, NetworkNomarl.InitPort);
		if (!falg)
		{
			return;
		}
		CTG_TestMessage message = new CTG_TestMessage();
		message.m_par = 10;
		NetworkManager.GetInstanceGS().SendMsg(message, true);
	}
	public void GTC_TestMessageCallBack(string peerId, GTC_TestMessage message)
	{
	}
	public void OnDestroy()
	{
		NetworkHandlerRegistry.Instance.UnregistHandler<GTC_TestMessage>(GTC_TestMessageCallBack);
	}
	// Update is called once per frame
	void Update()
	{
		NetworkManager.GetInstanceGS().Update();
	}


}
