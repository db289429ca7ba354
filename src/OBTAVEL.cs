/*
 * Waits three seconds after start, then loads the scene at build index 1.
 */
using UnityEngine;


public class OBTAVEL : MonoBehaviour {
    void Start(){
        Invoke("Start_Map_Scene", 3.0f);
    }

    void Start_Map_Scene(){
        Application.LoadLevel(1);
    }
}
