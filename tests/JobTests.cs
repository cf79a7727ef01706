/*
 * Drives delivery-job scenarios through Play's command strings, then checks saved keys, shown
 * objects and printed output. Most tests begin with OnTheRoad, which selects a car, leaves the
 * garage and spawns it offline, so that the clone the later trigger commands name (Gazel, Kamaz or
 * Bus for indexes 0, 1 and 2) exists. Play.Start begins a fresh game with static fields reset,
 * while Play.Run continues the same game, so the order of Start and Run calls decides what state
 * an assertion sees. Rewards are compared with the rpcar fields read from the JobGlobal component
 * on MAIN, and achievements are looked for in the captured console text.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine;
using Xunit;

/// <summary>Section C: delivery jobs, with a car spawned on the road.</summary>
public class JobTests
{
    /// <summary>
    /// Starts a fresh game and puts car index car on the road. SelectVehicle has to come before
    /// SpawnOffline, because that is how the spawn knows which car to create. The short wait
    /// follows the spawn, as every spawn in these tests does, before anything looks up the clone.
    /// </summary>
    static void OnTheRoad(int car)
    {
        Play.Start("click RCCCanvasGame SelectVehicle " + car, "click RCCCanvasGame ExitGarage", "click RCCCanvasGame SpawnOffline", "wait 0.1");
    }

    [Fact]
    public void DeliveryStartsAndItsFinishPaysTheReward()
    {
        OnTheRoad(0);
        // Before any job the first car1 marker is shown, and the finish at the end expects it to
        // be back.
        Assert.True(Play.Shown("JobGlobal.car1[0]"));
        // Entering StartJobTrigger with the Gazel clone starts the job: rabota becomes 1, and
        // gruzO[1] and panel1 appear.
        Play.Run("enter Gazel(Clone) StartJobTrigger");
        Assert.Equal(1, PlayerPrefs.GetInt("rabota"));
        Assert.True(Play.Shown("Gazel.gruzO[1]") && Play.Shown("JobGlobal.panel1"));

        // A car spawned again while the job runs gets its destination back.
        Play.Run("click RCCCanvasGame SpawnOffline", "wait 0.1");
        Assert.True(Play.Shown("JobGlobal.car1_2"));
        // The respawn builds a new Gazel clone, so gruzO[0] is checked on that clone. The job
        // state is expected to carry over to it.
        Assert.True(Play.Shown("Gazel.gruzO[0]"));

        Play.Run("enter Gazel(Clone) FinishJobTrigger");
        // The reward is read from rpcar1 and cast to int. Equality with valuta depends on this
        // fresh game having paid nothing before, so it means exactly one payment.
        Assert.Equal((int)Play.Get<JobGlobal>("MAIN").rpcar1, ObscuredPrefs.GetInt("valuta"));
        Assert.True(Play.Shown("JobGlobal.panelFinsih"));
        // After the finish, the destination and cargo are hidden, the start marker is back and
        // rabota is 0, so a new job could start.
        Assert.False(Play.Shown("JobGlobal.car1_2") || Play.Shown("Gazel.gruzO[0]"));
        Assert.True(Play.Shown("JobGlobal.car1[0]"));
        Assert.Equal(0, PlayerPrefs.GetInt("rabota"));
    }

    [Fact]
    public void WithSpeedTriggerOnlyASlowCarFinishes()
    {
        OnTheRoad(1);
        // At speed 20.5 the finish is ignored: valuta stays 0 and rabota stays 1, so the job is
        // still open.
        Play.Run("enter Kamaz(Clone) StartJobTrigger", "set Kamaz(Clone) RCC_CarControllerV3.speed 20.5", "enter Kamaz(Clone) FinishJobTrigger");
        Assert.Equal(0, ObscuredPrefs.GetInt("valuta"));
        Assert.Equal(1, PlayerPrefs.GetInt("rabota"));

        // At speed 20 the same trigger pays rpcar3, so the tested boundary is 20 accepted and 20.5
        // refused. The achievement is searched only in the output of this Run.
        string output = Play.Run("set Kamaz(Clone) RCC_CarControllerV3.speed 20", "enter Kamaz(Clone) FinishJobTrigger");
        Assert.Equal((int)Play.Get<JobGlobal>("MAIN").rpcar3, ObscuredPrefs.GetInt("valuta"));
        Assert.Contains("achievement ACHIEVEMENT_SAMOSVAL_ID", output);
    }

    [Fact]
    public void EachFinishAdvancesTheRouteAndTheLastStopPays()
    {
        OnTheRoad(2);
        // The route button celbus11 is clicked before the start trigger. Each later
        // FinishJobTrigger hides the current cel11 point, shows the next one and increments ost.
        Play.Run("click MAIN celbus11", "enter Bus(Clone) StartJobTrigger");
        Assert.True(Play.Shown("JobGlobal.starttrigger11") == false && Play.Shown("JobGlobal.cel11[0]"));
        Play.Run("enter Bus(Clone) FinishJobTrigger");
        Assert.False(Play.Shown("JobGlobal.cel11[0]"));
        Assert.True(Play.Shown("JobGlobal.cel11[1]"));
        Assert.Equal(1, PlayerPrefs.GetInt("ost"));

        // After four finishes in all, valuta is still 0. The fifth finish below pays rpcar11,
        // resets ost to 0, prints the bus achievement and leaves cel11[4] hidden.
        Play.Run("enter Bus(Clone) FinishJobTrigger", "enter Bus(Clone) FinishJobTrigger", "enter Bus(Clone) FinishJobTrigger");
        Assert.Equal(0, ObscuredPrefs.GetInt("valuta"));
        string output = Play.Run("enter Bus(Clone) FinishJobTrigger");
        Assert.Equal((int)Play.Get<JobGlobal>("MAIN").rpcar11, ObscuredPrefs.GetInt("valuta"));
        Assert.Equal(0, PlayerPrefs.GetInt("ost"));
        Assert.Contains("achievement ACHIEVEMENT_BUS_ID", output);
        Assert.False(Play.Shown("JobGlobal.cel11[4]"));
    }

    [Fact]
    public void RouteButtonsAndPointChoicesShowTheChosenMarkerOnly()
    {
        // Spawn 12 is set directly on JobGlobal. The route button celbus12_3 stores 2 in celcar12,
        // and SpawnCelPanel shows only that route's first marker.
        Play.Start("set MAIN JobGlobal.spawn 12", "click MAIN celbus12_3", "click MAIN SpawnCelPanel");
        Assert.Equal(2, ObscuredPrefs.GetInt("celcar12"));
        Assert.True(Play.Shown("JobGlobal.cel12_3[0]"));
        Assert.False(Play.Shown("JobGlobal.cel12_1[0]"));

        // Route buttons only act before the first stop.
        Play.Run("set MAIN JobGlobal.ost 1", "click MAIN celbus12_1");
        // With ost at 1 the celbus12_1 click changes nothing, and celcar12 keeps 2.
        Assert.Equal(2, ObscuredPrefs.GetInt("celcar12"));

        // With spawn 6, the choice Ovoshi3 shows only cel6[2] and finishtrig6, again the choice's
        // number minus one. RP then pays rpcar6_3.
        Play.Run("set MAIN JobGlobal.spawn 6", "click MAIN SpawnCelPanel", "click MAIN Ovoshi3");
        Assert.True(Play.Shown("JobGlobal.cel6[2]") && Play.Shown("JobGlobal.finishtrig6"));
        Assert.False(Play.Shown("JobGlobal.cel6[0]") || Play.Shown("JobGlobal.cel6[3]"));
        Play.Run("click MAIN RP");
        Assert.Equal((int)Play.Get<JobGlobal>("MAIN").rpcar6_3, ObscuredPrefs.GetInt("valuta"));

        // Spawn 27 uses the cel26 points and the celcar26 key. Here kvasFinish4 alone, without
        // SpawnCelPanel, stores 3 and shows cel26[3].
        Play.Run("set MAIN JobGlobal.spawn 27", "click MAIN kvasFinish4");
        Assert.True(Play.Shown("JobGlobal.cel26[3]"));
        Assert.Equal(3, ObscuredPrefs.GetInt("celcar26"));
    }

    [Fact]
    public void ShopStockIsRefilledAndEachDeliveryTakesFromIt()
    {
        // TovarPlus on spawn 2 sets tovar to 6000. One RP delivery takes 1000 from it, pays rpcar2
        // and writes the new stock, 5000, into text2_9.
        Play.Start("set MAIN JobGlobal.spawn 2", "click MAIN TovarPlus");
        Assert.Equal(6000, ObscuredPrefs.GetInt("tovar"));
        Play.Run("click MAIN RP");
        Assert.Equal(5000, ObscuredPrefs.GetInt("tovar"));
        Assert.Equal((int)Play.Get<JobGlobal>("MAIN").rpcar2, ObscuredPrefs.GetInt("valuta"));
        Assert.Equal("5000", Play.Get<UnityEngine.UI.Text>("JobGlobal.text2_9").text);

        // An empty stock pays nothing and shows the error.
        Play.Start("set MAIN JobGlobal.spawn 2", "click MAIN RP");
        // This is a new Play.Start without TovarPlus, so the stock is empty.
        Assert.Equal(0, ObscuredPrefs.GetInt("valuta"));
        Assert.True(Play.Shown("JobGlobal.Panel_error2"));

        // After a restart the stock stored before it is taken from.
        Play.Start("set MAIN JobGlobal.spawn 28", "click MAIN TovarPlus", "click MAIN rabotaotmena", "click RCCCanvasGame InitBehavior",
            "wait 0.1", "set MAIN JobGlobal.spawn 28", "click MAIN RP");
        // Spawn 28 keeps its stock under its own key, tovar28. The delivery after the InitBehavior
        // restart still pays rpcar28 and leaves 2000 there.
        Assert.Equal(2000, ObscuredPrefs.GetInt("tovar28"));
        Assert.Equal((int)Play.Get<JobGlobal>("MAIN").rpcar28, ObscuredPrefs.GetInt("valuta"));

        // Spawn 28 with body 1 (the UAZ) is no shop delivery: it pays without the stock's error.
        Play.Start("set MAIN JobGlobal.spawn 28", "set MAIN JobGlobal.kuzov 1", "click MAIN RP");
        Assert.Equal((int)Play.Get<JobGlobal>("MAIN").rpcar1_uaz, ObscuredPrefs.GetInt("valuta"));
        Assert.False(Play.Shown("JobGlobal.Panel_error2"));
    }

    [Fact]
    public void CancelHidesTheJobResetsTheRouteAndPaysNothing()
    {
        OnTheRoad(2);
        // One finish moves the route to its second point. RabotaOtmena on the Bus then hides
        // cel11[1] and puts ost and rabota back to 0 without paying.
        Play.Run("enter Bus(Clone) StartJobTrigger", "enter Bus(Clone) FinishJobTrigger", "click Bus(Clone) RabotaOtmena");
        Assert.False(Play.Shown("JobGlobal.cel11[1]"));
        Assert.Equal(0, PlayerPrefs.GetInt("ost"));
        Assert.Equal(0, PlayerPrefs.GetInt("rabota"));
        Assert.Equal(0, ObscuredPrefs.GetInt("valuta"));

        // Spawn 35 shares the cel7 points of spawns 7 and 8.
        Play.Start("set MAIN JobGlobal.spawn 35", "click MAIN SpawnCelPanel", "click MAIN sklad2");
        Assert.True(Play.Shown("JobGlobal.cel7[1]") && Play.Shown("JobGlobal.finishtrig7"));
        // rabotaotmena clicked on MAIN hides both the chosen point and its finish trigger.
        Play.Run("click MAIN rabotaotmena");
        Assert.False(Play.Shown("JobGlobal.cel7[1]") || Play.Shown("JobGlobal.finishtrig7"));
    }

    [Fact]
    public void StationFillsTheTankAndTheBaseTurnsCarCollisionsOff()
    {
        OnTheRoad(0);
        // With Benzin at 10, one stay on Zapravka adds 0.02 (10 → 10.02, compared to 3 decimals)
        // and shows zvukzapravka. At 60 the sound is hidden.
        Play.Run("set Gazel(Clone) RCC_CarControllerV3.Benzin 10", "stay Gazel(Clone) Zapravka");
        Assert.Equal(10.02f, Play.Get<RCC_CarControllerV3>("Gazel(Clone)").Benzin, 3);
        Assert.True(Play.Shown("Gazel.zvukzapravka"));
        Play.Run("set Gazel(Clone) RCC_CarControllerV3.Benzin 60", "stay Gazel(Clone) Zapravka");
        Assert.False(Play.Shown("Gazel.zvukzapravka"));

        // The layer indexes are looked up by name so that Physics can be asked about the
        // Car/Carismine pair.
        int car = LayerMask.NameToLayer("Car"), mine = LayerMask.NameToLayer("Carismine");
        // Entering baza turns collisions between the two layers off and colors the go TextMesh a
        // translucent green. Leaving turns them back on.
        Play.Run("enter Gazel(Clone) baza");
        Assert.True(Physics.GetIgnoreLayerCollision(car, mine));
        Assert.Equal(new Color(0, 1, 0, 0.4f), Play.Get<TextMesh>("Gazel.go").color);
        Play.Run("exit Gazel(Clone) baza");
        Assert.False(Physics.GetIgnoreLayerCollision(car, mine));

        // With "green" set the collisions stay off.
        Play.Run("click CollisionOnOff CollOff", "click RCCCanvasGame SpawnOffline", "wait 0.1", "enter Gazel(Clone) baza", "exit Gazel(Clone) baza");
        // After CollOff, a respawn and an enter and exit of baza, the pair is still ignored.
        Assert.True(Physics.GetIgnoreLayerCollision(car, mine));
    }

    [Fact]
    public void JobPropsReactToTheirTriggersAndSwitches()
    {
        // EnterT is followed by 62.9 s, when eksOn and panel are shown. After 0.2 s more (63.1 in
        // total) eksOn is hidden and eks shown, so the switch falls between those two times.
        Play.Start("click SkriptEks EnterT", "wait 62.9");
        Assert.True(Play.Shown("SkriptEks.eksOn") && Play.Shown("SkriptEks.panel"));
        Play.Run("wait 0.2");
        Assert.False(Play.Shown("SkriptEks.eksOn"));
        Assert.True(Play.Shown("SkriptEks.eks"));

        // KuzovTrigger's entry enables the kuzov Animator and hides pesokstatic. Deactivating
        // StopAnimKuz and Kuzpesanim reverses both on AnimKuz1, while Kuzpesanim's own pesokstatic
        // stays hidden.
        Play.Run("enter KuzovTrigger StartJobTrigger");
        Assert.True(Play.Get<Animator>("AnimKuz1.kuzov").enabled);
        Assert.False(Play.Shown("AnimKuz1.pesokstatic"));
        Play.Run("click StopAnimKuz SetActive false", "click Kuzpesanim SetActive false");
        Assert.False(Play.Get<Animator>("AnimKuz1.kuzov").enabled);
        Assert.True(Play.Shown("AnimKuz1.pesokstatic"));
        Assert.False(Play.Shown("Kuzpesanim.pesokstatic"));

        // Activating animtaxi makes its car rigidbody kinematic and creates a FadePanel clone.
        // Deactivating it releases the rigidbody.
        Play.Run("click animtaxi SetActive true");
        Assert.True(Play.Get<Rigidbody>("animtaxi.carRigidbody").isKinematic);
        Assert.NotNull(Play.Object("FadePanel(Clone)"));
        // After 1.3 s, animdver has its rigidbody kinematic and its camera shown, and ludi is
        // hidden.
        Play.Run("click animtaxi SetActive false", "click animdver SetActive true", "wait 1.3");
        Assert.False(Play.Get<Rigidbody>("animtaxi.carRigidbody").isKinematic);
        Assert.True(Play.Get<Rigidbody>("animdver.carRigidbody").isKinematic && Play.Shown("animdver.camera"));
        Assert.False(Play.Shown("animdver.ludi"));

        // Entering Celtaxi sets active to 1 on poiskPass and shows the passenger.
        Play.Run("enter poiskPass Celtaxi");
        Assert.Equal(1, Play.Get<poiskPass>("poiskPass").active);
        Assert.True(Play.Shown("Celtaxi.passenger"));

        // Offline only the Player tag takes the one-time trigger, and it stays off after a restart.
        Play.Run("enter magEnter ismine");
        // The ismine tag leaves the trigger shown.
        Assert.True(Play.Shown("magEnter.trigger"));
        Play.Run("enter magEnter Player", "click RCCCanvasGame InitBehavior", "wait 0.1");
        Assert.False(Play.Shown("magEnter.trigger"));

        // Cisterna appears when the Gazel clone enters ActivCisterna.
        Play.Run("click RCCCanvasGame SpawnOffline", "wait 0.1", "enter ActivCisterna Gazel(Clone)");
        Assert.True(Play.Shown("ActivCisterna.Cisterna"));

        // With 1000 saved, the two gogo clicks together take 500, show go and print the damage
        // achievement.
        string output = Play.Run("set MAIN MAIN.valuta 1000", "click MAIN SaveRP", "click activeicon gogo", "click activeicon gogo");
        Assert.Equal(500, ObscuredPrefs.GetInt("valuta"));
        Assert.True(Play.Shown("activeicon.go"));
        Assert.Contains("achievement ACHIEVEMENT_DAMAGE_CAR_ID", output);

        // EnterCarOffTrigger removes the Player object within 0.02 s.
        Play.Run("enter EnterCarOffTrigger Player", "wait 0.02");
        Assert.Null(Play.Object("Player"));
    }
}
