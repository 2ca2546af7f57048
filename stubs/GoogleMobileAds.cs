// Stand-in for the Google Mobile Ads plug-in, which is not served here: no ad network is asked. An
// interstitial is ready as soon as it is requested, and showing it writes a line naming its unit.
using System;

namespace GoogleMobileAds.Api
{
    public enum Gender
    {
        Male
    }

    public class AdRequest
    {
        public class Builder
        {
            public Builder SetGender(Gender gender)
            {
                return this;
            }

            public Builder SetBirthday(DateTime birthday)
            {
                return this;
            }

            public AdRequest Build()
            {
                return new AdRequest();
            }
        }
    }

    public class InterstitialAd
    {
        readonly string adUnitId;
        bool loaded;

        public InterstitialAd(string adUnitId)
        {
            this.adUnitId = adUnitId;
        }

        public void LoadAd(AdRequest request)
        {
            loaded = true;
        }

        public bool IsLoaded()
        {
            return loaded;
        }

        public void Show()
        {
            if (loaded)
            {
                Console.WriteLine("Interstitial " + adUnitId);
                loaded = false;
            }
        }
    }
}
