using UnityEngine;

/// <summary>
/// Keeps this object alive across scene loads, so only the first instance should carry it.
/// </summary>
public class DontDestroyVuforia : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        DontDestroyOnLoad(this.gameObject);
    }

   
}
