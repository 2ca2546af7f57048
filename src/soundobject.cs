/*
 * Stores an AudioSource passed to setsource so stopsource can later stop that same source.
 */
using UnityEngine;

public class soundobject : MonoBehaviour {

	public AudioSource takesource;

    public void setsource(AudioSource thissource)
    {
        takesource = thissource;
    }

    public void stopsource()
    {

        takesource.Stop();
    }
}
