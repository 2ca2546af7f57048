using UnityEngine;

public class mainbuttons : MonoBehaviour {

    public GameObject thisbutton;
    /**
 * this is the instance of addmanager class
*/
    addmanager thisaddmanager;
    void Start()
    {

        

        thisaddmanager = addmanager.GetInstance();
        // The flag sits on the shared singleton, so the first request is made once per run, not on
        // every Start.
        if (!thisaddmanager.interstitialis)
        {
            thisaddmanager.makerequesttointerstitial();
            thisaddmanager.interstitialis = true;
        }
    }
    void OnMouseDown()
    {
        
        // Shown while pressed and hidden again in OnMouseUp.
        thisbutton.SetActive(true);
        switch (gameObject.name)
        {
            case "Level1":
                //Level1 is pointing our level1 button(plane)
                Application.LoadLevel("sounds");

                break;

            case "more":
                //we are opening playstore
                 Application.OpenURL("market://search?q=FennoNor");
                break;

            case "appreciate":
                //we are opening our link in browser
                 Application.OpenURL("https://google.com");
                 break;
        }
    }
    void OnMouseUp()
    {
        thisbutton.SetActive(false);
    }
}
