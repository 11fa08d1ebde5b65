/*
 * Cracks an egg sprite one tap at a time and then reveals toys, saving progress for each egg in
 * PlayerPrefs. Start reads the chosen egg from "EggsID", the last toy slot from "extans"+id, and
 * the toy counter from "IDToy"+id+slot, then shows Egg01. Each OnMouseDown moves the sprite from
 * Egg01 through Egg06 and plays a knock or plop sound. A tap on Egg06 shows the Sun, plays a sound
 * and runs LoopToys and then Toy16.
 */
using UnityEngine;

public class _TouchInput : MonoBehaviour
{
    //*******----------------******ADS*********--------------********//
    public GameObject interstitial_Ad;
    

    int IntTap;
    bool BoolTap = true;
    
    //*******----------------******Sounds*********--------------********//
    public AudioSource Plop,KnockEgg,ShowToy;
    public GameObject Sun;
 

    //*******----------------******Qeggs*********--------------********//
    public Sprite Egg01,Egg02,Egg03,Egg04,Egg05,Egg06;
    public Sprite[] Toys;

    [Range(0,16)]
    public int ToyReached;
    int ToyID;  

    
    int _EggsID_Set;

    int _Extans;
    
    int ext;
    
    
    

    // Start is called before the first frame update
    void Start()
    {
        _EggsID_Set = PlayerPrefs.GetInt("EggsID");

        _Extans = PlayerPrefs.GetInt("extans"+ _EggsID_Set);

        // Keys are plain concatenation. For egg 2 and slot 3, the key is "IDToy23".
        ToyReached = PlayerPrefs.GetInt("IDToy" + _EggsID_Set + _Extans);

        gameObject.GetComponent<SpriteRenderer>().sprite = Egg01;

       
      
    }

    // Update is called once per frame
    void Update()
    {
            
    }

    void LoopToys()
    {
    if(ToyReached < Toys.Length)
        {
             // The last pass shows Toys[ToyReached] and rewrites each earlier slot. With
             // ToyReached 2, it shows Toys[2], sets extans to 2 and sets slots 0 to 2 to 1 to 3.
             // The next Start therefore reads 3 and shows Toys[3].
             for (int i =0; i < (ToyReached+1); i++)
                {
                     gameObject.GetComponent<SpriteRenderer>().sprite = Toys[i];
                     PlayerPrefs.SetInt("extans"+ _EggsID_Set,i);
                     PlayerPrefs.SetInt("IDToy" + _EggsID_Set + i,i+1);


                 
                }
           
        }
        else
        {
                // When ToyReached reaches Toys.Length, the loop stops one early, so the last toy
                // is shown again.
                for (int i =0; i < ToyReached; i++)
                {
                     gameObject.GetComponent<SpriteRenderer>().sprite = Toys[i];
                     PlayerPrefs.SetInt("extans",i);


                    PlayerPrefs.SetInt("IDToy" + _EggsID_Set + i,i+1);


                 
                }

           
            
        }
    }
    void Toy16()
    {
      // True once slot 5 holds 6, which means Toys[5] has been shown. It then sets
      // "RemovParentEgg"+id to 1.
      if(PlayerPrefs.GetInt("IDToy" + _EggsID_Set+5) == 6)
            {
                                      PlayerPrefs.SetInt("RemovParentEgg"+ _EggsID_Set,1);
                                    }
    }

//*************----------------------------*-----------------------*********


    void OnMouseDown()
    {
        // The current sprite is the only crack state. Once a toy sprite is showing, no branch
        // matches and further taps do nothing.
        if(gameObject.GetComponent<SpriteRenderer>().sprite == Egg01)
        {
            gameObject.GetComponent<SpriteRenderer>().sprite = Egg02;
            KnockEgg.Play();
        }
        else if(gameObject.GetComponent<SpriteRenderer>().sprite == Egg02)
        {
            gameObject.GetComponent<SpriteRenderer>().sprite = Egg03;
            KnockEgg.Play();
        }
        else if(gameObject.GetComponent<SpriteRenderer>().sprite == Egg03)
        {
             gameObject.GetComponent<SpriteRenderer>().sprite = Egg04;
             KnockEgg.Play();

        }
        else if(gameObject.GetComponent<SpriteRenderer>().sprite == Egg04)
        {
            gameObject.GetComponent<SpriteRenderer>().sprite = Egg05;
            KnockEgg.Play();
        }
        else if(gameObject.GetComponent<SpriteRenderer>().sprite == Egg05)
        {
            gameObject.GetComponent<SpriteRenderer>().sprite = Egg06;
            Plop.Play();
        }

        else if(gameObject.GetComponent<SpriteRenderer>().sprite == Egg06)
        {
           Sun.SetActive(true);

            ShowToy.Play();

          LoopToys();

          Toy16();

         Debug.Log("OK - 16");
        
        }
        
    }

        
}
