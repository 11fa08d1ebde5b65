using UnityEngine;

public class GetBallTobroke : MonoBehaviour
{
    public GameObject egg1,egg2,egg3,egg4;

    // Start is called before the first frame update
    void Start()
    {
        // Shows one of four eggs for "EggsID" 1–4; any other value, including an unset 0, shows
        // none.
        if(PlayerPrefs.GetInt("EggsID")==1)
        {
            egg1.SetActive(true);
        }
         
         if(PlayerPrefs.GetInt("EggsID")==2)
        {
            egg2.SetActive(true);
        }

         if(PlayerPrefs.GetInt("EggsID")==3)
        {
            egg3.SetActive(true);
        }
         if(PlayerPrefs.GetInt("EggsID")==4)
        {
            egg4.SetActive(true);
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
