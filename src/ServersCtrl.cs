/*
 * Builds the server list. Update reads one server entry per frame from DataManager, for ids 1 up
 * to the count returned by DataManager.GetServerNum, and stores each as a ServerMsg. Once all
 * entries are read, it fills serverList and then a second list of servers whose name matches a
 * name stored in PlayerPrefs. The quit button clears isShowServers on loginBaseCtrl and hides the
 * panel.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Holds one server's id, address, port, name, state and url, as filled in by ServersCtrl.Update.
/// </summary>
public class ServerMsg{
	public int 		serverID;
	public string	serverIP;
	public int		serverPort;
	public string	serverName;
	public int		serverState;
	public string	url;
}

public class ServersCtrl : MonoBehaviour {
	public LoginBaseCtrl loginBaseCtrl;

	public UIButton		quitBtn;
	public ListCtrl		lastList;
	public ListCtrl 	serverList;
	
	private int			serversNum;
	/// <summary>
	/// Entries are numbered from 1, so reading starts at 1 and finishes after serversNum.
	/// </summary>
	private int 		curNum					= 1;
	private bool		tryGetServerList;
	
	public List<ServerMsg>	serversMsg			= new List<ServerMsg>();
	public List<ServerMsg>	localServersMsg		= new List<ServerMsg>();
	
	// Use this for initialization
	void Start () {
		quitBtn.SetValueChangedDelegate(QuitBtnClick);

		serversNum = DataManager.GetServerNum();
		
		tryGetServerList = true;
		
		Debuger.Deb.Log("serversNum:" + serversNum);
	}

	// Update is called once per frame
	void Update () {
		if (tryGetServerList){
			// With serversNum at 0, the first frame goes straight to filling empty lists. With
			// three servers, frames one to three read the entries and the fourth frame fills the
			// lists.
			if (curNum <= serversNum){
				ServerListTemplate tmp = DataManager.GetServerList((uint)curNum);
				
				string ID = tmp.ID.ToString();
				string IP = tmp.ip.ToString();
				string port = tmp.port.ToString();
				string name = tmp.name.ToString();
				string state = tmp.state.ToString();
				string url = tmp.url.ToString();
				
				ServerMsg SM = new ServerMsg();
				
				// Convert.ToInt32 throws if the stored text is not a number.
				SM.serverID 	= System.Convert.ToInt32(ID);
				SM.serverIP 	= IP;
				SM.serverName	= name;
				SM.serverPort 	= System.Convert.ToInt32(port);
				SM.serverState	= System.Convert.ToInt32(state);
				SM.url 			= url;
				
				serversMsg.Add(SM);
				
				Debuger.Deb.Log("服务器id = " + SM.serverID);
				
				curNum ++;
			}else{
				tryGetServerList = false;
				
				serverList.SetMsg(serversMsg);

				GetLocalServersMsg();
			}
		}
	}
	
	public void GetLocalServersMsg(){
		foreach(ServerMsg msg in serversMsg){
			// A server is added to the recent list only if the name saved under its id key equals
			// its current name. A missing key yields an empty string, which does not match.
			string nameTmp = PlayerPrefs.GetString("SeverID" + msg.serverID.ToString());
			
			if (nameTmp == msg.serverName){
				localServersMsg.Add(msg);
			}
		}
		
		lastList.SetMsg(localServersMsg);
	}

	//退出按钮
	public void QuitBtnClick(IUIObject obj){
		MusicCtrl1.Instance.PlayButtonSound();
		
		// Clearing the flag lets the login panels resume polling for HttpMaster replies.
		loginBaseCtrl.isShowServers = false;

		gameObject.SetActive(false);
	}
}
