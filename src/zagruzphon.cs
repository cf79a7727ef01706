/*
 * Shows one of seven textures at random on a RawImage at start.
 */
using UnityEngine;
using UnityEngine.UI;
public class zagruzphon : MonoBehaviour {
    public RawImage ri;
    private int rand;
    
    public Texture[] tex;
    // Use this for initialization
    void Start () {
        // The integer upper bound is exclusive, so rand is 0 to 6 and tex needs at least seven
        // entries; e.g. rand 4 shows tex[4].
        rand = UnityEngine.Random.Range(0, 7);

        if (rand == 0)
        {
            ri.texture = tex[0];
        }
        if (rand == 1)
        {
            ri.texture = tex[1];
        }
        if (rand == 2)
        {
            ri.texture = tex[2];
        }
        if (rand == 3)
        {
            ri.texture = tex[3];
        }
        if (rand == 4)
        {
            ri.texture = tex[4];
        }
        if (rand == 5)
        {
            ri.texture = tex[5];
        }
        if (rand == 6)
        {
            ri.texture = tex[6];
        }
    }
}
