using UnityEngine;
using GoogleMobileAds.Api;
using System;

public class MyAdmob_V2 : MonoBehaviour
{
//Bannerr Type
    
    private BannerView banner;
    int havebanner;
//Interstitial Type
    
    private InterstitialAd _interstitial;

    //Interstetial Counter
    int EggReached;

    public GameObject Firebas_Analytics;

    // Start is called before the first frame update
    void Start()
    {
        //Bannerr Call
        havebanner = PlayerPrefs.GetInt("Banner");

        if(havebanner == 0)
        {
        MobileAds.Initialize("ca-app-pub-0000000000000000~0000000000");
         RequestBanner();
           
        }

        //counter
        EggReached = PlayerPrefs.GetInt("ReachedEgg_Numbr");
        Debug.Log("fois++++++++++++++"+ EggReached);

        Count_to_Interst();

      

        if(PlayerPrefs.GetInt("ReachedEgg_Numbr")== 3)

            {

             RequestInterstitial();
          
        
            }

        
    }

    // Update is called once per frame
    void Update()
    {
        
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
    
    public void RequestBanner()
    {
        

        #if UNITY_ANDROID
            string adUnitId = "ca-app-pub-0000000000000000/0000000001";
        #else
            string adUnitId = "unexpected_platform";
        #endif

        // Create a banner
        this.banner = new BannerView(adUnitId, AdSize.SmartBanner, AdPosition.Top);

        this.banner.OnAdLoaded += HandleBannerOnAdLoaded;

      // Create an empty ad request.
        AdRequest request = new AdRequest.Builder().Build();

      // Load the banner with the request.
        this.banner.LoadAd(request);

        Firebas_Analytics.GetComponent<MyFirebaseConfig>().RequestBanner();

        Debug.Log("BANNNNNNNNNNNER Request");
     

    }

   
    public void ShowBanner()
    {
         this.banner.Show();
        
         Debug.Log("BANNER WORK :D");
    }

    //**********-----------------*-----------------------------********//

     private void RequestInterstitial()
    {

        #if UNITY_ANDROID
            string adUnitId = "ca-app-pub-0000000000000000/0000000002";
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
       this._interstitial.OnAdLoaded += this.HandleOnAdLoaded;
        this._interstitial.OnAdClosed += this.HandleOnAdClosed;

        // Load an interstitial ad.
        AdRequest request = new AdRequest.Builder().Build();
        this._interstitial.LoadAd(request);

        Firebas_Analytics.GetComponent<MyFirebaseConfig>().Interstitial_Request();

          Debug.Log("Request Interstitial");

    }
      

   //**********-----------------*-----------------------------********//
   
     public void Show_interstitial()
    {
         
            this._interstitial.Show();

            Firebas_Analytics.GetComponent<MyFirebaseConfig>().Interstitial_Event();
            
        
    }

   
   //*************--------------Banner--------------------------------*-------//////////
    
    public void HandleBannerOnAdLoaded(object sender, EventArgs args)
    {

        
    
        PlayerPrefs.SetInt("Banner",1);

        
    }

    //*************----------------Intrestitial------------------------*------------////////
    
    public void HandleOnAdLoaded(object sender, EventArgs args)
    {
        // Handle the ad loaded event.

        PlayerPrefs.SetInt("Intersti",1);

        Show_interstitial();
    }

    //----------Close- Intersti------
     public void HandleOnAdClosed(object sender, EventArgs args)
    {
        // Handle the ad closed event.

        PlayerPrefs.SetInt("ReachedEgg_Numbr",0);

        Firebas_Analytics.GetComponent<MyFirebaseConfig>().User_CloseInterstitial();
    }

}
