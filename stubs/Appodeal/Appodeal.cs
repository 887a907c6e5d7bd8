// Stand-in for the Appodeal ads SDK: ads load at once, a shown interstitial closes, a shown rewarded video is watched to the end.
using System;
using AppodealAds.Unity.Common;

namespace AppodealAds.Unity.Common
{
    public interface IInterstitialAdListener
    {
        void onInterstitialLoaded(bool isPrecache);
        void onInterstitialFailedToLoad();
        void onInterstitialShown();
        void onInterstitialClosed();
        void onInterstitialClicked();
    }

    public interface IRewardedVideoAdListener
    {
        void onRewardedVideoLoaded();
        void onRewardedVideoFailedToLoad();
        void onRewardedVideoShown();
        void onRewardedVideoFinished(int amount, string name);
        void onRewardedVideoClosed(bool finished);
    }
}

namespace AppodealAds.Unity.Api
{
    public static class Appodeal
    {
        public const int INTERSTITIAL = 1;
        public const int REWARDED_VIDEO = 2;

        private static int _loaded;
        private static IInterstitialAdListener _interstitialListener;
        private static IRewardedVideoAdListener _rewardedListener;

        /// <summary>
        /// appKey is ignored here; the Appodeal SDK uses it to identify the app.
        /// </summary>
        public static void initialize(string appKey, int adTypes)
        {
            cache(adTypes);
        }

        public static void setInterstitialCallbacks(IInterstitialAdListener listener)
        {
            _interstitialListener = listener;
        }

        public static void setRewardedVideoCallbacks(IRewardedVideoAdListener listener)
        {
            _rewardedListener = listener;
        }

        public static void cache(int adTypes)
        {
            _loaded |= adTypes;
            if ((adTypes & INTERSTITIAL) != 0)
            {
                _interstitialListener?.onInterstitialLoaded(false);
            }
            if ((adTypes & REWARDED_VIDEO) != 0)
            {
                _rewardedListener?.onRewardedVideoLoaded();
            }
        }

        public static bool isLoaded(int adTypes)
        {
            return (_loaded & adTypes) == adTypes;
        }

        /// <summary>
        /// Shows whether or not the type is loaded and returns nothing, unlike the SDK's show,
        /// which returns a bool.
        /// </summary>
        public static void show(int adTypes, string placement)
        {
            _loaded &= ~adTypes;
            if (adTypes == INTERSTITIAL)
            {
                Console.WriteLine("[Appodeal] show interstitial " + placement);
                _interstitialListener?.onInterstitialShown();
                _interstitialListener?.onInterstitialClosed();
            }
            else if (adTypes == REWARDED_VIDEO)
            {
                Console.WriteLine("[Appodeal] show rewarded_video " + placement);
                _rewardedListener?.onRewardedVideoShown();
                _rewardedListener?.onRewardedVideoFinished(1, "reward");
                _rewardedListener?.onRewardedVideoClosed(true);
            }
        }
    }

    public class UserSettings
    {
        public enum Gender
        {
            MALE,
            FEMALE
        }

        private int _age;
        private Gender _gender;

        /// <summary>
        /// Only stored here; Appodeal's version forwards the age to its native SDK.
        /// </summary>
        public void setAge(int age)
        {
            _age = age;
        }

        public void setGender(Gender gender)
        {
            _gender = gender;
        }
    }
}
