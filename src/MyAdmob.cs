using UnityEngine;
using GoogleMobileAds.Api;
using System;

public class MyAdmob : MonoBehaviour
{
[Header ("Admob")]
    private BannerView banner;
    private RewardBasedVideoAd rewardBasedVideo;

    int havebanner;
    int i;
    bool rewardPlayer, closevideo, failedLoad;
    int notLoad;
    bool not_Toload;

    public GameObject Firebas_Analytics;
    string messg="...";

    

    [Header ("On CloseVideo")]
    public GameObject ShowOnClose;
    
    public GameObject HideOnClose;
    public GameObject failedToLoad;
    
         [Header ("GameOjects")]
         public GameObject HideAdVideoButt;
         public GameObject ballamount;
         public GameObject mythrow;
         public GameObject rand_eggsmanager;
 
    public static MyAdmob Instance;
       
    void Awake()
    {
        rewardBasedVideo = RewardBasedVideoAd.Instance;
        rewardBasedVideo.OnAdRewarded += HandleRewardBasedVideoRewarded;
        rewardBasedVideo.OnAdClosed += HandleRewardBasedVideoClosed;
        rewardBasedVideo.OnAdFailedToLoad += HandleRewardBasedVideoFailedToLoad;
    }

    // Start is called before the first frame update
    void Start()
    {
        havebanner = PlayerPrefs.GetInt("Banner");

        if(havebanner == 0)
        {
        MobileAds.Initialize("ca-app-pub-3940256099942544~3347511713");
         RequestBanner();
        }
        
        
    }

    // Update is called once per frame
    void Update()
    {
           
          if(rewardPlayer ==true)
            {
                 ballamount.GetComponent<BallAmount>().Add_Balls();
                 mythrow.GetComponent<MyThrow>().RestBall();
                 rand_eggsmanager.GetComponent<RandomEggsManager>().Show_ball();

                HideAdVideoButt.SetActive(false);
                Time.timeScale = 1;

                Firebas_Analytics.GetComponent<MyFirebaseConfig>().Reward_Event();
                not_Toload= false;

                rewardPlayer = false;
            }

         if(closevideo ==true)
            {
                ShowOnClose.SetActive(true);
                HideOnClose.SetActive(false);

                    failedToLoad.SetActive(false);

                closevideo= false;
            }

         if(failedLoad ==true)
            {
                    failedToLoad.SetActive(true);

                HideOnClose.SetActive(false);
                ShowOnClose.SetActive(false);

                failedLoad = false;
            }
            
    }
    public void RequestBanner()
    {
        

        #if UNITY_ANDROID
            string adUnitId = "ca-app-pub-3940256099942544/6300978111";
        #else
            string adUnitId = "unexpected_platform";
        #endif

        // Create a banner
        this.banner = new BannerView(adUnitId, AdSize.SmartBanner, AdPosition.Top);

        this.banner.OnAdFailedToLoad += HandleOnAdFailedToLoad;

      // Create an empty ad request.
        AdRequest request = new AdRequest.Builder().Build();

      // Load the banner with the request.
        this.banner.LoadAd(request);

        Debug.Log("BANNNNNNNNNNNER Request");


    }
   
   
    public void ShowBanner()
    {
         this.banner.Show();
         Debug.Log("BANNER WORK :D");
    }

     public void LoadRewardBasedAd()
    {
        string adUnitId = "ca-app-pub-0000000000000000/0000000003";

        AdRequest request = new AdRequest.Builder().Build();
        rewardBasedVideo.LoadAd(request, adUnitId);

       
    }

    //***********-Reward-----------------******************************////////*************///////////****

    public void ShowRewardBasedAd()
    {
         Debug.Log("Rewarddddddddddddddd");
        if(rewardBasedVideo.IsLoaded() == true)
        {
            rewardBasedVideo.Show();
            
        }
        else
        {
            LoadRewardBasedAd();
        }
    }

    
    public void HandleOnAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {

        
        PlayerPrefs.SetInt("Banner",0);

        
    }

        //***********-Reward-----------------******************************////////*************///////////****
        public void HandleRewardBasedVideoRewarded(object sender, Reward args)
           {
              rewardPlayer = true;
               
            }

        //***********-Close-----------------******************************////////*************///////////****
     public void HandleRewardBasedVideoClosed(object sender, EventArgs args)
        {
              closevideo = true;

              failedLoad = false;

        }
        //***********-FailedToLoad-----------------******************************////////*************///////////****
     public void HandleRewardBasedVideoFailedToLoad(object sender, AdFailedToLoadEventArgs args)
        {
            failedLoad = true;
            closevideo = false;

            not_Toload =true;
        }

    public void Not_want_ToLoad()
    {
        if(not_Toload== true)
        {
            notLoad++;
            
            if(notLoad >= 5)
            {
                 rewardPlayer =true;
            }
        }
    }               
}
