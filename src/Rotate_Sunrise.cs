using UnityEngine;

public class Rotate_Sunrise : MonoBehaviour
{
    public GameObject Firebas_Analytics;
    public int RoSpeed = 10;

    /// <summary>
    /// Logs the second-scene analytics event once when this object starts.
    /// </summary>
    void Start()
    {
        Firebas_Analytics.GetComponent<MyFirebaseConfig>().Scen02_Event();
    }

    // Update is called once per frame
    void Update()
    {
            //Hypnotic effect
            transform.Rotate(0, 0, RoSpeed * Time.deltaTime);
    }
}
