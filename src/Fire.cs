/*
 * Fires the player's shot when FireLaser is called, at most once per fireRate seconds. Update
 * rederives fireRate each frame from the fire-rate upgrade level and the ammo choice, Shoot picks
 * the projectile from the ammo flags, and the third ammo spawns three projectiles through a
 * coroutine.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Fire : MonoBehaviour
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


    // Start is called before the first frame update
    void Start()
    {
        // Read once; later changes to canVibrate do not reach this instance.
        if(MainMenu.canVibrate == true)
        {
            vibrateOn = true;
        }
        else if(MainMenu.canVibrate == false)
        {
            vibrateOn = false;
        }
}

    public void FireLaser()
    {
        Shoot();
    }

    void Shoot()
    {

        // With fireRate 0.65, a shot at 10.0 s sets nextFire to 10.65; earlier calls do nothing at
        // all.
        if (Time.time > nextFire)
        {
            if (vibrateOn == true)
            {
                Handheld.Vibrate();
            }
            nextFire = Time.time + fireRate;
            shootSound.Play();

            // The first true ammo flag picks the projectile; with none set the basic laser fires.
            if (MainMenu.playerSelectedOneAmmo == true)
            {
            Instantiate(laser, firePoint.position, firePoint.rotation);
            }
            else if (MainMenu.playerSelectedTwoAmmo == true)
            {    
                Instantiate(powerLaser, firePoint.position, firePoint.rotation);
            }
            else if (MainMenu.playerSelectedThreeAmmo == true)
            {
            StartCoroutine(burstShoot());

            }
            else if (MainMenu.playerSelectedOneAmmo == false && MainMenu.playerSelectedTwoAmmo == false && MainMenu.playerSelectedThreeAmmo == false)
            {
                Instantiate(laser, firePoint.position, firePoint.rotation);
            }


            // Each accepted shot is counted and saved to PlayerPrefs immediately.
            MainMenu.totShotNum += 1;
            PlayerPrefs.SetInt("totShot", MainMenu.totShotNum);
            PlayerPrefs.Save();

        }
    }

    /// <summary>
    /// fireInt 0 to 3 gives 1.25, 0.85, 0.65, 0.5 s for the first ammo and 1.75, 1.35, 1.15, 1 s
    /// otherwise; other values keep the last rate.
    /// </summary>
    void Update()
    {

        if (MainMenu.fireInt == 0 && MainMenu.playerSelectedOneAmmo == true)
        {
            fireRate = 1.25f;
        }
        else if (MainMenu.fireInt == 1 && MainMenu.playerSelectedOneAmmo == true)
        {
            fireRate = 0.85f;
        }
        else if (MainMenu.fireInt == 2 && MainMenu.playerSelectedOneAmmo == true)
        {
            fireRate = 0.65f;
        }
        else if (MainMenu.fireInt == 3 && MainMenu.playerSelectedOneAmmo == true)
        {
            fireRate = 0.5f;
        }
        else if (MainMenu.fireInt == 0 && MainMenu.playerSelectedOneAmmo == false)
        {
            fireRate = 1.75f;
        }
        else if (MainMenu.fireInt == 1 && MainMenu.playerSelectedOneAmmo == false)
        {
            fireRate = 1.35f;
        }
        else if (MainMenu.fireInt == 2 && MainMenu.playerSelectedOneAmmo == false)
        {
            fireRate = 1.15f;
        }
        else if (MainMenu.fireInt == 3 && MainMenu.playerSelectedOneAmmo == false)
        {
            fireRate = 1f;
        }
    }
    /// <summary>
    /// With burstFR 0.25, projectiles spawn 0, 0.25 and 0.5 s after the call, all under one
    /// cooldown.
    /// </summary>
    IEnumerator burstShoot()
    {
        Instantiate(burstLaser, firePoint.position, firePoint.rotation);
        yield return new WaitForSeconds(burstFR);
        Instantiate(burstLaser, firePoint.position, firePoint.rotation);
        yield return new WaitForSeconds(burstFR);
        Instantiate(burstLaser, firePoint.position, firePoint.rotation);
    }
}
