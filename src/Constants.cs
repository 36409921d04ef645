/*
 * Holds shared strings and settings as static fields: keys for game modes and cleared progress,
 * object names used for lookups, ad network identifiers, and a challenge flag. The fields are
 * mutable statics rather than const, so any code can reassign them while the game runs.
 */
using UnityEngine;

public static class Constants 
{
	/// <summary>
	/// These fields have no initializer, so they stay null until other code assigns them.
	/// </summary>
	public static string targetName;
	public static string showAds;
	

    public static  string playingCampaign = "playingCampaign";
    public static  string playingWanted = "playingWanted";
    public static  string playingChallenge = "playingChallenge";

    public static  string campaignsCleared = "campaignsCleared";
    public static  string wantedCleared = "wantedCleared";
    public static  string challengeCleared = "challengeCleared";

    public static  string gamePlayHandlers = "gamePlayHandlers";
    public static  string armyGunSolider = "armyGunSolider";
    public static  string blackSuitAndBC = "blackSuitAndBC";
    public static  string Admobhandler = "Admobhandler";
	public static string Player = "Player";
	public static string mainMenuHandler = "mainMenuHandler";
	
	//Admob
	public static string BannerAdIDForAndroid = "YOUR_ADMOB_BANNER_ID_ANDROID";
	public static string BannerAdIDForIOS =    "YOUR_ADMOB_BANNER_ID_IOS";
	public static string InterAdIDForAndroid =  "YOUR_ADMOB_INTERSTITIAL_ID_ANDROID";
	public static string InterAdIDForIOS =     "YOUR_ADMOB_INTERSTITIAL_ID_IOS";
	public static string InterAdIDsForIOS =     string.Empty;
	
	//ChartBoost 
	public static string CBAppID = "YOUR_CHARTBOOST_APP_ID";
	public static string CBAppSign = "YOUR_CHARTBOOST_APP_SIGNATURE";
	/// <summary>
	/// Being static, this keeps whatever value it was last given for as long as the app process
	/// runs, across scene loads.
	/// </summary>
	public static bool bulletChallange = true;

}
