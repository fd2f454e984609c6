/*
 * Keeps a single Music-tagged object alive across scene loads, destroying any extra one on wake.
 */
using UnityEngine;

public class LoopMusic : MonoBehaviour {

    void Awake()
    {
        if (GameObject.FindGameObjectsWithTag("Music").Length > 1)
        {
            Destroy(this.gameObject);
        }
        DontDestroyOnLoad(transform.gameObject);
    }
	
	void Update () {
       
	}
}
