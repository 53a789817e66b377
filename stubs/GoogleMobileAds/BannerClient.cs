// Stand-in for the ad service's banner client: no ad is fetched; a banner with an ad unit id loads at once.
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;

namespace GoogleMobileAds
{
    internal class BannerClient : IGoogleMobileAdsBannerClient
    {
        private readonly IAdListener listener;
        private string adUnitId;

        public BannerClient(IAdListener listener)
        {
            this.listener = listener;
        }

        public void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            this.adUnitId = adUnitId;
        }

        public void LoadAd(AdRequest request)
        {
            // Answers within LoadAd, unlike the real client, which fetches the ad over the network
            // and calls back later.
            if (Created())
            {
                if (string.IsNullOrEmpty(adUnitId)) listener.FireAdFailedToLoad("Empty ad unit id");
                else listener.FireAdLoaded();
            }
        }

        public void ShowBannerView() { Created(); }

        public void HideBannerView() { Created(); }

        public void DestroyBannerView()
        {
            if (Created()) adUnitId = null;
        }

        private bool Created()
        {
            if (adUnitId == null) listener.FireAdFailedToLoad("The banner view was not created");
            return adUnitId != null;
        }
    }
}
