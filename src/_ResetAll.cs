/*
 * Clears saved state in two ways. _ResetALL removes every PlayerPrefs key. _deleKey removes only
 * save1 through save11 and keeps all other keys, such as egg progress and ad counters.
 */
using UnityEngine;

public class _ResetAll : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

   public void _ResetALL()
    {
      
          PlayerPrefs.DeleteAll();

        
    }
    [SerializeField]
     public void _deleKey()
     { 
          PlayerPrefs.DeleteKey("save1");
          PlayerPrefs.DeleteKey("save2");
          PlayerPrefs.DeleteKey("save3");
          PlayerPrefs.DeleteKey("save4");
          PlayerPrefs.DeleteKey("save5");
          PlayerPrefs.DeleteKey("save6");
          PlayerPrefs.DeleteKey("save7");
          PlayerPrefs.DeleteKey("save8");
          PlayerPrefs.DeleteKey("save9");
          PlayerPrefs.DeleteKey("save10");
          PlayerPrefs.DeleteKey("save11");
     }
}
