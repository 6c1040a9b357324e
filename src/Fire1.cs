/*
 * Fires the opponent's shot at most once per fireRate seconds, and only while
 * PlayerTwoController.gameOn is true. The ammo type is drawn once in Start and stays fixed for
 * this object's lifetime; Update maps it to the fire interval.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Fire1 : MonoBehaviour
{

    public Transform firePoint;
    public GameObject laser;
    public GameObject burstLaser;
    public GameObject powerLaser;

    public float fireRate = 1.25f;
    public float burstFR = 0.25f;
    private float nextFire;
    public AudioSource shootSound;
    public int bulletAmountBurst;

    private bool vibrateOn = true;
    /// <summary>
    /// Starts at 2, so fireRate is 1.2 until a shot sets the real type; the first cooldown
    /// therefore always uses 1.2.
    /// </summary>
    private int randAmmo = 2;

    private int rando;


    // Start is called before the first frame update
    void Start()
    {
        if (MainMenu.canVibrate == true)
        {
            vibrateOn = true;
        }
        else if (MainMenu.canVibrate == false)
        {
            vibrateOn = false;
        }
        // Integer Random.Range excludes the upper bound, giving 0 to 89: 0 to 30 laser, 31 to 60
        // power laser, 61 to 89 burst, so the last branch always matches what is left.
        rando = Random.Range(0, 90);
    }

    public void FireLaser()
    {
        Shoot();
    }

    void Shoot()
    {

        if (Time.time > nextFire && PlayerTwoController.gameOn == true)
        {
            if (vibrateOn == true)
            {
                Handheld.Vibrate();
                Debug.Log("Vibrate");
            }
			
			nextFire = Time.time + fireRate;
            shootSound.Play();

            if (rando <= 30)
            {
            randAmmo = 1;
            Instantiate(laser, firePoint.position, firePoint.rotation);
            
            }
            else if (rando <= 60)
            {
            randAmmo = 2;

            Instantiate(powerLaser, firePoint.position, firePoint.rotation);
            }
            else if (rando <= 90)
            {
            randAmmo = 3;
           StartCoroutine(burstShoot());
            }
        }
    }

    void Update()
    {

        // Burst ammo waits 1.6 s between shots, the other two 1.2 s.
        if(randAmmo == 3)
        {
            fireRate = 1.6f;
        }
        else if (randAmmo == 1)
        {
            fireRate = 1.2f;
        }
        else if (randAmmo == 2)
        {
            fireRate = 1.2f;
        }
    }
    IEnumerator burstShoot()
    {
        Instantiate(burstLaser, firePoint.position, firePoint.rotation);
        yield return new WaitForSeconds(burstFR);
        Instantiate(burstLaser, firePoint.position, firePoint.rotation);
        yield return new WaitForSeconds(burstFR);
        Instantiate(burstLaser, firePoint.position, firePoint.rotation);
       
    }
}
