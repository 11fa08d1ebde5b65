/*
 * Restores the toy-list view for the saved egg id. Awake activates the ListToy object matching
 * "EggsID" 1 to 4. Start then checks slots 0 to 5: when key "IDToy" plus id plus slot holds slot
 * plus one, it turns white the two UI Images named slot plus id and "T" plus slot plus id. Awake
 * runs before Start, so a list activated there is already active when Start searches with
 * GameObject.Find, which skips inactive objects.
 */
using UnityEngine;
using UnityEngine.UI;

public class SaveToysList_Getint : MonoBehaviour
{
    [Header("Toys Lists++++++++++++++")]
    public GameObject ListToy_1;
    public GameObject ListToy_2;
    public GameObject ListToy_3;
    public GameObject ListToy_4;
    
    int _EggsID_Get;

    void Awake()
    {
        if (PlayerPrefs.GetInt("EggsID") == 1)
        {
            ListToy_1.SetActive(true);
        }
        
        if (PlayerPrefs.GetInt("EggsID") == 2)
        {
            ListToy_2.SetActive(true);
        }

        if (PlayerPrefs.GetInt("EggsID") == 3)
        {
            ListToy_3.SetActive(true);
        }

        if (PlayerPrefs.GetInt("EggsID") == 4)
        {
            ListToy_4.SetActive(true);
        }
        
    }

    void Start()
    {
        // Read once here; it is 0 when no egg id was saved, which gives keys such as "IDToy00".
        _EggsID_Get = PlayerPrefs.GetInt("EggsID");

        // With EggsID 2, this reads "IDToy20" and on value 1 whitens the objects named "02" and
        // "T02"; slot 1 reads "IDToy21" and expects 2.
        if (PlayerPrefs.GetInt("IDToy" + _EggsID_Get + 0) == 1)
        {
            Debug.Log("Toy_ID" + PlayerPrefs.GetInt("IDToy" + _EggsID_Get + 0));
            // Objects with these names must exist and be active, or Find returns null and the
            // GetComponent call throws.
            GameObject.Find("0" + _EggsID_Get).GetComponent<Image>().color = Color.white;
            GameObject.Find("T0" + _EggsID_Get).GetComponent<Image>().color = Color.white;
        }
        
        if (PlayerPrefs.GetInt("IDToy" + _EggsID_Get + 1) == 2)
        {
            Debug.Log("Toy_ID" + PlayerPrefs.GetInt("IDToy" + _EggsID_Get + 1));
            GameObject.Find("1" + _EggsID_Get).GetComponent<Image>().color = Color.white;
            GameObject.Find("T1" + _EggsID_Get).GetComponent<Image>().color = Color.white;
        }

        if (PlayerPrefs.GetInt("IDToy" + _EggsID_Get + 2) == 3)
        {
            Debug.Log("Toy_ID" + PlayerPrefs.GetInt("IDToy" + _EggsID_Get + 2));
            GameObject.Find("2" + _EggsID_Get).GetComponent<Image>().color = Color.white;
            GameObject.Find("T2" + _EggsID_Get).GetComponent<Image>().color = Color.white;
        }

        if (PlayerPrefs.GetInt("IDToy" + _EggsID_Get + 3) == 4)
        {
            GameObject.Find("3" + _EggsID_Get).GetComponent<Image>().color = Color.white;
            GameObject.Find("T3" + _EggsID_Get).GetComponent<Image>().color = Color.white;
        }

        if (PlayerPrefs.GetInt("IDToy" + _EggsID_Get + 4) == 5)
        {
            GameObject.Find("4" + _EggsID_Get).GetComponent<Image>().color = Color.white;
            GameObject.Find("T4" + _EggsID_Get).GetComponent<Image>().color = Color.white;
        }

        if (PlayerPrefs.GetInt("IDToy" + _EggsID_Get + 5) == 6)
        {
            GameObject.Find("5" + _EggsID_Get).GetComponent<Image>().color = Color.white;
            GameObject.Find("T5" + _EggsID_Get).GetComponent<Image>().color = Color.white;
        }
    }
    void Update()
    {

    }
}
