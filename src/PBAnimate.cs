/*
 * Sets the animator float Menu to 1 when a button calls PlayGame1.
 */
using UnityEngine;

public class PBAnimate : MonoBehaviour {

    public Animator anim1;

    public void PlayGame1()
    {
        anim1.SetFloat("Menu", 1.0f);
    }
}
