/*
 * Stores Color values 0 to 5 under the PlayerPrefs key in colorS, and kuzov values 0 to 8 under
 * the key in kuzovS; both keys are set in the Inspector. Each Setcolor method also reports an
 * achievement as complete. The Setkuzov methods make no achievement call.
 */
using UnityEngine.SceneManagement;
using UnityEngine;
using UnityEngine.UI;

public class Garage : MonoBehaviour
{
    /// <summary>
    /// PlayerPrefs key for Color. The Color field also keeps the last value set, in memory.
    /// </summary>
    public string colorS;
    public int Color;
    public string kuzovS;
    public int kuzov;
    /// <summary>
    /// Progress 100 marks the achievement complete. The callback discards the success flag, so a
    /// failed report goes unnoticed here.
    /// </summary>
    public void Setcolor0() { Color =0; PlayerPrefs.SetInt(colorS, Color); Social.ReportProgress("ACHIEVEMENT_ID_PLACEHOLDER", 100.0f, (bool success) => {}); }
    public void Setcolor1() { Color =1; PlayerPrefs.SetInt(colorS, Color); Social.ReportProgress("ACHIEVEMENT_ID_PLACEHOLDER", 100.0f, (bool success) => {}); }
    public void Setcolor2() { Color =2; PlayerPrefs.SetInt(colorS, Color); Social.ReportProgress("ACHIEVEMENT_ID_PLACEHOLDER", 100.0f, (bool success) => {}); }
    public void Setcolor3() { Color =3; PlayerPrefs.SetInt(colorS, Color); Social.ReportProgress("ACHIEVEMENT_ID_PLACEHOLDER", 100.0f, (bool success) => {}); }
    public void Setcolor4() { Color =4; PlayerPrefs.SetInt(colorS, Color); Social.ReportProgress("ACHIEVEMENT_ID_PLACEHOLDER", 100.0f, (bool success) => {}); }
    public void Setcolor5() { Color =5; PlayerPrefs.SetInt(colorS, Color); Social.ReportProgress("ACHIEVEMENT_ID_PLACEHOLDER", 100.0f, (bool success) => {}); }
    
    /// <summary>
    /// Writes only the key named by kuzovS, and each call overwrites the value stored before.
    /// </summary>
    public void Setkuzov0() { kuzov = 0; PlayerPrefs.SetInt(kuzovS, kuzov); }
    public void Setkuzov1() { kuzov = 1; PlayerPrefs.SetInt(kuzovS, kuzov); }
    public void Setkuzov2() { kuzov = 2; PlayerPrefs.SetInt(kuzovS, kuzov); }
    public void Setkuzov3() { kuzov = 3; PlayerPrefs.SetInt(kuzovS, kuzov); }
    public void Setkuzov4() { kuzov = 4; PlayerPrefs.SetInt(kuzovS, kuzov); }
    public void Setkuzov5() { kuzov = 5; PlayerPrefs.SetInt(kuzovS, kuzov); }
    public void Setkuzov6() { kuzov = 6; PlayerPrefs.SetInt(kuzovS, kuzov); }
    public void Setkuzov7() { kuzov = 7; PlayerPrefs.SetInt(kuzovS, kuzov); }
    public void Setkuzov8() { kuzov = 8; PlayerPrefs.SetInt(kuzovS, kuzov); }
}
