/*
 * Sets sinh to true every time the component is enabled; Unity requires a PhotonView on the same
 * object.
 */
using UnityEngine;

[RequireComponent(typeof(PhotonView))]
public class GruzNetwork : Photon.MonoBehaviour
{
	public bool sinh;

	private void OnEnable()
	{
		sinh = true;
	}
}
