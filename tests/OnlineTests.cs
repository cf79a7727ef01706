/*
 * Exercises connection, lobby, room creation and joining, nickname, players panel, voice and time
 * sync against the in-process PhotonServer, reading status texts, PhotonNetwork state and the
 * server's rooms. A "room" command names a room, its player count, its maximum and a fourth value
 * that shows up as regim. Rooms passed before the connect exist in the lobby. InTheLobby puts them
 * in front of switching MAIN online, connecting to server 1 and waiting 0.04 s. Status returns the
 * _status text, which the tests compare with exact messages after each network step's wait.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Section E: multiplayer on the Photon stand-in server.</summary>
public class OnlineTests
{
    static string Status() { return Play.Get<Text>("RCC_PhotonManager._status").text; }

    /// <summary>
    /// The room commands go first so that the rooms already exist when the connect runs.
    /// </summary>
    static void InTheLobby(params string[] rooms)
    {
        Play.Start(rooms.Concat(new[] { "click MAIN Online", "click RCC_PhotonManager ConnectToServer1", "wait 0.04" }).ToArray());
    }

    [Fact]
    public void ConnectingShowsEachStatusAndListsTheRooms()
    {
        // Right after ConnectToServer1, before any wait, the status shows the connecting message.
        // The lobby message and panelcrR appear only after 0.04 s.
        Play.Start("room Alpha 3 10 1", "room Beta 2 2 0", "click RCC_PhotonManager ConnectToServer1");
        Assert.Equal("Подключение к серверу №1", Status());
        Play.Run("wait 0.04");
        Assert.Equal("Вы подключены к лобби", Status());
        Assert.True(Play.Shown("RCC_PhotonManager.panelcrR"));
        // (6/100) is one more than the 3 + 2 players in the two rooms.
        Assert.Equal("(6/100)", Play.Get<Text>("RCC_PhotonManager.serverinfo").text);
        // Each room becomes an object named after itself, under contentPanel, whose roomC shows
        // count/maximum and whose regim shows the fourth value.
        sozdanie_comnati alpha = Play.Get<sozdanie_comnati>("Alpha"), beta = Play.Get<sozdanie_comnati>("Beta");
        Assert.Equal("3/10", alpha.roomC.text);
        Assert.Equal("1", alpha.regim.text);
        Assert.Equal("2/2", beta.roomC.text);
        Assert.Equal("Alpha", Play.Object("Alpha").GetComponentInChildren<Text>().text);
        Assert.Same(Play.Object("RCC_PhotonManager.contentPanel").transform, Play.Object("Beta").transform.parent);
    }

    [Fact]
    public void BannedPlayerAndForeignAddressAreRefused()
    {
        // banint 1 gives the banned message on server 4, and the room panel stays hidden.
        Play.Start("set RCC_PhotonManager RCC_PhotonManager.banint 1", "click RCC_PhotonManager ConnectToServer4", "wait 0.04");
        Assert.Equal("Вы были забанены на этом сервере", Status());
        Assert.False(Play.Shown("RCC_PhotonManager.panelcrR"));

        // Changing IP2 makes server 2 fail with ExceptionOnConnect, and the status text turns
        // Color(255,0,0).
        Play.Start("set RCC_PhotonManager RCC_PhotonManager.IP2 192.0.2.10", "click RCC_PhotonManager ConnectToServer2", "wait 0.04");
        Assert.Equal("Невозможно подключиться к серверу: ExceptionOnConnect", Status());
        Assert.Equal(new Color(255, 0, 0), Play.Get<Text>("RCC_PhotonManager._status").color);
    }

    [Fact]
    public void CreatedRoomHasTheChosenSizeAndWeatherAndATakenNameFails()
    {
        InTheLobby("room Taken 1 10 0");
        // SnowSet and p2 are chosen, but creating fails because the name Taken already exists.
        Play.Run("click MAIN SnowSet", "click RCC_PhotonManager p2", "click RCC_PhotonManager SetRoomName Taken", "click RCC_PhotonManager Create_Room2", "wait 0.04");
        Assert.Equal("Не удалось создать комнату", Status());

        // The mode is the weather stored when the manager started.
        Play.Run("click RCCCanvasGame InitBehavior", "wait 0.04", "click RCC_PhotonManager p10",
            "click RCC_PhotonManager SetRoomName Mine", "click RCC_PhotonManager Create_Room2", "wait 0.04");
        // p10 yields maxPlayers 20. The mode "2" comes from the weather SnowSet stored, read when
        // the restart starts the manager. The creator is master client, and roomName is hidden.
        Assert.Equal("Вы вошли в комнату", Status());
        Assert.Equal("Mine", PhotonNetwork.room.name);
        Assert.Equal(20, PhotonNetwork.room.maxPlayers);
        Assert.Equal("2", PhotonNetwork.room.CustomProperties["mode"]);
        Assert.True(PhotonNetwork.isMasterClient);
        Assert.False(Play.Shown("RCC_PhotonManager.roomName"));
    }

    [Fact]
    public void JoiningSpawnsTheCarOnlineAFullOrGoneRoomFailsAndDisconnectLeaves()
    {
        InTheLobby("room Full 2 2 0", "room Open 1 10 0");
        // Full already holds 2 of 2, so joining it fails.
        Play.Run("click Full JoinRoom", "wait 0.04");
        Assert.Equal("Не удалось войти в комнату. Комнаты не существует или она заполнена", Status());

        // The car spawned offline before joining gives way to the networked one.
        Play.Run("click RCCCanvasGame SpawnOffline", "click Open JoinRoom", "wait 0.04");
        // Joining Open hides panel_photon and spawns a controllable Gazel with viewID 2001.
        // garageScena and delcartrigger show.
        Assert.Equal("Вы вошли в комнату", Status());
        Assert.False(Play.Shown("RCC_PhotonManager.panel_photon"));
        GameObject car = Play.Object("Gazel(Clone)");
        Assert.True(car.GetComponent<RCC_CarControllerV3>().canControl);
        Assert.Equal(2001, car.GetComponent<PhotonView>().viewID);
        Assert.True(Play.Shown("RCC_PhotonDemo.garageScena") && Play.Shown("RCC_PhotonDemo.delcartrigger"));

        // Disconnect sets both error texts and clears PhotonNetwork.room. Open is left with 1
        // player, its count before the join.
        Play.Run("click RCC_PhotonManager Disconnect", "wait 0.04");
        Assert.Equal("Вы не подключены к серверу или сервер переполнен", Status());
        Assert.Equal("Подключение было прервано", Play.Get<Text>("RCC_PhotonManager.texterror2").text);
        Assert.Null(PhotonNetwork.room);
        Assert.Equal(1, PhotonServer.Find("Open").playerCount);

        // A room is gone once its last player has left.
        Play.Run("click RCC_PhotonManager ConnectToServer1", "wait 0.04", "click RCC_PhotonManager SetRoomName Solo",
            "click RCC_PhotonManager Create_Room2", "wait 0.04", "click RCC_PhotonManager Disconnect", "wait 0.04");
        Assert.Null(PhotonServer.Find("Solo"));
    }

    [Fact]
    public void NicknameIsStoredAndUsedAtTheNextStart()
    {
        // SetPlayerNameFiltr saves the text typed into textget under nickname3, shows chat and
        // hides playerName.
        Play.Start("set RCC_PhotonManager.textget Text.text Vasya", "click RCC_PhotonManager SetPlayerNameFiltr");
        Assert.Equal("Vasya", PlayerPrefs.GetString("nickname3"));
        Assert.True(Play.Shown("RCC_PhotonManager.chat"));
        Assert.False(Play.Shown("RCC_PhotonManager.playerName"));

        // The restart loads the stored nickname into nameT and PhotonNetwork.playerName.
        Play.Run("click RCCCanvasGame InitBehavior", "wait 0.04");
        Assert.Equal("Vasya", Play.Get<Text>("RCC_PhotonManager.nameT").text);
        Assert.Equal("Vasya", PhotonNetwork.playerName);
    }

    [Fact]
    public void PlayersPanelShowsTheRoomPingAndPlayers()
    {
        InTheLobby("room Alpha 2 10 1");
        // The nickname is set before joining Alpha, which holds two players. After 3.1 s the list
        // numbers everyone from 1 (Guest1, Guest2, then this player), each on its own line, and
        // shows 3/10.
        Play.Run("set RCC_PhotonManager.textget Text.text Vasya", "click RCC_PhotonManager SetPlayerNameFiltr",
            "click Alpha JoinRoom", "wait 0.04", "click SpisokOnline SetActive true", "wait 3.1");
        Assert.Equal("1 Guest1\n2 Guest2\n3 Vasya\n", Play.Get<Text>("SpisokOnline.m_Text").text);
        Assert.Equal("Alpha", Play.Get<Text>("SpisokOnline.roomname").text);
        Assert.Equal("Players: 3/10", Play.Get<Text>("SpisokOnline.maxplayer").text);
        Assert.StartsWith("Ping: ", Play.Get<Text>("SpisokOnline.pingT").text);
    }

    [Fact]
    public void VoiceButtonNamesTheSpeakerAndTalksWhileHeld()
    {
        InTheLobby("room Alpha 1 10 1");
        // Pointer-down on VoiceDown creates a VoiceButton clone under contentPanel, labelled with
        // the local player's name, and sets val on the car's DefaultTalkController. Pointer-up
        // clears val.
        Play.Run("click Alpha JoinRoom", "wait 0.04", "click VoiceDown SetActive true", "click VoiceDown onPointerDownRaceButton", "wait 0.04");
        GameObject speaker = Play.Object("VoiceButton(Clone)");
        Assert.Equal(PhotonNetwork.playerName, speaker.GetComponentInChildren<Text>().text);
        Assert.Same(Play.Object("VoiceDown.contentPanel").transform, speaker.transform.parent);
        Assert.True(Play.Get<DefaultTalkController>("Gazel(Clone)").val);

        Play.Run("click VoiceDown onPointerUpRaceButton", "wait 0.04");
        Assert.False(Play.Get<DefaultTalkController>("Gazel(Clone)").val);
    }

    [Fact]
    public void MasterClientSendsBothSkiesTimeAndGruzNetworkSyncsWhenEnabled()
    {
        InTheLobby("room Alpha 1 10 1");
        Play.Run("click Alpha JoinRoom", "wait 0.04");
        // In each buffered call, call[1] is the method name and call[2] its argument array.
        // Joining an existing room leaves no SetTime1 in the buffer.
        Assert.DoesNotContain(PhotonNetwork.room.buffer, call => (string)call[1] == "SetTime1");

        InTheLobby();
        // After creating a room and setting the two sky timelines to 14 and 9, the buffer holds
        // exactly one SetTime1, whose first argument is 14, and a SetTime2 carrying 9.
        Play.Run("click RCC_PhotonManager Create_Room2", "set GetTimePhoton.sky1 uSkyManager.Timeline 14", "set GetTimePhoton.sky2 uSkyManager.Timeline 9", "wait 0.04");
        object[] last = PhotonNetwork.room.buffer.Single(call => (string)call[1] == "SetTime1");
        Assert.Equal(14, ((object[])last[2])[0]);
        Assert.Contains(PhotonNetwork.room.buffer, call => (string)call[1] == "SetTime2" && (int)((object[])call[2])[0] == 9);

        // sinh is set false while GruzNetwork is inactive, and reactivating it sets sinh back to
        // true.
        Play.Run("click GruzNetwork SetActive false", "set GruzNetwork GruzNetwork.sinh false", "click GruzNetwork SetActive true");
        Assert.True(Play.Get<GruzNetwork>("GruzNetwork").sinh);
    }
}
