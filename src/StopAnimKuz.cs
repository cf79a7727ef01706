/*
 * Calls staticpes on anims whenever this component or its object is disabled.
 */
using UnityEngine;

public class StopAnimKuz : MonoBehaviour
{
    public AnimKuz1 anims;
    private void OnDisable()
    {
        anims.staticpes();
    }
}
