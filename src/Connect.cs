using UnityEngine;
using GooglePlayGames;

/// <summary>
/// Connects the game to Google Play Games when the scene starts, which CloudSave needs, and reports
/// the job achievements.
/// </summary>
public class Connect : MonoBehaviour
{
    void Start()
    {
        PlayGamesPlatform.Activate();
        Social.localUser.Authenticate((bool success) => {});
    }

    public void samosval() { Social.ReportProgress("ACHIEVEMENT_SAMOSVAL_ID", 100.0f, (bool success) => {}); }
    public void bus() { Social.ReportProgress("ACHIEVEMENT_BUS_ID", 100.0f, (bool success) => {}); }
    public void taxi() { Social.ReportProgress("ACHIEVEMENT_TAXI_ID", 100.0f, (bool success) => {}); }
    public void damagecar() { Social.ReportProgress("ACHIEVEMENT_DAMAGE_CAR_ID", 100.0f, (bool success) => {}); }
}
