/*
 * Empty Unity component whose Start and Update methods run no code.
 */
using UnityEngine;

public class VersionGame : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
	}
}
