/*
 * Reads the reached toy count for the saved egg from the "IDToy" key formed with the id and its
 * "extans" value, then whitens that many ToyListe images every frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class Show_ListToys : MonoBehaviour
{
    [Range(0, 15)]
    public int RechToy;
    public Image[] ToyListe;
    int _EggsID_get;


    void Start()
    {
        _EggsID_get = PlayerPrefs.GetInt("EggsID");
        
        // With id 3 and extans 2 this reads "IDToy32"; a count above ToyListe.Length makes Update
        // index past the array.
        RechToy = PlayerPrefs.GetInt("IDToy" + _EggsID_get + PlayerPrefs.GetInt("extans" + _EggsID_get));

    }
    void Update()
    {
       
        for (int i = 0; i < RechToy; i++)
        {
            ToyListe[i].color = Color.white;
        }
    }
}
