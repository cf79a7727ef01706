/*
 * Each frame's Update asks Unity to destroy the attached game object after a three-second delay.
 */
using UnityEngine;

public class DestroyGameObject : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
		Destroy(gameObject, 3f);
	}
}
