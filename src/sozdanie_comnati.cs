using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One room button of the lobby list. RCC_PhotonManager.romlist names the button after the room and
/// sets the players/max and mode strings, which Start shows; pressing the button joins that room.
/// </summary>
public class sozdanie_comnati : MonoBehaviour
{
    public string roomCString;
    public string regimString;
    public Text roomC;
    public Text regim;

    void Start()
    {
        roomC.text = roomCString;
        regim.text = regimString;
    }

    public void JoinRoom()
    {
        PhotonNetwork.JoinRoom(gameObject.name);
    }
}
