// Stand-in for the ad services (banners, interstitials): the calls that the scripts make show nothing.
public class AdsManager
{
    public static AdsManager Instance = new AdsManager();

    public void showBanner() { }
    public void hideBanner() { }
    public void heyzapShow() { }
    public void showUnityHeyzap() { }
    public void showUnityHeyzapApplovin() { }
    public void showUnityApplovinAdmob() { }
    public void ShowInterstitail() { }
}
