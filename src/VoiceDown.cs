/*
 * Push-to-talk control. Pressing the race button sets isRacePressed and sends the local player's
 * name to everyone over Photon. Update copies the pressed flag to the player car's
 * DefaultTalkController every frame. Each received name is shown as one new button under
 * contentPanel.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(PhotonView))]
public class VoiceDown : MonoBehaviour {
	public bool isRacePressed;
	public bool isbrakePressed;
	public RCC_Camera rcccam;
	public bool PressOff;
	public GameObject sampleButton;
	public RectTransform contentPanel;
	bool readynow=true;
	public float t=3;
	public void SendVoice(){
		// PhotonTargets.All includes the sender, so the caller's own client also adds a button
		// with its name.
		GetComponent<PhotonView> ().RPC ("voiceName", PhotonTargets.All, PhotonNetwork.playerName);
	}
	public void onPointerDownRaceButton()
	{
		isRacePressed = true;
		SendVoice ();
	}
	public void onPointerUpRaceButton()
	{
		isRacePressed = false;
	}
	void Update()
	{
		if (isRacePressed)
		{
			rcccam.playerCar.GetComponent<DefaultTalkController> ().val = true;
		}
		else if (!isRacePressed)
		{
			rcccam.playerCar.GetComponent<DefaultTalkController> ().val = false;
		}
	}

	[PunRPC]
	public void voiceName(string name)
	{
		for (int i = 0; i < 1; i++) {			
			GameObject buttonObj=GameObject.Instantiate (sampleButton);
			Text text = buttonObj.GetComponentInChildren<Text>();
			text.text = name;
			buttonObj.transform.SetParent (contentPanel, false);
		}
	}
}
