/*
 * Reads the saved "EggsID" on start and activates the matching egg object and toy list, for values
 * 1 to 4 only; egg5 to egg12 and ListToy_5 to ListToy_12 are not touched here. Show_ListsToys
 * swaps the eggs panel for the toy lists. BackButt returns to scene 0, first showing an
 * interstitial through MyIntestitial when "ReachedEgg_Numbr" is 3.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class PlayerPrefs_GetInt : MonoBehaviour
{
    public GameObject interstitial_Ad_backbutt;
    [Header("Eggs+++++++++++")]
    public GameObject egg1;
    public GameObject egg2;
    public GameObject egg3;
    public GameObject egg4;
    public GameObject egg5;
    public GameObject egg6;
    public GameObject egg7;
    public GameObject egg8;
    public GameObject egg9;
    public GameObject egg10;
    public GameObject egg11;
    public GameObject egg12;
    [Space(20)]
    [Header("Toys Lists++++++++++++++")]
    public GameObject ListToy_1;
    public GameObject ListToy_2;
    public GameObject ListToy_3;
    public GameObject ListToy_4;
    public GameObject ListToy_5;
    public GameObject ListToy_6;
    public GameObject ListToy_7;
    public GameObject ListToy_8;
    public GameObject ListToy_9;
    public GameObject ListToy_10;
    public GameObject ListToy_11;
    public GameObject ListToy_12;
    public GameObject Toys_Lists;
    public GameObject Manager_Eggs;

    void Start()
    {
        // GetInt returns 0 for a missing key, so when no egg id has been saved none of these
        // branches activates anything.
        if (PlayerPrefs.GetInt("EggsID") == 1)
        {
            egg1.SetActive(true);
            ListToy_1.SetActive(true);
        }
        
        if (PlayerPrefs.GetInt("EggsID") == 2)
        {
            egg2.SetActive(true);
            ListToy_2.SetActive(true);
        }

        if (PlayerPrefs.GetInt("EggsID") == 3)
        {
            egg3.SetActive(true);
            ListToy_3.SetActive(true);
        }

        if (PlayerPrefs.GetInt("EggsID") == 4)
        {
            egg4.SetActive(true);
            ListToy_4.SetActive(true);
        }
    }
    public void Show_ListsToys()
    {
        Toys_Lists.SetActive(true);
        Manager_Eggs.SetActive(false);

    }
    public void BackButt()
    {
        if (PlayerPrefs.GetInt("ReachedEgg_Numbr") == 3)
        {
            // Runs as a coroutine so the ad is requested first and the scene loads half a second
            // later.
            StartCoroutine("Order_Showinterst");
        }
        else
        {
            SceneManager.LoadScene(0);
        }
            
    }

    IEnumerator Order_Showinterst()
    {
        interstitial_Ad_backbutt.GetComponent<MyIntestitial>().Show_interstitial();
        // The half-second wait gives Show_interstitial time to act before LoadScene replaces the
        // scene.
        yield return new WaitForSeconds(0.5f);
        SceneManager.LoadScene(0);
    }
}
