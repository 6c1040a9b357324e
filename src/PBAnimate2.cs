/*
 * Sets the animator float Menu1 to 1 when a button calls PlayGame1.
 */
using UnityEngine;

public class PBAnimate2 : MonoBehaviour {

    public Animator anim1;

    public void PlayGame1()
    {
        anim1.SetFloat("Menu1", 1.0f);
    }
}
