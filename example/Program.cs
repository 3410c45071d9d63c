// The game's part: calls the plugin through LorroZa.Api only. The user's acts (tap, close) and the
// reward that the app's ad account gives are set on the Java SDK stand-in, as a device and an ad
// account would.
using System;
using LorroZa.Api;

namespace LorroZa.Example
{
    public class Program
    {
        /// <summary>
        /// Runs the banner, the interstitial and the rewarded video in turn. Each user act is
        /// called on the Java SDK class right after the matching Api call, because the Java SDK
        /// classes call their listener at once, inside the call.
        /// </summary>
        public static int Main(string[] args)
        {
            // Takes exactly four arguments: app key, user identifier, reward currency and reward
            // amount. Any other count prints the usage and exits with 2.
            if (args.Length != 4)
            {
                Console.Error.WriteLine("usage: dotnet run --project example -- APP_KEY USER_ID CURRENCY AMOUNT");
                return 2;
            }
            // Both stay strings, so an amount such as 007 is passed to onLoaded and onCompleted
            // unparsed.
            com.lorroza.sdk.AMRewardedVideo.currency = args[2];
            com.lorroza.sdk.AMRewardedVideo.amount = args[3];

            AMSDK.SetLogLevel(AMSDK.LogLevel.DEBUG);
            AMSDK.SetTestMode(true);
            // Called while no consent is set yet. The tests expect the notice to be shown only
            // then, so placed after SetUserConsent it would show nothing.
            AMSDK.ShowConsentMessage();
            AMSDK.SetUserConsent(true);
            Console.WriteLine("game: UserConsent() = " + AMSDK.UserConsent());
            AMSDK.SetUserIdentifier(args[1]);
            // Init comes after the settings and before any ad. While the SDK class holds no app
            // key, banner show and ad load call onFailed with NOT_INITIALIZED.
            AMSDK.Init(args[0]);

            AMBanner banner = new AMBanner(AMBanner.Position.BOTTOM);
            banner.OnAdDidLoad += (sender, e) => Print("banner OnAdDidLoad");
            banner.OnAdDidFailToLoad += (sender, e) => Print("banner OnAdDidFailToLoad: " + e.Message);
            banner.OnAdDidShow += (sender, e) => Print("banner OnAdDidShow");
            banner.OnAdDidClick += (sender, e) => Print("banner OnAdDidClick");
            // The tests expect Load, Show and the tap to reach the game as OnAdDidLoad,
            // OnAdDidShow and OnAdDidClick, in that order, and BOTTOM to arrive as gravity 80.
            banner.Load();
            banner.Show();
            com.lorroza.sdk.AMBanner.click();
            banner.Hide();

            AMInterstitial interstitial = new AMInterstitial();
            interstitial.OnAdDidLoad += (sender, e) => Print("interstitial OnAdDidLoad");
            interstitial.OnAdDidFailToLoad += (sender, e) => Print("interstitial OnAdDidFailToLoad: " + e.Message);
            interstitial.OnAdDidShow += (sender, e) => Print("interstitial OnAdDidShow");
            interstitial.OnAdDidClose += (sender, e) => Print("interstitial OnAdDidClose");
            interstitial.OnAdDidClick += (sender, e) => Print("interstitial OnAdDidClick");
            interstitial.Load();
            // A successful load sets the Java class's ready flag, so this prints True; Show clears
            // the flag again.
            Print("interstitial IsLoaded() = " + interstitial.IsLoaded());
            interstitial.Show();
            com.lorroza.sdk.AMInterstitial.click();
            // click and close call whichever listener was last passed to setListener; they do not
            // go through this object.
            com.lorroza.sdk.AMInterstitial.close();

            AMRewardedVideo video = new AMRewardedVideo();
            video.OnAdDidLoad += (sender, e) => Print("rewarded video OnAdDidLoad");
            video.OnAdDidFailToLoad += (sender, e) => Print("rewarded video OnAdDidFailToLoad: " + e.Message);
            video.OnAdDidShow += (sender, e) => Print("rewarded video OnAdDidShow");
            video.OnAdDidCompleteWithReward += (sender, e) => Print("rewarded video OnAdDidCompleteWithReward: " + e.Amount + " " + e.Currency);
            video.OnAdDidClose += (sender, e) => Print("rewarded video OnAdDidClose");
            video.OnAdDidClick += (sender, e) => Print("rewarded video OnAdDidClick");
            video.Load();
            Print("rewarded video IsLoaded() = " + video.IsLoaded());
            // The Java class fires onShowed and then onCompleted with the currency and amount from
            // the arguments, so the reward is printed before the close.
            video.Show();
            com.lorroza.sdk.AMRewardedVideo.close();
            // Returns 0 even when an ad failed; failures are only printed.
            return 0;
        }

        /// <summary>
        /// The "game: " prefix keeps these lines apart from the "LorroZa SDK: " log lines on the
        /// same console.
        /// </summary>
        private static void Print(string line)
        {
            Console.WriteLine("game: " + line);
        }
    }
}
