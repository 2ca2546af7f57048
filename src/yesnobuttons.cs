/*
 * Holds an array of button objects and a plane; Start does nothing.
 */
using UnityEngine;

public class yesnobuttons : MonoBehaviour {

    public GameObject[] allbuttons;
    public GameObject plane;
	void Start () {
	
	}
	

}
