/*
 * Shows the current room's name, ping, player count and player list, refreshing them every three
 * seconds from Update. ON zeroes the timer so the next frame refreshes at once.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Text;
public class SpisokOnline : MonoBehaviour {
	
	
	public Text m_Text;
	public RCC_PhotonManager NM;
	public Text pingT;
	public Text maxplayer;
	public Text roomname;
    public GameObject sampleButton;
    public RectTransform contentPanel;
	public float Timer = 3;
	// Use this for initialization
	void Start () 
	{
		// AllBuffered keeps this RPC on the server, so players who join later also run it.
		GetComponent<PhotonView>().RPC("updateName", PhotonTargets.AllBuffered, PhotonNetwork.playerName);

		Debug.Log(PhotonNetwork.countOfPlayersOnMaster);
	}
	
	public void ON()
	{
		Timer = 0;
	}
	// Update is called once per frame
	void Update () 
	{
		Timer -= Time.deltaTime;
		
		if (Timer <= 0) 
		{
			roomname.text = PhotonNetwork.room.name;
			pingT.text = "Ping: " + PhotonNetwork.GetPing();
			maxplayer.text = "Players: " + PhotonNetwork.playerList.Length.ToString() + "/" + PhotonNetwork.room.maxPlayers.ToString();
			GetComponent<PhotonView>().RPC("updateName", PhotonTargets.AllBuffered, PhotonNetwork.playerName);
			Debug.Log(PhotonNetwork.countOfPlayersOnMaster);
			Timer = 3;
		}
	}

	[PunRPC]
	public void updateName(string name)
	{
		StringBuilder sb = new StringBuilder();
		foreach(PhotonPlayer player in PhotonNetwork.playerList)
		{
			sb.Append(player.ID.ToString() + " " + player.name + "\n");
		}
		
		m_Text.text=sb.ToString();
	}
}
