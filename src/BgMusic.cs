/*
 * Keeps the first BgMusic object alive across scene loads and destroys any later copy of it.
 */
using UnityEngine;

public class BgMusic : MonoBehaviour {


    private static bool isCreat = false;
	public static bool IsSoundOn = true;

    void Awake()
    {       
        if (isCreat)
        {
            DestroyImmediate(gameObject);
        }
        else
        {
            DontDestroyOnLoad(gameObject);
            isCreat = true;
        }
    }
}
