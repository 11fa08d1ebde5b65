/*
 * On start, compares this object's sprite with four assigned sprites and saves the matching id, 1
 * to 4, under "EggsID", the key the toy-list scripts read back. A sprite matching none of them
 * leaves the saved value unchanged.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerPrefs_SetInt : MonoBehaviour
{
    public Sprite AA;
    public Sprite BB;
    public Sprite CC;
    public Sprite DD;
    
    void Start()
    {
        // The checks are separate ifs, so if two fields held the same sprite the later id would be
        // the one saved.
        if (gameObject.GetComponent<SpriteRenderer>().sprite == AA)
        {
            PlayerPrefs.SetInt("EggsID", 1);
            Debug.Log("bat +EggsID = 1");
        }

        if (gameObject.GetComponent<SpriteRenderer>().sprite == BB)
        {
            PlayerPrefs.SetInt("EggsID", 2);
            Debug.Log("cars +EggsID = 2");
        }

        if (gameObject.GetComponent<SpriteRenderer>().sprite == CC)
        {
            PlayerPrefs.SetInt("EggsID", 3);
            Debug.Log("winx +EggsID = 3");
        }

        if (gameObject.GetComponent<SpriteRenderer>().sprite == DD)
        {
            PlayerPrefs.SetInt("EggsID", 4);
            Debug.Log("frozen +EggsID = 4");
        }
    }
}
