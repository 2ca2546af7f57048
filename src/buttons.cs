/*
 * Handles taps on scene objects by their GameObject name: it loads scenes, gates the sounds1 and
 * sounds2 scenes behind a prompt panel driven by a counter stored in PlayerPrefs under "add", and
 * shows an addmanager interstitial when returning to main. The level2 and level3 cases set sure
 * and open the prompt, and the yes case, on another object, reads sure to pick the scene.
 */
using UnityEngine;

public class buttons : MonoBehaviour {

    /**
     * integer values for keeping level counter in the app
     */
    int i, j;
   
    public yesnobuttons yesnobuttons1;

    addmanager thisaddmanager;

    /// <summary>
    /// Static so the value set by the level2 or level3 object is still there for the separate yes
    /// object, which loads sounds1 when true and sounds2 when false.
    /// </summary>
    static bool sure = true;

	public void Start () {
        
    }
	
    /**
     * when user clicks the button (make touch or click ( in case of androidos or desktops)) 
     */ 
	void OnMouseDown(){
		switch (gameObject.name) {
            case "Level1":

		        Application.LoadLevel("sounds");

                break;

            case "level2":
                    // PlayerPrefs.GetInt returns 0 when the key is absent, so a fresh install
                    // reads 0 here.
                    j = PlayerPrefs.GetInt("add");
                    if (j == 4) {
                        sure = true;
                        yesnobuttons1.plane.SetActive(true);
                        for (int k = 0; k<yesnobuttons1.allbuttons.Length; k++)
                        {
                            yesnobuttons1.allbuttons[k].SetActive(false);
                        }
                    }
                    else
                    {

                        // At 0 the counter stays 0, so level2 keeps loading without prompting
                        // until yes sets it to 1.
                        if(j!=0){
                            j++;
                            PlayerPrefs.SetInt("add", j);
                        }
                        Application.LoadLevel("sounds1");
                    }
                    break;
            case "level3":

                sure = false;
                j = PlayerPrefs.GetInt("add");

                // Example: after yes sets 1, three entries through level2 or level3 raise it to 2,
                // 3 and 4, and the next press prompts.
                if (j == 0 || j == 4)
                {
                    sure = false;
                    yesnobuttons1.plane.SetActive(true);
                    for (int k = 0; k < yesnobuttons1.allbuttons.Length; k++)
                    {
                        yesnobuttons1.allbuttons[k].SetActive(false);
                    }
                }
                else
                {
                    j++;
                    PlayerPrefs.SetInt("add", j);
                    Application.LoadLevel("sounds2");
                }
                break;
            case "main":
                thisaddmanager = addmanager.GetInstance();
                if (thisaddmanager.checkinterstitial())
                {
                    thisaddmanager.showinterstitial();
                    thisaddmanager = null;
                }
                else
                {
                    // A 2-second delay before showinterstitial below tries again.
                    Invoke("showinterstitial", 2f);
                }
                Application.LoadLevel("main");
                break;
            case "yes":
                // Resets the counter to 1, which starts the count toward the next prompt at 4.
                j = 1;
                PlayerPrefs.SetInt("add", j);
                if (sure)
                {
                    Application.LoadLevel("sounds1");
                }
                else
                {
                    Application.LoadLevel("sounds2");
                }
                break;
            case "no":
                yesnobuttons1.plane.SetActive(false);
                for (int k = 0; k < yesnobuttons1.allbuttons.Length; k++)
                {
                    yesnobuttons1.allbuttons[k].SetActive(true);
                }
                break;
        }
    }

    void showinterstitial()
    {
        // Uses the instance assigned in the main case of OnMouseDown.
        thisaddmanager.showinterstitial();
        thisaddmanager = null;
    }
}
