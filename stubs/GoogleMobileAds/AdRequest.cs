// Stand-in for the Google Mobile Ads plug-in's AdRequest: a plain request, made by its Builder.
namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        private AdRequest() { }

        public class Builder
        {
            public AdRequest Build() => new AdRequest();
        }
    }
}
