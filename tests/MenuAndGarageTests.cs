/*
 * Covers menu, currency, garage and car-spawn behaviour by issuing click, set, stay and wait
 * commands through Play, then reading components and PlayerPrefs or ObscuredPrefs keys. Each test
 * opens with Play.Start for a fresh game with reset statics, and later Play.Run calls continue in
 * that game. A restart inside a test is a click on InitBehavior of RCCCanvasGame followed by a
 * short wait. Quitting, scene loading and page opening are checked through Host.QuitRequested or
 * the console text that Play returns.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using Xunit;

/// <summary>Section A: menu, currency, garage and cars.</summary>
public class MenuAndGarageTests
{
    [Fact]
    public void OfflineUndoesWhatOnlineSet()
    {
        // Online sets MAIN.online, shows the online garage trigger and hides the offline buttons.
        // The Offline click must undo these, and the asserts after it check them one by one.
        Play.Start("click MAIN Online");
        Assert.True(Play.Get<MAIN>("MAIN").online);
        Assert.True(Play.Shown("MAIN.GarageTriggerOnline"));
        Assert.False(Play.Shown("MAIN.buttonsOffline[0]"));

        Play.Run("click MAIN Offline");
        Assert.False(Play.Get<MAIN>("MAIN").online);
        Assert.False(Play.Shown("MAIN.GarageTriggerOnline"));
        Assert.True(Play.Shown("MAIN.GarageTriggerOffline"));
        Assert.True(Play.Shown("MAIN.buttonsOffline[0]"));
        Assert.False(Play.Shown("MAIN.buttonsOnline[1]"));
    }

    [Fact]
    public void BalanceIsShownSavedAndChargedForTheGarage()
    {
        // valuta is set to 3000 and saved with SaveRP. The two balance texts use different
        // formats: RP:3000 without a space, RP: 3000 with one.
        Play.Start("set MAIN MAIN.valuta 3000", "click MAIN SaveRP", "wait 0.1");
        Assert.Equal("RP:3000", Play.Get<UnityEngine.UI.Text>("MAIN.textrp").text);
        Assert.Equal("RP: 3000", Play.Get<UnityEngine.UI.Text>("MAIN.textrp2").text);

        // No balance check: 3000 becomes -2000.
        Play.Run("click MAIN EnterGarageRP", "wait 0.1");
        // valuta is read from ObscuredPrefs after the wait, so the charge has been saved, not only
        // held on MAIN. textrp shows the negative value too.
        Assert.Equal(-2000, ObscuredPrefs.GetInt("valuta"));
        Assert.Equal("RP:-2000", Play.Get<UnityEngine.UI.Text>("MAIN.textrp").text);
    }

    [Fact]
    public void MenuButtonsLoadTheSceneQuitAndOpenThePage()
    {
        // OnClick on MenuLoadLevel with its default fields puts online back to false and does not
        // request a quit.
        Play.Start("click MAIN Online", "click MenuLoadLevel OnClick", "wait 0.1");
        Assert.False(Play.Get<MAIN>("MAIN").online);
        Assert.False(Host.QuitRequested);

        // OpenVK prints the page it opens. Level 5 makes the click try build index 5, which cannot
        // be loaded here, so the load message is checked. Exit true then makes the same click
        // request a quit.
        string output = Play.Run("click WebMain OpenVK", "set MenuLoadLevel MenuLoadLevel.Level 5", "click MenuLoadLevel OnClick",
            "set MenuLoadLevel MenuLoadLevel.Exit true", "click MenuLoadLevel OnClick");
        Assert.Contains("OpenURL: https://vk.com/obnevan", output);
        Assert.Contains("Scene with build index: 5 couldn't be loaded", output);
        Assert.True(Host.QuitRequested);
    }

    [Fact]
    public void SpawnPutsOnePlayerCarAtTheSpawnPointWithCameraAndDashboard()
    {
        // With no car chosen, the spawn creates index 0, the Gazel, at (100,1,100), one unit above
        // the garage spawn point, turned 90°. The car is controllable, and the camera and the 3D
        // dashboard are bound to it.
        Play.Start("click RCCCanvasGame SpawnOffline", "wait 0.1");
        GameObject car = Play.Object("Gazel(Clone)");
        Assert.Equal(new Vector3(100, 1, 100), car.transform.position);
        Assert.Equal(90f, car.transform.eulerAngles.y, 3);
        Assert.True(car.GetComponent<RCC_CarControllerV3>().canControl);
        Assert.Same(car.transform, Play.Get<RCC_Camera>("MainCamera").playerCar);
        Assert.Same(car.GetComponent<RCC_CarControllerV3>(), Play.Get<RCC_DashboardInputs>("RCC_UIDashboardDisplay3D").carController);
        Assert.True(Play.Shown("RCC_PhotonDemo.garageScena"));
        Assert.False(Play.Shown("RCC_PhotonDemo.jobpanel"));

        // After ExitGarage and a Kamaz selection, the second spawn replaces the Gazel: exactly one
        // car controller remains, at (0,1,50), and jobpanel and garageScena swap.
        Play.Run("click RCCCanvasGame ExitGarage", "click RCCCanvasGame SelectVehicle 1", "click RCCCanvasGame SpawnOffline", "wait 0.1");
        Assert.Null(Play.Object("Gazel(Clone)"));
        Assert.Single(Object.FindObjectsOfType<RCC_CarControllerV3>());
        Assert.Equal(new Vector3(0, 1, 50), Play.Object("Kamaz(Clone)").transform.position);
        Assert.True(Play.Shown("RCC_PhotonDemo.jobpanel"));
        Assert.False(Play.Shown("RCC_PhotonDemo.garageScena"));
    }

    [Fact]
    public void ChosenCarIsSavedAndItsPanelAloneShows()
    {
        // SelectVehicle 2 with panelOb shows panel3 and hides panel1. SaveSelectedCar stores 2 and
        // leaves garage at 0.
        Play.Start("click RCCCanvasGame SelectVehicle 2", "click CarPanel panelOb", "click RCCCanvasGame SaveSelectedCar");
        Assert.True(Play.Shown("CarPanel.panel3"));
        Assert.False(Play.Shown("CarPanel.panel1"));
        Assert.Equal(2, PlayerPrefs.GetInt("SaveSelectedCar"));
        Assert.Equal(0, PlayerPrefs.GetInt("garage"));
    }

    [Fact]
    public void ExitGarageAtStartSendsAnUnownedCarBackOnly()
    {
        // The Niva (index 3) is car1 of the shop.
        Play.Start("click RCCCanvasGame SelectVehicle 3", "click RCCCanvasGame SaveSelectedCar", "click RCCCanvasGame ExitGarage",
            "wait 5.2", "click RCCCanvasGame InitBehavior", "wait 0.1");
        // With saved index 3 and car1 not owned, the exit followed by a restart 5.2 s later leaves
        // garage at 1 and the spawn point back in the garage.
        Assert.Equal(1, Play.Get<RCC_PhotonDemo>("RCCCanvasGame").garage);
        Assert.Equal(new Vector3(100, 0, 100), Play.Object("RCC_PhotonDemo.spawnPoint").transform.position);

        // Once car1 is set in ObscuredPrefs, the same sequence keeps garage at 0 and the outside
        // spawn point.
        ObscuredPrefs.SetInt("car1", 1);
        Play.Run("click RCCCanvasGame ExitGarage", "click RCCCanvasGame SpawnOffline", "wait 0.1", "click RCCCanvasGame InitBehavior", "wait 0.1");
        Assert.Equal(0, Play.Get<RCC_PhotonDemo>("RCCCanvasGame").garage);
        Assert.Equal(new Vector3(0, 1, 50), Play.Object("RCC_PhotonDemo.spawnPoint").transform.position);
    }

    [Fact]
    public void GarageExitAndEntryMoveTheSpawnPointAndExitSavesThePoseAtOnce()
    {
        // An ExitGarage 0.02 s after the spawn moves the spawn point to (0,0,50), stores garage 0,
        // shows the dashboard and has already written PosX 100, the car's x.
        Play.Start("click RCCCanvasGame SpawnOffline", "click RCCCanvasGame ExitGarage", "wait 0.02");
        Assert.Equal(new Vector3(0, 0, 50), Play.Object("RCC_PhotonDemo.spawnPoint").transform.position);
        Assert.Equal(0, PlayerPrefs.GetInt("garage"));
        Assert.True(Play.Shown("RCC_UIDashboardDisplay3D"));
        Assert.Equal(100f, PlayerPrefs.GetFloat("PosX"));

        Play.Run("click RCCCanvasGame EnterGarage");
        Assert.Equal(new Vector3(100, 0, 100), Play.Object("RCC_PhotonDemo.spawnPoint").transform.position);
        Assert.Equal(1, PlayerPrefs.GetInt("garage"));
    }

    [Fact]
    public void GaragePicksAreStoredAndAppliedToTheCarInTheGarage()
    {
        // Setcolor3 and Setkuzov7 are stored, and the stay in garage applies them: the texcar and
        // texcar2 textures at index 3 end up on matcar and matdetal2.
        Play.Start("click RCCCanvasGame SpawnOffline", "wait 0.1", "click Garage Setcolor3", "click Garage Setkuzov7", "stay Gazel(Clone) garage");
        Assert.Equal(3, PlayerPrefs.GetInt("colorGazel"));
        SkriptCar gazel = Play.Get<SkriptCar>("Gazel(Clone)");
        Assert.Equal("Gazel.texcar[3]", gazel.matcar.GetTexture("_MainTex").name);
        Assert.Equal("Gazel.texcar2[3]", gazel.matdetal2.GetTexture("_MainTex").name);
        // The car paints its own copy of the material, not the prefab's.
        Assert.Null(Resources.Load<GameObject>("PhotonVehicles/Gazel").GetComponent<SkriptCar>().mcar.GetComponent<Renderer>().sharedMaterial.GetTexture("_MainTex"));
        // Body 7 shows parts 1 and 4.
        Assert.True(Play.Shown("Gazel.dopkm[1]") && Play.Shown("Gazel.dopkm[4]"));
        Assert.False(Play.Shown("Gazel.dopkm[0]"));

        // With colorS set to colorKamaz, Setcolor2 paints the Kamaz's matcar blue.
        Play.Run("click RCCCanvasGame SelectVehicle 1", "click RCCCanvasGame SpawnOffline", "wait 0.1",
            "set Garage Garage.colorS colorKamaz", "click Garage Setcolor2", "stay Kamaz(Clone) garage");
        Assert.Equal(Color.blue, Play.Get<SkriptCar>("Kamaz(Clone)").matcar.color);
    }

    [Fact]
    public void BehaviourIsSetAndTheSceneReloadedOnlyForAKnownIndex()
    {
        // Index 3 is applied as Drift, and the InitBehavior reload puts online back to false.
        // Index 6 leaves Drift in place and online true, so that index neither changes the
        // behaviour nor reloads.
        Play.Start("click MAIN Online", "click RCCCanvasGame SelectBehavior 3", "click RCCCanvasGame InitBehavior", "wait 0.1");
        Assert.Equal(RCC_Settings.BehaviorType.Drift, RCC_Settings.Instance.behaviorType);
        Assert.False(Play.Get<MAIN>("MAIN").online);

        Play.Run("click MAIN Online", "click RCCCanvasGame SelectBehavior 6", "click RCCCanvasGame InitBehavior", "wait 0.1");
        Assert.Equal(RCC_Settings.BehaviorType.Drift, RCC_Settings.Instance.behaviorType);
        Assert.True(Play.Get<MAIN>("MAIN").online);

        Play.Run("click RCCCanvasGame Quit");
        Assert.True(Host.QuitRequested);
    }

    [Fact]
    public void PoseIsSavedEveryFiveSecondsAndTheReloadedSceneSpawnsThere()
    {
        // After 3 s the car is moved to (30,0,40). The 8 s that follow cover a save, so the
        // restart stores Restart 1 and spawns at that pose.
        Play.Start("wait 3", "click RCCCanvasGame ExitGarage", "click RCCCanvasGame SpawnOffline", "wait 0.1",
            "set Gazel(Clone) Transform.position 30,0,40", "wait 8", "click RCCCanvasGame InitBehavior", "wait 0.1");
        Assert.Equal(1, PlayerPrefs.GetInt("Restart"));
        Assert.Equal(new Vector3(30, 0, 40), Play.Object("RCC_PhotonDemo.spawnPoint").transform.position);

        // 5.1 s is just over one five-second period, enough for the new pose (60,0,70) to be saved
        // before the next restart.
        Play.Run("click RCCCanvasGame SpawnOffline", "wait 0.1", "set Gazel(Clone) Transform.position 60,0,70", "wait 5.1",
            "click RCCCanvasGame InitBehavior", "wait 0.1");
        Assert.Equal(new Vector3(60, 0, 70), Play.Object("RCC_PhotonDemo.spawnPoint").transform.position);

        // SavePosition places CurrentPlayerPosition1 at the saved pose, and resetcars moves it to
        // (10,0,10).
        Play.Run("click SavePosition SetActive true", "wait 0.1");
        Assert.Equal(new Vector3(60, 0, 70), Play.Object("SavePosition.CurrentPlayerPosition1").transform.position);
        Play.Run("click SavePosition resetcars");
        Assert.Equal(new Vector3(10, 0, 10), Play.Object("SavePosition.CurrentPlayerPosition1").transform.position);
    }

    [Fact]
    public void ShopSellsACarOnlyForEnoughRp()
    {
        // 2999 is one below car3's price of 3000: the error panel shows, nothing is bought and the
        // balance is untouched. Obnovlenie runs before the purchase in both cases.
        Play.Start("set MAIN MAIN.valuta 2999", "click MAIN SaveRP", "click SelectCarJob Obnovlenie", "click SelectCarJob car3buy");
        Assert.True(Play.Shown("SelectCarJob.panelerror"));
        Assert.Equal(0, ObscuredPrefs.GetInt("car3"));
        Assert.Equal(2999, ObscuredPrefs.GetInt("valuta"));

        // A balance equal to the price is enough.
        Play.Start("set MAIN MAIN.valuta 3000", "click MAIN SaveRP", "click SelectCarJob Obnovlenie", "click SelectCarJob car3buy");
        // Exactly 3000 buys car3, zeroes valuta, hides zamok[2] and but3, and shows but4.
        Assert.False(Play.Shown("SelectCarJob.panelerror"));
        Assert.Equal(1, ObscuredPrefs.GetInt("car3"));
        Assert.Equal(0, ObscuredPrefs.GetInt("valuta"));
        Assert.False(Play.Shown("SelectCarJob.zamok[2]"));
        Assert.False(Play.Shown("SelectCarJob.but3"));
        Assert.True(Play.Shown("SelectCarJob.but4"));
    }
}
