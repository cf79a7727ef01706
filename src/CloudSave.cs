/*
 * Copies the player's currency and twenty-six per-car integers between ObscuredPrefs and a Google
 * Play Games saved game named "MyCloudFile". OpenSave records the direction in isSaving and opens
 * the slot, resolving conflicts by longest playtime. SavedGameOpen then either turns the prefs
 * into text with GetSaveString and commits it, or reads the stored bytes, which SaveRead decodes
 * and passes to LoadSaveString. The text is 27 decimal integers joined by '|' in a fixed order
 * that both methods must share. Each path ends by writing a status message to textstatus.
 */
using UnityEngine;
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using GooglePlayGames.BasicApi.SavedGame;
using System;
using UnityEngine.UI;
using CodeStage.AntiCheat.ObscuredTypes;

public class CloudSave : MonoBehaviour
{
	public int	rp;
	public Text textstatus;
	/// <summary>
	/// The car fields are not used by the save and load path, which works only on ObscuredPrefs
	/// keys of the same names; in the shown code only car1 is set, by GetCar1 and GetCar0.
	/// </summary>
	public int car1;
	public int car2;
	public int car3;
	public int car4;
	public int car5;
	public int car6;
	public int car7;
	public int car8;
	public int car9;
	public int car10;
	public int car11;
	public int car12;
	public int car13;
	public int car14;
	public int car15;
	public int car16;
	public int car17;
	public int car18;
	public int car19;
	public int car20;
	public int car21;
	public int car22;
	public int car23;
	public int car24;
	public int car25;
	public int car26;

	/// <summary>
	/// Reads "valuta" and then car1 to car26 in order, with a '|' between values and none at the
	/// end. For example, currency 500, car1 set to 1 and all others 0 gives "500|1|0|…|0", with 27
	/// fields and 26 separators.
	/// </summary>
	private string GetSaveString()
	{
		string result = string.Empty;
		result += ObscuredPrefs.GetInt ("valuta").ToString();
		result += "|";
		result += ObscuredPrefs.GetInt ("car1").ToString();
		result += "|";
		result += ObscuredPrefs.GetInt ("car2").ToString();
		result += "|";
		result += ObscuredPrefs.GetInt ("car3").ToString();
		result += "|";
		result += ObscuredPrefs.GetInt ("car4").ToString();
		result += "|";
		result += ObscuredPrefs.GetInt ("car5").ToString();
		result += "|";
		result += ObscuredPrefs.GetInt ("car6").ToString();
		result += "|";
		result += ObscuredPrefs.GetInt ("car7").ToString();
		result += "|";
		result += ObscuredPrefs.GetInt ("car8").ToString();
		result += "|";
		result += ObscuredPrefs.GetInt ("car9").ToString();
		result += "|";
		result += ObscuredPrefs.GetInt ("car10").ToString();
		result += "|";
		result += ObscuredPrefs.GetInt ("car11").ToString();
		result += "|";
		result += ObscuredPrefs.GetInt ("car12").ToString();
		result += "|";
		result += ObscuredPrefs.GetInt ("car13").ToString();
		result += "|";
		result += ObscuredPrefs.GetInt ("car14").ToString();
		result += "|";
		result += ObscuredPrefs.GetInt ("car15").ToString();
		result += "|";
		result += ObscuredPrefs.GetInt ("car16").ToString();
		result += "|";
		result += ObscuredPrefs.GetInt ("car17").ToString();
		result += "|";
		result += ObscuredPrefs.GetInt ("car18").ToString();
		result += "|";
		result += ObscuredPrefs.GetInt ("car19").ToString();
		result += "|";
		result += ObscuredPrefs.GetInt ("car20").ToString();
		result += "|";
		result += ObscuredPrefs.GetInt ("car21").ToString();
		result += "|";
		result += ObscuredPrefs.GetInt ("car22").ToString();
		result += "|";
		result += ObscuredPrefs.GetInt ("car23").ToString();
		result += "|";
		result += ObscuredPrefs.GetInt ("car24").ToString();
		result += "|";
		result += ObscuredPrefs.GetInt ("car25").ToString();
		result += "|";
		result += ObscuredPrefs.GetInt ("car26").ToString();
		return result;
	}


	/// <summary>
	/// Index 0 goes to "valuta" and index n goes to "carN", so the input needs at least 27 fields.
	/// Fields past index 26 are ignored. A short or non-numeric field throws, and by then the keys
	/// before it have already been overwritten.
	/// </summary>
	private void LoadSaveString(string save)
	{
		string[] data = save.Split ('|');
		ObscuredPrefs.SetInt ("valuta", int.Parse( data [0]));
		ObscuredPrefs.SetInt ("car1", int.Parse( data [1]));
		ObscuredPrefs.SetInt ("car2", int.Parse( data [2]));
		ObscuredPrefs.SetInt ("car3", int.Parse( data [3]));
		ObscuredPrefs.SetInt ("car4", int.Parse( data [4]));
		ObscuredPrefs.SetInt ("car5", int.Parse( data [5]));
		ObscuredPrefs.SetInt ("car6", int.Parse( data [6]));
		ObscuredPrefs.SetInt ("car7", int.Parse( data [7]));
		ObscuredPrefs.SetInt ("car8", int.Parse( data [8]));
		ObscuredPrefs.SetInt ("car9", int.Parse( data [9]));
		ObscuredPrefs.SetInt ("car10", int.Parse( data [10]));
		ObscuredPrefs.SetInt ("car11", int.Parse( data [11]));
		ObscuredPrefs.SetInt ("car12", int.Parse( data [12]));
		ObscuredPrefs.SetInt ("car13", int.Parse( data [13]));
		ObscuredPrefs.SetInt ("car14", int.Parse( data [14]));
		ObscuredPrefs.SetInt ("car15", int.Parse( data [15]));
		ObscuredPrefs.SetInt ("car16", int.Parse( data [16]));
		ObscuredPrefs.SetInt ("car17", int.Parse( data [17]));
		ObscuredPrefs.SetInt ("car18", int.Parse( data [18]));
		ObscuredPrefs.SetInt ("car19", int.Parse( data [19]));
		ObscuredPrefs.SetInt ("car20", int.Parse( data [20]));
		ObscuredPrefs.SetInt ("car21", int.Parse( data [21]));
		ObscuredPrefs.SetInt ("car22", int.Parse( data [22]));
		ObscuredPrefs.SetInt ("car23", int.Parse( data [23]));
		ObscuredPrefs.SetInt ("car24", int.Parse( data [24]));
		ObscuredPrefs.SetInt ("car25", int.Parse( data [25]));
		ObscuredPrefs.SetInt ("car26", int.Parse( data [26]));
	}

	/// <summary>
	/// Sets only the car1 field on this component and does not touch the prefs.
	/// </summary>
	public void GetCar1()
	{
		car1 = 1;
	}
	public void GetCar0()
	{
		car1 = 0;
	}


	public void OpenSave(bool saving)
	{
		if (Social.localUser.authenticated) {
			// The open callback reads this flag to choose between committing and reading, so it
			// must be set before the request starts. When the user is not authenticated, nothing
			// runs and no status is shown.
			isSaving = saving;
			((PlayGamesPlatform)Social.Active).SavedGame.OpenWithAutomaticConflictResolution (
				"MyCloudFile", DataSource.ReadCacheOrNetwork, 
				ConflictResolutionStrategy.UseLongestPlaytime, SavedGameOpen);
		}
	}
	bool isSaving;
	/// <summary>
	/// When the open fails, neither branch runs and textstatus is left unchanged.
	/// </summary>
	private void SavedGameOpen(SavedGameRequestStatus reqStatus, ISavedGameMetadata metadata)
	{
		if (reqStatus == SavedGameRequestStatus.Success) {
			if (isSaving) {
				// ASCII is enough here because the save string holds only digits, minus signs and
				// '|'.
				byte[] data = System.Text.Encoding.ASCII.GetBytes(GetSaveString());
				// The description is the slot label plus the device's local time at commit.
				SavedGameMetadataUpdate update = new SavedGameMetadataUpdate.Builder().WithUpdatedDescription("Сохранино в : " + 
					System.DateTime.Now.ToString()).Build();
				((PlayGamesPlatform)Social.Active).SavedGame.CommitUpdate(metadata, update, data, SaveUpdate);
			} else
				((PlayGamesPlatform)Social.Active).SavedGame.ReadBinaryData(metadata, SaveRead);
		}

	}
	private void SaveUpdate(SavedGameRequestStatus reqStatus, ISavedGameMetadata metadata)
	{
		if (reqStatus == SavedGameRequestStatus.Success)
		{
			textstatus.text = "Данные успешно сохранены!";
		} else 
		{
			// The status name is placed directly in front of the message, with no separator.
			textstatus.text = reqStatus.ToString() + "Не удалось сохранить" ;
		}
	}

	private void SaveRead(SavedGameRequestStatus reqStatus, byte[] data)
	{
		if (reqStatus == SavedGameRequestStatus.Success)
		{
			string file = System.Text.Encoding.ASCII.GetString(data);
			// A slot that was never written holds no data, and there is nothing to load.
			if (file.Length > 0)
				LoadSaveString(file);
			// This success message also appears when the slot was empty and nothing was loaded.
			textstatus.text = "Данные прочитаны успешно! " ;
		}
		else {
			textstatus.text = "Сбой чтения данных! " + reqStatus.ToString();
		}

	}
}
