/*
 * Wraps Firebase Analytics. Each public method logs one event with a fixed name and no parameters.
 * Other components reach these methods through GetComponent on a shared object; for example,
 * MyAdmob_V2 calls RequestBanner and the interstitial methods, and My_Rate_Us_2 calls the rating
 * events.
 */
using UnityEngine;
using Firebase;

using Firebase.Analytics;


public class MyFirebaseConfig : MonoBehaviour
{

    float deltaTime;
    
// Start is called before the first frame update
    void Start()
    {
        
    }
     /// <summary>
     /// Logged when a banner load is requested, not when the banner is shown.
     /// </summary>
     public void RequestBanner()
    {
         FirebaseAnalytics.LogEvent("Request_Banner");
    }

    public void User_CloseInterstitial()
    {
         FirebaseAnalytics.LogEvent("User_Close_Intesrtitial");
    }

     /// <summary>
     /// The logged name differs from the method name, so reports must search for the string.
     /// </summary>
     public void Scen02_Event()
    {
         FirebaseAnalytics.LogEvent("Scene02_SunRise");
    }

    public void RateUs_5_Event()
    {
         FirebaseAnalytics.LogEvent("Rate_Us_5_Stars");
    }
    public void RateUs_3_Event()
    {
         FirebaseAnalytics.LogEvent("Rate_Us_3_Stars");
    }
     //When we done with Qeggs
    public void ToysListe_Event()
    {
         FirebaseAnalytics.LogEvent("Show_Toys_Liste");
    }
    public void Reward_Event()
    {
         FirebaseAnalytics.LogEvent("Reward_is_Showing");
    }
   

    /// <summary>
    /// Logs the load request only. Interstitial_Event is the call made when the ad is shown.
    /// </summary>
    public void Interstitial_Request()
    {
         FirebaseAnalytics.LogEvent("Request_Interstitial");
    }
    public void Interstitial_Event()
    {
         FirebaseAnalytics.LogEvent("Interstitial_is_Showing");
    }
    public void Share_Event()
    {
         FirebaseAnalytics.LogEvent("Share_Your_Game");
    }

    public void GameOver_Event()
    {
        FirebaseAnalytics.LogEvent("Game_Over");
    }
   
}
