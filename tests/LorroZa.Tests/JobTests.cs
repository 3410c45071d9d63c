/*
 * Drives LorroZa.Api as a game would, then reads the results from the static fields of the Java
 * SDK classes, or from the tags that the event handlers add to a list owned by the test. The
 * constructor clears the app key, the consent, the notice count and both ready flags; xUnit builds
 * a new instance for each test, so this runs before every test. Other fields are not cleared, such
 * as testMode, logLevel, gravity and the reward strings, so each test that reads one of them sets
 * it first. Tests that load or show ads call Init first, and the failure test depends on starting
 * with no key.
 */
using System;
using System.Collections.Generic;
using System.IO;
using LorroZa.Api;
using Xunit;
using JavaSdk = com.lorroza.sdk.AMSDK;
using JavaBanner = com.lorroza.sdk.AMBanner;
using JavaInterstitial = com.lorroza.sdk.AMInterstitial;
using JavaRewardedVideo = com.lorroza.sdk.AMRewardedVideo;

namespace LorroZa.Tests
{
    /// <summary>
    /// One test a job of shared/JOBS.md, called as a game calls LorroZa.Api and checked at the Java
    /// SDK stand-in, then the rules the jobs rest on. The stand-in's state is static: each test starts
    /// it afresh, and the tests share one class, so they never run in parallel.
    /// </summary>
    public class JobTests
    {
        /// <summary>
        /// Each handler adds a short tag, so one Assert.Equal on the list checks both which events
        /// came and their order.
        /// </summary>
        private readonly List<string> events = new List<string>();

        public JobTests()
        {
            // A null appKey makes loads and banner shows fail with NOT_INITIALIZED. A null consent
            // makes wasConsentSet false.
            JavaSdk.appKey = null;
            JavaSdk.consent = null;
            JavaSdk.noticesShown = 0;
            JavaInterstitial.ready = false;
            JavaRewardedVideo.ready = false;
        }

        [Fact]
        public void InitTurnsAutoLoadOffThenStartsTheSdkWithTheKey()
        {
            // Captures the console to see which calls Init makes. Console.Out is restored in
            // finally so that a throwing Init leaves later output alone.
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            try
            {
                AMSDK.Init("APP-KEY");
            }
            finally
            {
                Console.SetOut(console);
            }
            // Empty entries are dropped, so exactly these two log lines must appear:
            // setAutoLoad(False) and then init. A reordered or extra call fails the test.
            Assert.Equal(new[] { "LorroZa SDK: AMSDK.setAutoLoad(False)", "LorroZa SDK: AMSDK.init(activity, APP-KEY)" },
                output.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries));
            Assert.Equal("APP-KEY", JavaSdk.appKey);
        }

        [Fact]
        public void TestModeReachesTheSdk()
        {
            // Starts from false, since the field is not cleared between tests, so the assert
            // proves that SetTestMode wrote true.
            JavaSdk.testMode = false;
            AMSDK.SetTestMode(true);
            Assert.True(JavaSdk.testMode);
        }

        /// <summary>
        /// ERROR, INFO and DEBUG are expected to arrive as 0, 1 and 2. A cast 7, which has no named
        /// member, is expected to arrive as 0, like ERROR.
        /// </summary>
        [Theory]
        [InlineData(AMSDK.LogLevel.ERROR, 0)]
        [InlineData(AMSDK.LogLevel.INFO, 1)]
        [InlineData(AMSDK.LogLevel.DEBUG, 2)]
        [InlineData((AMSDK.LogLevel)7, 0)]
        public void LogLevelReachesTheSdkAsItsNumber(AMSDK.LogLevel level, int sent)
        {
            // -1 is none of the expected numbers, so the 0 cases still fail if nothing reaches the
            // SDK class.
            JavaSdk.logLevel = -1;
            AMSDK.SetLogLevel(level);
            Assert.Equal(sent, JavaSdk.logLevel);
        }

        [Fact]
        public void UserIdentifierReachesTheSdk()
        {
            AMSDK.SetUserIdentifier("player-42");
            Assert.Equal("player-42", JavaSdk.userIdentifier);
        }

        [Fact]
        public void ConsentIsSetAsAgreeOrDisagreeAndReadBack()
        {
            AMSDK.SetUserConsent(true);
            Assert.Equal(JavaSdk.GdprConsent.AGREE, JavaSdk.consent);
            // UserConsent is expected to be true only while the stored consent is AGREE.
            Assert.True(AMSDK.UserConsent());

            AMSDK.SetUserConsent(false);
            Assert.Equal(JavaSdk.GdprConsent.DISAGREE, JavaSdk.consent);
            Assert.False(AMSDK.UserConsent());
        }

        [Fact]
        public void ConsentNoticeIsShownOnlyWhileNoConsentIsSet()
        {
            AMSDK.ShowConsentMessage();
            // With no consent stored, the notice is shown once.
            Assert.Equal(1, JavaSdk.noticesShown);

            AMSDK.SetUserConsent(false);
            AMSDK.ShowConsentMessage();
            // DISAGREE also counts as a set consent, so the notice is not shown again and the
            // count stays at 1.
            Assert.Equal(1, JavaSdk.noticesShown);

            AMSDK.ShowConsentMessageAutomatically(true);
            // The SDK class only stores this flag, so the test checks just that the value is
            // passed on.
            Assert.True(JavaSdk.consentAutomatically);
        }

        [Fact]
        public void BannerLoadsShowsAtTheBottomIsClickedAndHides()
        {
            AMSDK.Init("APP-KEY");
            AMBanner banner = new AMBanner(AMBanner.Position.BOTTOM);
            banner.OnAdDidLoad += (sender, e) => events.Add("load");
            banner.OnAdDidFailToLoad += (sender, e) => events.Add("fail " + e.Message);
            banner.OnAdDidShow += (sender, e) => events.Add("show");
            banner.OnAdDidClick += (sender, e) => events.Add("click");

            banner.Load();
            banner.Show();
            Assert.True(JavaBanner.shown);
            // BOTTOM is expected to arrive as gravity 80; the next test expects 48 for TOP.
            Assert.Equal(80, JavaBanner.gravity);
            JavaBanner.click();
            // Hide fires no event, so the list ends with click; only the shown flag turns false.
            banner.Hide();

            Assert.False(JavaBanner.shown);
            Assert.Equal(new[] { "load", "show", "click" }, events);
        }

        [Theory]
        [InlineData(AMBanner.Position.TOP, 48)]
        [InlineData((AMBanner.Position)2, 0)]
        public void BannerPositionReachesTheSdkAsAGravity(AMBanner.Position position, int gravity)
        {
            AMSDK.Init("APP-KEY");
            // -1 makes the 0 case prove that Show wrote the gravity.
            JavaBanner.gravity = -1;
            new AMBanner(position).Show();
            Assert.Equal(gravity, JavaBanner.gravity);
        }

        [Fact]
        public void InterstitialLoadsShowsIsClickedAndCloses()
        {
            AMSDK.Init("APP-KEY");
            AMInterstitial interstitial = new AMInterstitial();
            interstitial.OnAdDidLoad += (sender, e) => events.Add("load");
            interstitial.OnAdDidFailToLoad += (sender, e) => events.Add("fail " + e.Message);
            interstitial.OnAdDidShow += (sender, e) => events.Add("show");
            interstitial.OnAdDidClose += (sender, e) => events.Add("close");
            interstitial.OnAdDidClick += (sender, e) => events.Add("click");

            // The constructor cleared the ready flag, so IsLoaded is false before Load; after Show
            // it is false again.
            Assert.False(interstitial.IsLoaded());
            interstitial.Load();
            Assert.True(interstitial.IsLoaded());
            interstitial.Show();
            Assert.False(interstitial.IsLoaded());
            JavaInterstitial.click();
            JavaInterstitial.close();

            Assert.Equal(new[] { "load", "show", "click", "close" }, events);
        }

        [Fact]
        public void RewardedVideoLoadsShowsRewardsTheStringsUnchangedAndCloses()
        {
            AMSDK.Init("APP-KEY");
            // The spaces and leading zeros check that both strings reach the game untrimmed and
            // unparsed; parsed as a number, 007 would read 7.
            JavaRewardedVideo.currency = " Gold Coins ";
            JavaRewardedVideo.amount = "007";
            AMRewardedVideo video = new AMRewardedVideo();
            video.OnAdDidLoad += (sender, e) => events.Add("load");
            video.OnAdDidFailToLoad += (sender, e) => events.Add("fail " + e.Message);
            video.OnAdDidShow += (sender, e) => events.Add("show");
            video.OnAdDidCompleteWithReward += (sender, e) => events.Add("reward [" + e.Currency + "][" + e.Amount + "]");
            video.OnAdDidClose += (sender, e) => events.Add("close");
            video.OnAdDidClick += (sender, e) => events.Add("click");

            Assert.False(video.IsLoaded());
            video.Load();
            Assert.True(video.IsLoaded());
            // Show fires onShowed and onCompleted in one call, so the reward tag sits between show
            // and click.
            video.Show();
            JavaRewardedVideo.click();
            JavaRewardedVideo.close();

            Assert.Equal(new[] { "load", "show", "reward [ Gold Coins ][007]", "click", "close" }, events);
        }

        [Fact]
        public void FailuresReachTheGameWithTheErrorsName()
        {
            // No Init has been called yet, so this banner Show and the video Load below both fail
            // with NOT_INITIALIZED.
            AMBanner banner = new AMBanner(AMBanner.Position.TOP);
            banner.OnAdDidFailToLoad += (sender, e) => events.Add("banner " + e.Message);
            banner.Show();

            AMRewardedVideo video = new AMRewardedVideo();
            video.OnAdDidFailToLoad += (sender, e) => events.Add("rewarded video " + e.Message);
            video.Load();

            // After Init, the interstitial has not been loaded, so Show fails with NOT_READY
            // instead.
            AMSDK.Init("APP-KEY");
            AMInterstitial interstitial = new AMInterstitial();
            interstitial.OnAdDidFailToLoad += (sender, e) => events.Add("interstitial " + e.Message);
            interstitial.Show();

            // Each message is expected to be the bare name of the AMError member, in the order of
            // the calls.
            Assert.Equal(new[] { "banner NOT_INITIALIZED", "rewarded video NOT_INITIALIZED", "interstitial NOT_READY" }, events);
        }
    }
}
