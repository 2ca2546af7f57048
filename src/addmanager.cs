using UnityEngine;
using GoogleMobileAds;
using System;
using GoogleMobileAds.Api;


public class addmanager
{
    /**
     * first we create the instance for singleton pattern, and we will use this addmanager all time we need it
     */ 
    private static addmanager Instance;
    /**
     * this bool checks is interstitial loaded or not
     */ 
    public bool interstitialis;
    /**
     * this checks is reward ad loaded or not
     */ 
    public bool videois;
    /**
     * this constant is for video reward ads
     */ 
	const string videos = "ca-app-pub-*/*";

    const string beforepages = "ca-app-pub-*/*";

    const string beforepages_2 = "ca-app-pub-*/*";
    /**
     * this is object of interstitial of google-mobile-ads plugin
     */ 
	InterstitialAd beforepagesreq;
    /**
     * this method returns our addmanager object
     */ 
    public static addmanager GetInstance()
    {
        // Created on the first call, then shared by every caller for the rest of the app run.
        if (Instance == null)
        {
            Instance = new addmanager();
        }
        return Instance;
    }


    /**
     * this method makes a request to google mobile ads to show us interstitial
     */ 

	public void makerequesttointerstitial(){
		// Replaces any earlier interstitial object with a new one for the same unit before
		// loading.
		beforepagesreq = new InterstitialAd(beforepages_2);
		AdRequest request = new AdRequest.Builder()
			.SetGender(Gender.Male)
			.SetBirthday(new DateTime(2000,1,1))
			.Build();
			beforepagesreq.LoadAd(request);
	}

    /**
     * this method shows us interstitial and requests the next one
     */ 

	public void showinterstitial(){
		// The loaded ad is shown first; only after that is a fresh object created and the next ad
		// requested.
		beforepagesreq.Show ();
		beforepagesreq = new InterstitialAd(beforepages_2);
		AdRequest request = new AdRequest.Builder()
			.Build();
		beforepagesreq.LoadAd(request);
	}

    public bool checkinterstitial()
    {
        // beforepagesreq starts null, so one of the request methods must have run before this is
        // called.
        return beforepagesreq.IsLoaded();
    }
		

}
