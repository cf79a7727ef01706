using UnityEngine;

/// <summary>
/// The master client broadcasts the time of both skies so every player shows the same time.
/// </summary>
public class GetTimePhoton : Photon.MonoBehaviour { 
	
	
	
	public uSkyManager sky1;
	
	public uSkyManager sky2;
		
	
	
	
	void  Update (){
		
		if(PhotonNetwork.isMasterClient)
		{
			
			// Sent every frame with buffering; the earlier frame's calls are dropped first, so a late
			// joiner replays only the latest time.
			PhotonNetwork.RemoveRPCs(photonView);
			photonView.RPC("SetTime1", PhotonTargets.AllBuffered, sky1.Timeline);
			photonView.RPC("SetTime2", PhotonTargets.AllBuffered, sky2.Timeline);
			
		}
		
	}
	
	
	[PunRPC]
	void SetTime1(int stime1)
	{
		
		sky1.Timeline= stime1;
		

	}
	
	
	[PunRPC]
		void SetTime2(int stime2)
	{
		
		sky2.Timeline = stime2;
		
		
	}

	
	
	
	
}
