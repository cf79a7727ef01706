/*
 * Connects to one of four configured Photon servers, lists the rooms in the lobby, creates rooms
 * with a player limit and a mode property, and reports each step in the _status text. Start picks
 * a random room name and player name, replaces the name with a stored nickname when one exists,
 * and loads the ban flag and mode from PlayerPrefs. After a connect call, Photon invokes the On...
 * callbacks by name. Joining the lobby shows the room panel and fills the room list; joining a
 * room calls RCC_PhotonDemo.SpawnOnline and hides the connection panel.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class RCC_PhotonManager : MonoBehaviour
{
    public RCC_PhotonDemo rccpdemo;
    // Room name
    public String room = "Room";
    /// <summary>
    /// Passed with the chosen IP, Port and AppVersion to ConnectToMaster; Photon only puts clients
    /// with matching AppID and AppVersion together.
    /// </summary>
    public String AppID = string.Empty;
    public String AppVersion = "1.0";
    public GameObject chat;
    public InputField playerName;
    public InputField roomName;
    public string mode;
    public RectTransform contentPanel;                        //Panel that holds the sample button
    public GameObject sampleButton;                          //The button sampleButton
    public Text _status;
    public GameObject panel_photon;
    public Text nameT;
    public GameObject panelcrR;
    /// <summary>
    /// Player limit used by Create_Room2. Start and p6 set it to 10, p2 sets it to 2, and p10 and
    /// p20 set it to 20.
    /// </summary>
    public byte maxP;
    /// <summary>
    /// After Start, p2, p6 or p10, exactly one of pb2, pb6 and pb10 is active, marking the current
    /// limit choice.
    /// </summary>
    public GameObject pb2;
    public GameObject pb6;
    public GameObject pb10;
    /// <summary>
    /// Loaded from PlayerPrefs in Start and turned into the mode string that Create_Room2 stores on
    /// new rooms.
    /// </summary>
    public int pogodaR;
    public int Port = 5055;
    public string IP1;
    public string IP2;
    public string IP3;
    public string IP4;
    public string nick;
    public Text serverinfo;
    public Text texterror2;
    /// <summary>
    /// A nonzero value loaded from PlayerPrefs stops each ConnectToServer method before it calls
    /// ConnectToMaster.
    /// </summary>
    int banint;
    public Text textget;

    public bool _make;

    private void Start()
    {
        banint = PlayerPrefs.GetInt("banint");
        // Integer Random.Range excludes its upper bound, so names run from Room1 to Room999.
        room = "Room" + UnityEngine.Random.Range(1, 1000);
        maxP = 10;
        pb2.gameObject.active = false;
        pb6.gameObject.active = true;
        pb10.gameObject.active = false;
        pogodaR = PlayerPrefs.GetInt("pogodaR");
        mode = pogodaR.ToString();
        nameT.text = "Player" + UnityEngine.Random.Range(1, 1000);
        PhotonNetwork.playerName = nameT.text;

        nick = PlayerPrefs.GetString("nickname3");

        // GetString returns an empty string for a missing key, so only a saved nickname replaces
        // the random name such as Player42.
        if (nick != string.Empty)
        {
            PhotonNetwork.playerName = PlayerPrefs.GetString("nickname3");
            nameT.text = PlayerPrefs.GetString("nickname3");
        }



    }



    /// <summary>
    /// The four ConnectToServer methods differ only in the address they pass. The result arrives
    /// later through OnConnectedToPhoton or OnFailedToConnectToPhoton.
    /// </summary>
    public void ConnectToServer1()
    {
        _status.color = Color.black;
        print("Подключение к серверу");
        _status.text = "Подключение к серверу №1";
        if (banint == 0)
        {
            PhotonNetwork.ConnectToMaster(IP1, Port, AppID, AppVersion);
        }
        else
        {
            _status.text = "Вы были забанены на этом сервере";
        }
    }

    public void ConnectToServer2()
    {
        _status.color = Color.black;
        print("Подключение к серверу");
        _status.text = "Подключение к серверу №2";
        if (banint == 0)
        {
            PhotonNetwork.ConnectToMaster(IP2, Port, AppID, AppVersion);
        }
        else
        {
            _status.text = "Вы были забанены на этом сервере";
        }
    }

    public void ConnectToServer3()
    {
        _status.color = Color.black;
        print("Подключение к серверу");
        _status.text = "Подключение к серверу №3";
        if (banint == 0)
        {
            PhotonNetwork.ConnectToMaster(IP3, Port, AppID, AppVersion);
        }
        else
        {
            _status.text = "Вы были забанены на этом сервере";
        }
    }

    public void ConnectToServer4()
    {
        _status.color = Color.black;
        print("Подключение к серверу");
        _status.text = "Подключение к серверу №4";
        if (banint == 0)
        {
            PhotonNetwork.ConnectToMaster(IP4, Port, AppID, AppVersion);
        }
        else
        {
            _status.text = "Вы были забанены на этом сервере";
        }
    }






    public void p2()
    {
        maxP = 2;
        pb2.gameObject.active = true;
        pb6.gameObject.active = false;
        pb10.gameObject.active = false;
    }

    public void p6()
    {
        maxP = 10;
        pb2.gameObject.active = false;
        pb6.gameObject.active = true;
        pb10.gameObject.active = false;
    }

    public void p10()
    {
        maxP = 20;
        pb2.gameObject.active = false;
        pb6.gameObject.active = false;
        pb10.gameObject.active = true;
    }

    /// <summary>
    /// Changes only maxP and leaves the pb indicators as they were.
    /// </summary>
    public void p20()
    {
        maxP = 20;
    }




    /// <summary>
    /// Adds one copy of sampleButton under contentPanel for each room in the lobby list, filled
    /// with the room's name, player count, limit and mode. Buttons already there are left in place,
    /// and the inner loop runs once per room.
    /// </summary>
    public void romlist()
    {


        serverinfo.text = "(" + PhotonNetwork.countOfPlayers.ToString() + "/100)";

        RoomInfo[] rooms = PhotonNetwork.GetRoomList();

        foreach (RoomInfo game in rooms) {

            for (int i = 0; i < 1; i++)
            {
                GameObject newButton = GameObject.Instantiate(sampleButton);
                newButton.GetComponentInChildren<Text>().text = game.name;
                newButton.name = game.name;
                newButton.GetComponent<sozdanie_comnati>().roomCString = game.playerCount + "/" + game.maxPlayers;
                // Lobby room lists carry mode only because Create_Room2 names it in
                // CustomRoomPropertiesForLobby.
                newButton.GetComponent<sozdanie_comnati>().regimString = (string)game.CustomProperties["mode"];
                newButton.transform.SetParent(contentPanel, false);

            }

        }

    }

    public void SetRoomName(string roomName)
    {

        room = roomName;
    }





    /// <summary>
    /// Success arrives through OnCreatedRoom and then OnJoinedRoom, which spawns the car; failure
    /// arrives through OnPhotonCreateRoomFailed. A duplicate room name fails there.
    /// </summary>
    public void Create_Room2()
    {

        ExitGames.Client.Photon.Hashtable CustomGamemodeProperties = new ExitGames.Client.Photon.Hashtable() { { "mode", mode } };
        string[] propertiesForLobby = new string[] { "mode" };

        RoomOptions roomops = new RoomOptions()
        {
            IsVisible = true,
            IsOpen = true,
            maxPlayers = maxP,
            CustomRoomPropertiesForLobby = propertiesForLobby,
            CustomRoomProperties = CustomGamemodeProperties
        };

        // Creating room with CreateRoom(). Players will be connected automatically after its creation.
        PhotonNetwork.CreateRoom(room, roomops, TypedLobby.Default);
        print("Создаём комнату и подключаемся к ней");

        roomName.gameObject.SetActive(false);
    }

    public void Disconnect()
    {
        _status.color = Color.black;
        PhotonNetwork.Disconnect();
    }



    /// <summary>
    /// Stores the name from textget under nickname3, which Start reads on the next launch, then
    /// shows chat and hides the name field.
    /// </summary>
    public void SetPlayerNameFiltr()
    {
        PhotonNetwork.playerName = textget.text;
        PlayerPrefs.SetString("nickname3", textget.text);
        chat.SetActive(true);
        nameT.text = textget.text;
        playerName.gameObject.SetActive(false);
    }


    void OnConnectedToPhoton()
    {
        _status.text = "Вы подключены к серверу";
    }

    /// <summary>
    /// Runs after any disconnect, including one requested through Disconnect.
    /// </summary>
    void OnDisconnectedFromPhoton()
    {
        _status.text = "Вы не подключены к серверу или сервер переполнен";
        _status.color = new Color(255.0f, 0.0f, 0f);
        texterror2.text = "Подключение было прервано";
        texterror2.gameObject.active = true;

    }

    void OnFailedToConnectToPhoton(StatusCode status)
    {
        _status.text = "Невозможно подключиться к серверу: " + status;
        _status.color = new Color(255.0f, 0.0f, 0f);
    }

    void OnJoinedLobby()
    {
        _status.text = "Вы подключены к лобби";
        panelcrR.gameObject.active = true;
        romlist();

    }
    void OnCreatedRoom()
    {
        _status.text = "Комната создана";

    }

    /// <summary>
    /// The car is created with PhotonNetwork here, only once the room has been joined.
    /// </summary>
    void OnJoinedRoom()
    {
        _status.text = "Вы вошли в комнату";
        rccpdemo.SpawnOnline();
        panel_photon.gameObject.active = false;

    }
    void OnLeftRoom()
    {
        _status.text = "Вы покинули комнату";

    }
    void OnPhotonCreateRoomFailed()
    {
        _status.text = "Не удалось создать комнату";
        _status.color = new Color(255.0f, 0.0f, 0f);

    }
    void OnPhotonJoinRoomFailed()
    {
        _status.text = "Не удалось войти в комнату. Комнаты не существует или она заполнена";
        _status.color = new Color(255.0f, 0.0f, 0f);

    }






}
