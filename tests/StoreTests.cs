/*
 * Drives the game through the Play harness to check in-app purchases, the cloud save round trip
 * and the Play Games achievements. Each test starts the game with a script of clicks and field
 * sets, then checks the console output, the ObscuredPrefs values and which objects are shown. A
 * purchase is declined unless StandInStore.PayForTests is called first.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine.Purchasing;
using UnityEngine.UI;
using Xunit;

/// <summary>Section D: store, cloud save and achievements.</summary>
public class StoreTests
{
    [Fact]
    public void StorePurchaseIsDeclinedAndNoCarIsGiven()
    {
        string output = Play.Start("click Purchaser BuyCar5");
        Assert.Contains("OnInitialized: PASS", output);
        Assert.Contains("OnPurchaseFailed: FAIL. Product: 'car5_purchase_md', PurchaseFailureReason: PaymentDeclined", output);
        // A declined purchase must leave the car5 flag at 0 and keep zamok[4] shown, which is the
        // lock for the fifth car.
        Assert.Equal(0, ObscuredPrefs.GetInt("car5"));
        Assert.True(Play.Shown("SelectCarJob.zamok[4]"));
    }

    [Fact]
    public void PaidPurchaseGrantsTheCar()
    {
        Play.Start();
        // Called between Play.Start and Play.Run so that the purchase in the following Run is paid
        // instead of declined.
        StandInStore.PayForTests();
        // Obnovlenie is clicked after the purchase so that the car screen rereads the flag and
        // hides the lock and the buy button.
        string output = Play.Run("click Purchaser BuyCar5", "click SelectCarJob Obnovlenie");
        Assert.Contains("Car5 buy complete", output);
        Assert.Equal(1, ObscuredPrefs.GetInt("car5"));
        Assert.False(Play.Shown("SelectCarJob.zamok[4]") || Play.Shown("SelectCarJob.but5"));
    }

    [Fact]
    public void CloudSaveWritesAndReadsBackTheBalanceAndCars()
    {
        Play.Start("set MAIN MAIN.valuta 4200", "click MAIN SaveRP", "click SelectCarJob Obnovlenie", "click SelectCarJob car2buy",
            "click CloudSave OpenSave true");
        Assert.Equal("Данные успешно сохранены!", Play.Get<Text>("CloudSave.textstatus").text);

        // These local values are overwritten after the save so the read can be shown to put back
        // the saved ones; car26 set to 1 checks that cars absent from the save are reset to 0.
        ObscuredPrefs.SetInt("valuta", 10);
        ObscuredPrefs.SetInt("car2", 0);
        ObscuredPrefs.SetInt("car26", 1);
        Play.Run("click CloudSave OpenSave false");
        Assert.Equal("Данные прочитаны успешно! ", Play.Get<Text>("CloudSave.textstatus").text);
        // 2200 is the balance that was saved: car2buy took its price from the 4200 before OpenSave
        // true ran.
        Assert.Equal(2200, ObscuredPrefs.GetInt("valuta"));
        Assert.Equal(1, ObscuredPrefs.GetInt("car2"));
        Assert.Equal(0, ObscuredPrefs.GetInt("car26"));
    }

    [Fact]
    public void ReadingASaveNothingWasWrittenToChangesNothing()
    {
        string output = Play.Start("set MAIN MAIN.valuta 300", "click MAIN SaveRP", "click CloudSave OpenSave false");
        Assert.DoesNotContain("Exception", output);
        Assert.Equal(300, ObscuredPrefs.GetInt("valuta"));
        Assert.Equal("Данные прочитаны успешно! ", Play.Get<Text>("CloudSave.textstatus").text);
    }

    [Fact]
    public void AchievementsAreReportedToPlayGames()
    {
        string output = Play.Start("click Garage Setcolor1", "set MAIN MAIN.valuta 5000", "click MAIN SaveRP", "click SelectCarJob Obnovlenie",
            "click SelectCarJob car1buy", "click RCCCanvasGame SelectVehicle 3", "click RCCCanvasGame ExitGarage", "click RCCCanvasGame SpawnOffline",
            "wait 0.1", "enter Niva(Clone) StartJobTrigger", "enter Niva(Clone) FinishJobTrigger");
        // Buying car1 out of 5000 leaves 4000, and the finished job adds rptaxi3 on top.
        Assert.Equal(4000 + (int)Play.Get<JobGlobal>("MAIN").rptaxi3, ObscuredPrefs.GetInt("valuta"));
        Assert.Contains("Play Games: the player is signed in", output);
        Assert.Contains("Play Games: achievement ACHIEVEMENT_ID_PLACEHOLDER at 100%", output);
        Assert.Contains("Play Games: achievement ACHIEVEMENT_TAXI_ID at 100%", output);
        Assert.Contains("Play Games: achievement ACHIEVEMENT_CAR_BOUGHT_ID at 100%", output);
    }
}
