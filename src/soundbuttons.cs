/*
 * Plays this object's AudioSource on tap, first stopping any sound soundobject1 holds, then
 * registering this one.
 */
using UnityEngine;

public class soundbuttons : MonoBehaviour {

    public soundobject soundobject1;

    void OnMouseDown()
    {
        if (soundobject1.takesource != null)
        {
            soundobject1.stopsource();
        }
        AudioSource sound = GetComponent<AudioSource>();
        sound.Play();
        soundobject1.setsource(sound);
    }
}
