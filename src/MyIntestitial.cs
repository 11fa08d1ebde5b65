using UnityEngine;
using GoogleMobileAds.Api;
using System;

public class MyIntestitial : MonoBehaviour
{
    private InterstitialAd _interstitial;

     int EggReached;

     public GameObject Firebas_Analytics;



    // Start is called before the first frame update
    void Start()
    {
        EggReached = PlayerPrefs.GetInt("ReachedEgg_Numbr");
        Debug.Log("fois++++++++++++++"+ EggReached);

        Count_to_Interst();
    

        if(PlayerPrefs.GetInt("ReachedEgg_Numbr")== 3)

        {
             RequestInterstitial();

             Invoke("Show_interstitial",2f);
        
         }
    }

      void Count_to_Interst()
    {
        if(EggReached < 3)
        {
             for (int i =0; i < (EggReached+1); i++)
                {
                     PlayerPrefs.SetInt("ReachedEgg_Numbr",i+1);
                }
        }
        else
        {
                PlayerPrefs.SetInt("ReachedEgg_Numbr",3);
                 Debug.Log("Interst Not Show than block at = 3");

            
        }
        
        
    }

    private void RequestInterstitial()
    {

        #if UNITY_ANDROID
            string adUnitId = "ca-app-pub-3940256099942544/1033173712";
        #else
            string adUnitId = "unexpected_platform";
        #endif

        // Clean up the old ad before loading a new one.
        if (this._interstitial != null)
        {
            this._interstitial.Destroy();
        }

        // Create an interstitial.
        this._interstitial = new InterstitialAd(adUnitId);

        // Register for ad events.
        this._interstitial.OnAdClosed += this.HandleOnAdClosed;

        // Load an interstitial ad.
        AdRequest request = new AdRequest.Builder().Build();
        this._interstitial.LoadAd(request);

          Debug.Log("Request Interstitial");

    }

   
     public void Show_interstitial()
    {
         if (this._interstitial.IsLoaded())
        {
            this._interstitial.Show();

            Firebas_Analytics.GetComponent<MyFirebaseConfig>().Interstitial_Event();
            
             Debug.Log("Interstitial WORK :D");
        }
    }

    public void HandleOnAdClosed(object sender, EventArgs args)
    {
        // Handle the ad closed event.

        PlayerPrefs.SetInt("ReachedEgg_Numbr",0);
    }
}
