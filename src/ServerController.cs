using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using SimpleJSON;
using System;
using UnityEngine.UI;
using System.IO;
using UnityEngine.Networking;

/// <summary>
/// Persistent component that holds only the three JSON texts; everything it parses is written into
/// GlobalVars.Instance, and the coroutines run on this MonoBehaviour.
/// </summary>
public class ServerController : MonoBehaviour
{	
	/// <summary>
	/// Static, so it is shared by every instance and survives scene loads: the first
	/// ServerController to wake sets it, and any later copy sees it already true.
	/// </summary>
	static bool created = false;

	Coroutine Loading;
	/// <summary>
	/// Keeps one ServerController alive across scenes: the first instance is marked
	/// DontDestroyOnLoad, and later ones destroy their whole GameObject, including any other
	/// components on it.
	/// </summary>
	void Awake()
	{
		if(!created)
		{
			DontDestroyOnLoad (this.gameObject);
			created = true;
		}
		else
		{
			Destroy (this.gameObject);
		}


	}

	// Get Data
	public void GetAdminData()
	{
		Debug.Log("Amazontrack GetAdminData");

		// Set before parsing because parseAdminJSON ends by setting LoadingAdminFinished; the
		// parse runs synchronously, so the Finished state is visible as soon as this returns,
		// unless parsing throws and leaves LoadingAdmin in place.
		GlobalVars.Instance.IsLoading = GlobalVars.LoadingState.LoadingAdmin;
		// Parses jsonAdmin as it stands, which is the built-in text unless getAdminJSON has
		// already stored a downloaded copy in it.
		parseAdminJSON ();
	}
	/// <summary>
	/// Built-in admin document and the fallback text for a failed download; a successful
	/// getAdminJSON overwrites it, so later parses see the server copy. Only Features[0] and the
	/// first ForcedUpdate and Ads entries inside it are read.
	/// </summary>
	string jsonAdmin = "{\r\n    \"AdminFileVersion\": \"1\",\r\n    \"Features\": [\r\n    {\r\n        \"ServerMaintenance\": \"off\",\r\n        \"Sales\": \"on\",\r\n\t\"PromoVersion\": \"53\", \r\n\t\"PromoFileName\": \"promo1.txt\",\r\n\t\"PromoFileName2\": \"promo3.txt\",\r\n\t\"PromoFileName3\": \"promo4.txt\",\r\n        \"ForcedUpdate\": [\r\n\t\t{\r\n            \"Flag\": \"on\",\r\n            \"Data\": \"1110011\"\r\n        }\r\n\t\t],\r\n        \"DataAccess\": [\r\n\t\t{\r\n            \"Flag\": \"on\",\r\n            \"Data\": \"http://files.example/android/datafiles/amazon/tower/\"\r\n\t\t}\r\n    \t],\r\n        \"Ads\": [\r\n\t\t{\r\n            \"Flag\": \"on\",\r\n\"BannersToShow\": \"4\",\r\n\"BannersCrossToShow\": \"5\",\r\n\"BannersCrossStart\": \"2\",\r\n\"BannersCrossEvery\": \"2\",\r\n            \"Banners\": [\t\t\t\r\n\t\t\t{\r\n                \"id\": \"4\",\r\n                \"bannerurl\": \"https://www.amazon.com/gp/mas/dl/android?p=com.ixvanix.mermaidpop\",\r\n                \"bannerTVurl\": \"https://www.amazon.com/gp/mas/dl/android?p=com.ixvanix.mermaidpop\",\r\n                \"imageurl\": \"http://files.example/android/adfiles/amazon/adpop.jpg\"\r\n            },\r\n\t\t\t{\r\n                \"id\": \"1\",\r\n                \"bannerurl\": \"https://www.amazon.com/gp/mas/dl/android?p=com.ixvanix.switchyroad\",\r\n                \"bannerTVurl\": \"https://www.amazon.com/gp/mas/dl/android?p=com.ixvanix.switchyroad\",\r\n                \"imageurl\": \"http://files.example/android/adfiles/amazon/adswitchy.png\"\r\n            },\r\n\t\t{\r\n                \"id\": \"1\",\r\n                \"bannerurl\": \"https://www.amazon.com/gp/mas/dl/android?p=com.ixvanix.rallyroad\",\r\n                \"bannerTVurl\": \"https://www.amazon.com/gp/mas/dl/android?p=com.ixvanix.rallyroad\",\r\n                \"imageurl\": \"http://files.example/android/adfiles/amazon/adrally.png\"\r\n            },\r\n\t\t{\r\n                \"id\": \"1\",\r\n                \"bannerurl\": \"https://www.amazon.com/gp/mas/dl/android?p=com.ixvanix.twisterroad\",\r\n                \"bannerTVurl\": \"https://www.amazon.com/gp/mas/dl/android?p=com.ixvanix.twisterroad\",\r\n                \"imageurl\": \"http://files.example/android/adfiles/amazon/adtwister.jpg\"\r\n            }\r\n            ],\r\n\t\t\"BannersCross\":[\r\n\t\t{\r\n\t\t\t\"id\": \"1\",\r\n                \"bannerurl\": \"https://www.amazon.com/gp/mas/dl/android?p=com.ixvanix.wokrabbitamzfiretv\",\r\n                \"bannerTVurl\": \"https://www.amazon.com/gp/mas/dl/android?p=com.ixvanix.wokrabbitamzfiretv\",\r\n                \"imageurl\": \"http://files.example/android/adfiles/amazon/corner/wokbanner.png\",\r\n\t\t\"action\": \"banner\"\r\n\t\t},\r\n\t\t{\r\n\t\t\t\"id\": \"4\",\r\n                \"bannerurl\": \"https://www.amazon.com/gp/mas/dl/android?p=com.ixvanix.mermaidpop\",\r\n                \"bannerTVurl\": \"https://www.amazon.com/gp/mas/dl/android?p=com.ixvanix.mermaidpop\",\r\n                \"imageurl\": \"http://files.example/android/adfiles/amazon/corner/popbanner.jpg\",\r\n\t\t\"action\": \"banner\"\r\n\t\t},\r\n\t\t{\r\n\t\t\t\"id\": \"4\",\r\n                \"bannerurl\": \"https://www.amazon.com/gp/mas/dl/android?p=com.ixvanix.switchyroad\",\r\n                \"bannerTVurl\": \"https://www.amazon.com/gp/mas/dl/android?p=com.ixvanix.switchyroad\",\r\n                \"imageurl\": \"http://files.example/android/adfiles/amazon/corner/switchybanner.png\",\r\n\t\t\"action\": \"banner\"\r\n\t\t},\r\n\t\t{\r\n\t\t\t\"id\": \"3\",\r\n                \"bannerurl\": \"https://www.amazon.com/gp/mas/dl/android?p=com.ixvanix.rallyroad\",\r\n                \"bannerTVurl\": \"https://www.amazon.com/gp/mas/dl/android?p=com.ixvanix.rallyroad\",\r\n                \"imageurl\": \"http://files.example/android/adfiles/amazon/corner/rallybanner.png\",\r\n\t\t\"action\": \"banner\"\r\n\t\t},\t\t\r\n\t\t{\r\n                \"id\": \"2\",\r\n                \"bannerurl\": \"https://www.amazon.com/gp/mas/dl/android?p=com.ixvanix.twisterroad\",\r\n                \"bannerTVurl\": \"https://www.amazon.com/gp/mas/dl/android?p=com.ixvanix.twisterroad\",\r\n                \"imageurl\": \"http://files.example/android/adfiles/amazon/corner/twisterbanner.jpg\",\r\n\t\t\"action\": \"banner\"\r\n            }\r\n        ],\r\n\t\t\"Note\": \"ResultsBannerSkips1st\",\r\n            \"ResultsBanners\": [\r\n{\r\n                \"id\": \"1\",\r\n                \"bannerurl\": \"https://www.amazon.com/gp/mas/dl/android?p=com.ixvanix.rallyroad\",\r\n                \"bannerTVurl\": \"https://www.amazon.com/gp/mas/dl/android?p=com.ixvanix.rallyroad\",\r\n                \"imageurl\": \"http://files.example/android/adfiles/amazon/adrally.png\",\r\n\t\t\"PromoAction\": \"Ad\",\r\n\t\t\"PromoSku\": \"\",\r\n\t\t\"PromoAmount\": \"0\"\r\n            },\r\n\t    {\r\n                \"id\": \"1\",\r\n                \"bannerurl\": \"https://www.amazon.com/gp/mas/dl/android?p=com.ixvanix.mermaidpop\",\r\n                \"bannerTVurl\": \"https://www.amazon.com/gp/mas/dl/android?p=com.ixvanix.mermaidpop\",\r\n                \"imageurl\": \"http://files.example/android/adfiles/amazon/adpop.jpg\",\r\n\t\t\"PromoAction\": \"Ad\",\r\n\t\t\"PromoSku\": \"\",\r\n\t\t\"PromoAmount\": \"0\"\r\n            },\t    \r\n\t\t\t{\r\n                \"id\": \"2\",\r\n                \"bannerurl\": \"https://www.amazon.com/gp/mas/dl/android?p=com.ixvanix.wokrabbitamzfiretv\",\r\n                \"bannerTVurl\": \"https://www.amazon.com/gp/mas/dl/android?p=com.ixvanix.wokrabbitamzfiretv\",\r\n                \"imageurl\": \"http://files.example/android/adfiles/amazon/adwok.png\",\r\n\t\t\"PromoAction\": \"Ad\",\r\n\t\t\"PromoSku\": \"\",\r\n\t\t\"PromoAmount\": \"0\"\r\n            },\t\r\n\t\t{\r\n                \"id\": \"1\",\r\n                \"bannerurl\": \"https://www.amazon.com/gp/mas/dl/android?p=com.ixvanix.pandajump\",\r\n                \"bannerTVurl\": \"https://www.amazon.com/gp/mas/dl/android?p=com.ixvanix.pandajump\",\r\n                \"imageurl\": \"http://files.example/android/adfiles/amazon/adpanda.png\",\r\n\t\t\"PromoAction\": \"Ad\",\r\n\t\t\"PromoSku\": \"\",\r\n\t\t\"PromoAmount\": \"0\"\r\n            },\r\n\t    {\r\n                \"id\": \"4\",\r\n                \"bannerurl\": \"https://www.amazon.com/gp/mas/dl/android?p=com.ixvanix.frostyjumptv\",\r\n                \"bannerTVurl\": \"https://www.amazon.com/gp/mas/dl/android?p=com.ixvanix.frostyjumptv\",\r\n                \"imageurl\": \"http://files.example/android/adfiles/amazon/adfrosty.png\",\r\n\t\t\"PromoAction\": \"Ad\",\r\n\t\t\"PromoSku\": \"\",\r\n\t\t\"PromoAmount\": \"0\"\r\n            }\r\n            ]\r\n\t}\r\n        ]\r\n }\r\n ]   \r\n    \r\n}";

	/// <summary>
	/// Downloads the admin document from GlobalVars.Instance.GetAdminURL, parses it and then starts
	/// the banner image downloads. Parsing happens on error too, using whatever jsonAdmin already
	/// holds, so the banner lists are rebuilt before SetBanners walks them.
	/// </summary>
	IEnumerator getAdminJSON()
	{
		Debug.Log("Amazontrack getAdminJSON");

		var www = new WWW(GlobalVars.Instance.GetAdminURL());
		// Yielding on the WWW suspends the coroutine until the request has finished, whether it
		// succeeded or failed.
		yield return www;

		// The response is applied only if the state is still LoadingAdmin; if another load changed
		// IsLoading while the request was in flight, nothing is parsed and no banners are started.
		if(GlobalVars.Instance.IsLoading == GlobalVars.LoadingState.LoadingAdmin)
		{
			if (www.error == null)
			{
				jsonAdmin = www.text;
				Debug.Log("DataFile parseAdminJSON");
				parseAdminJSON();
			}
			else
			{
				// On failure the existing text is parsed first and ServerError is raised
				// afterwards; parsePromoJSON later reads ServerError to switch every promo off.
				parseAdminJSON();
				GlobalVars.Instance.ServerError = true;
			}	

			// Must follow the parse, because SetBanners sizes and indexes its downloads from the
			// lists parseAdminJSON has just rebuilt.
			SetBanners();
		}
	}

	public void GetGameData()
	{
		Debug.Log("Amazontrack GetGameData");

		// Same pattern as GetAdminData: the loading state is set, then the synchronous parseJSON
		// replaces it with LoadingDataFinished.
		GlobalVars.Instance.IsLoading = GlobalVars.LoadingState.LoadingData;
		parseJSON ();
	}

	/// <summary>
	/// Built-in game-data document, replaced by getJSON on a successful download; parseJSON reads
	/// only some of its keys, and the speed and milestone arrays are not read in this class.
	/// </summary>
	string jsonData = "{\r\n    \"googleAnalyticsDebug\": \"off\",\r\n    \"startingLives\": \"8\", \r\n\t\"freeLives\": \"5\", \r\n\"freeTries\": \"5\",  \r\n\t\"freeLivesNextDay\": \"1\", \r\n\t\"freeLivesMinutes\": \"480\",\r\n\t\"MaxLives\": \"5\",\r\n    \"LivesVersion\": \"3\",\r\n    \"UnlockSku\": \"ttpremium199\", \r\n    \"RegularPriceSku\": \"\",\r\n    \"ExtremeSku\": \"\", \r\n    \"ExtremeRegularSku\": \"\",\r\n\t\"DealSku\": \"\", \r\n    \"SaleOn\": \"0\", \r\n    \"ExtremeSaleOn\": \"0\", \r\n\t\"TriesSku\": \"\",\r\n\t\"TriesAmount\": \"20\",\r\n\"PriceDeal\": \"$1.99\",\r\n\t\"DealAmount\": \"50\",\r\n\t\"PriceUnlock\": \"$1.99\",\r\n\t\"PriceTries\": \"$0.99\",\r\n\t\"NotificationsDay1\": \"1\",\r\n\t\"NotificationsDay2\": \"3\",\r\n\t\"NotificationsDay3\": \"6\",\r\n\"StartingScoreThreshold\": \"10\",\r\n\"NewSpeedsThreshold\": \"20\", \r\n\"CheckIndex\": \"4\",\r\n\"ThanksToPromoFlag\": \"1\",\r\n    \"Speeds\": [\r\n\t\"0.34\",\r\n        \"0.32\",\r\n        \"0.30\",\r\n        \"0.27\",\r\n        \"0.23\",\r\n        \"0.20\",\r\n        \"0.18\",\r\n        \"0.16\",\r\n\t\"0.14\",\r\n        \"0.13\"\r\n    ],\r\n\"Speeds20\": [\r\n\t\"0.34\",\r\n        \"0.32\",\r\n\t\"0.30\",\r\n        \"0.27\",\r\n        \"0.24\",\r\n        \"0.22\",\r\n        \"0.20\",\r\n        \"0.18\",\r\n        \"0.16\"\r\n    ],\r\n\"ExtremeSpeeds\": [\r\n        \"0.17\",\r\n        \"0.16\",\r\n\t\"0.14\",\r\n        \"0.12\"\r\n    ],\r\n    \"SpeedMilestones\": [\r\n        \"0\",\r\n\t\"3\",\r\n\t\"10\",\r\n\t\"20\",\r\n\t\"30\",\r\n        \"40\",\r\n        \"50\",\r\n\t\"75\",\r\n\t\"100\",\r\n\t\"300\"\r\n    ],\r\n    \"Speed20Milestones\": [\r\n        \"0\",\r\n\t\"10\",\r\n\t\"20\",\r\n        \"30\",\r\n        \"40\",\r\n\t\"50\",\r\n\t\"70\",\r\n\t\"100\",\r\n\t\"300\"\r\n    ],\r\n    \"ExtremeSpeedMilestones\": [\r\n        \"0\",\r\n        \"25\",\r\n        \"50\",\r\n\t\"75\" \r\n    ],\r\n    \"EasySpeeds\": [\r\n\t\"0.38\",\r\n        \"0.36\",\r\n        \"0.34\",\r\n        \"0.31\",\r\n        \"0.27\",\r\n        \"0.24\",\r\n        \"0.22\",\r\n        \"0.20\",\r\n\t\"0.18\",\r\n        \"0.16\"\r\n    ],\r\n\"EasySpeedMilestones\": [\r\n        \"0\",\r\n\t\"3\",\r\n\t\"10\",\r\n\t\"20\",\r\n\t\"30\",\r\n        \"40\",\r\n        \"50\",\r\n\t\"75\",\r\n\t\"100\",\r\n\t\"300\"\r\n    ],\r\n\"TutorialSpeedMilestones\": [\r\n\t\"12\",\r\n\t\"22\",\r\n\t\"32\",\r\n\t\"42\",\r\n\t\"52\",\r\n\t\"77\",\r\n        \"102\",\r\n        \"302\"\r\n    ],\r\n\t\"Codes\": [\r\n\t\t\t{\r\n                \"id\": \"1\",\r\n                \"code\": \"branedex\",\r\n                \"tries\": \"5\"\r\n            }, \r\n\t\t\t{\r\n                \"id\": \"2\",\r\n                \"code\": \"primeday\",\r\n                \"tries\": \"5\"\r\n            }, \r\n\t\t\t{\r\n                \"id\": \"3\",\r\n                \"code\": \"playslots\",\r\n                \"tries\": \"5\"\r\n            }     \r\n            ]\r\n        \r\n} ";
	/// <summary>
	/// Game-data version of getAdminJSON: downloads from GetDataURL, keeps the text on success,
	/// parses either way and raises ServerError on failure. Unlike the admin path it starts no
	/// image downloads.
	/// </summary>
	IEnumerator getJSON()
	{
		Debug.Log("Amazontrack getJSON");

		var www = new WWW(GlobalVars.Instance.GetDataURL());
		yield return www;

		// The response is dropped if IsLoading moved away from LoadingData while the request was
		// waiting.
		if(GlobalVars.Instance.IsLoading == GlobalVars.LoadingState.LoadingData)
		{
			if (www.error == null)
			{
				jsonData = www.text;
				Debug.Log("DataFile getJSON parseJSON");
				parseJSON();
			}
			else
			{
				// Falls back to the built-in or previously downloaded text so the game-data fields
				// are still filled before ServerError is raised.
				parseJSON();
				GlobalVars.Instance.ServerError = true;
			}	
		}
	}
	/// <summary>
	/// Copies admin settings into GlobalVars and rebuilds BannerList, BannerCrossList, the two
	/// results-banner lists and AmazonSkus from scratch, so repeated calls replace rather than add
	/// to them. It ends by setting LoadingAdminFinished.
	/// </summary>
	private void parseAdminJSON()
	{
		Debug.Log("Amazontrack parseAdminJSON");

		JSONNode jsonObject	= JSON.Parse(jsonAdmin);

		// The (int) and (string) casts use SimpleJSON conversions, which turn quoted values such
		// as "1" into numbers.
		GlobalVars.Instance.ADMINFILEVERSION = (int)jsonObject["AdminFileVersion"];
		GlobalVars.Instance.ServerMaintenance = (string)jsonObject["Features"][0]["ServerMaintenance"];
		GlobalVars.Instance.SalesFlag = (string)jsonObject["Features"][0]["Sales"];
		GlobalVars.Instance.ForcedUpdateFlag = (string)jsonObject["Features"][0]["ForcedUpdate"][0]["Flag"];
		// The ForcedUpdate Data string is converted to an int and stored as versionNumber, next to
		// its Flag string.
		GlobalVars.Instance.versionNumber = (int)jsonObject["Features"][0]["ForcedUpdate"][0]["Data"];
		// BannersToShow, not the length of Banners, drives the loop below, so it must not exceed
		// the number of Banners entries; the built-in document has 4 for both, so every entry is
		// read.
		GlobalVars.Instance.BannersToShow = jsonObject["Features"][0]["Ads"][0]["BannersToShow"].AsInt;

		// Recreated on every parse, so the old banners are discarded rather than kept alongside
		// the new ones.
		GlobalVars.Instance.BannerList = new List<GlobalVars.Banners>();
		for(int i=0; i<GlobalVars.Instance.BannersToShow; i++) 
		{
			GlobalVars.Banners thisBanner = new GlobalVars.Banners();
			// FIRETV selects the bannerTVurl field as the click target instead of bannerurl; the
			// image URL is read the same way in both cases.
			if(!GlobalVars.Instance.FIRETV)
				thisBanner.bannerURL = (string)jsonObject["Features"][0]["Ads"][0]["Banners"][i]["bannerurl"];	
			else
				thisBanner.bannerURL = (string)jsonObject["Features"][0]["Ads"][0]["Banners"][i]["bannerTVurl"];

			thisBanner.imageURL = (string)jsonObject["Features"][0]["Ads"][0]["Banners"][i]["imageurl"];

			GlobalVars.Instance.BannerList.Add(thisBanner);
		}

		// Reset here, before the cross and results banners add their SKUs; parseJSON and
		// parsePromoJSON later add to this same list.
		GlobalVars.Instance.AmazonSkus = new List<string>();

		GlobalVars.Instance.BannerCrossList = new List<GlobalVars.Banners>();
		// BannersCrossStart and BannersCrossEvery are stored as given, 2 and 2 in the built-in
		// document.
		GlobalVars.Instance.thisCrossAdStart = (int)jsonObject["Features"][0]["Ads"][0]["BannersCrossStart"];
		GlobalVars.Instance.thisCrossAdEvery = (int)jsonObject["Features"][0]["Ads"][0]["BannersCrossEvery"];
		// Unlike the main banners, cross banners are read for the full array length (5 in the
		// built-in document), whatever BannersCrossToShow says.
		for(int i=0; i<jsonObject["Features"][0]["Ads"][0]["BannersCross"].Count; i++) 
		{
			GlobalVars.Banners thisBanner = new GlobalVars.Banners();
			if(!GlobalVars.Instance.FIRETV)
				thisBanner.bannerURL = (string)jsonObject["Features"][0]["Ads"][0]["BannersCross"][i]["bannerurl"];	
			else
				thisBanner.bannerURL = (string)jsonObject["Features"][0]["Ads"][0]["BannersCross"][i]["bannerTVurl"];

			thisBanner.imageURL = (string)jsonObject["Features"][0]["Ads"][0]["BannersCross"][i]["imageurl"];
			thisBanner.action = (string)jsonObject["Features"][0]["Ads"][0]["BannersCross"][i]["action"];
			// Only "deal" entries carry a sku and TriesAmount; every built-in cross entry uses
			// "banner", so none of them adds a SKU.
			if(thisBanner.action == "deal")
			{
				thisBanner.PromoSku = (string)jsonObject["Features"][0]["Ads"][0]["BannersCross"][i]["sku"];
				thisBanner.PromoAmount = jsonObject["Features"][0]["Ads"][0]["BannersCross"][i]["TriesAmount"].AsInt;

				// Empty or absent SKUs are skipped, and the Contains check keeps AmazonSkus free
				// of duplicates when several banners share a SKU.
				if(thisBanner.PromoSku != "" && thisBanner.PromoSku != null)
				{
					if(!GlobalVars.Instance.AmazonSkus.Contains(thisBanner.PromoSku))
					{
						GlobalVars.Instance.AmazonSkus.Add(thisBanner.PromoSku);
					}
				}
			}
			GlobalVars.Instance.BannerCrossList.Add(thisBanner);
		}

		// Results banners are stored twice: as Banners with click and promo data in
		// ResultsBannerList, and as ResultsBanner records (id, action, image URL) that
		// GetBannersFromServer downloads from.
		GlobalVars.Instance.ResultsBannerList = new List<GlobalVars.Banners>();
		GlobalVars.Instance.ResultsBanners = new List<GlobalVars.ResultsBanner>();
		// The as-cast yields null when ResultsBanners is missing or is not an array, and the Count
		// read in the loop then throws.
		JSONArray ResultsBanners = jsonObject["Features"][0]["Ads"][0]["ResultsBanners"] as JSONArray;
		for(int i=0; i<ResultsBanners.Count; i++) 
		{
			GlobalVars.Banners thisBanner = new GlobalVars.Banners();
			if(!GlobalVars.Instance.FIRETV)
				thisBanner.bannerURL = (string)ResultsBanners[i]["bannerurl"];	
			else
				thisBanner.bannerURL = (string)ResultsBanners[i]["bannerTVurl"];
	
			thisBanner.imageURL = (string)ResultsBanners[i]["imageurl"];
			thisBanner.PromoAction = (string)ResultsBanners[i]["PromoAction"];
			thisBanner.PromoSku = (string)ResultsBanners[i]["PromoSku"];
			thisBanner.PromoAmount = ResultsBanners[i]["PromoAmount"].AsInt;
			GlobalVars.Instance.ResultsBannerList.Add(thisBanner);
			// ID comes from the entry's id, which can repeat; several built-in entries use 1. The
			// index in this list, not the ID, is what GetBannersFromServer passes on.
			GlobalVars.Instance.ResultsBanners.Add(new GlobalVars.ResultsBanner { ID = ResultsBanners[i]["id"].AsInt, Promotion = thisBanner.PromoAction, ImageURL = thisBanner.imageURL });

			// Every built-in results banner has an empty PromoSku, so none of them adds to
			// AmazonSkus.
			if(thisBanner.PromoSku != "")
			{
				if(!GlobalVars.Instance.AmazonSkus.Contains(thisBanner.PromoSku))
				{
					GlobalVars.Instance.AmazonSkus.Add(thisBanner.PromoSku);
				}
			}
		}

		// ServerPromoVersion is compared in getPromoJSON with the locally stored PromoVersion to
		// decide whether the promo file is fetched again.
		GlobalVars.Instance.ServerPromoVersion = (int)jsonObject["Features"][0]["PromoVersion"];
		// PromoFileName3 is the key read here; the chosen name is both the suffix of the download
		// URL in GetPromoURL and the name of the local cache file.
		GlobalVars.Instance.PromoFileName = (string)jsonObject["Features"][0]["PromoFileName3"];

		// Set last, so a caller polling IsLoading sees Finished only after every list above is
		// complete.
		GlobalVars.Instance.IsLoading = GlobalVars.LoadingState.LoadingAdminFinished;
	}

	/// <summary>
	/// Copies game-data values into GlobalVars, adds UnlockSku to AmazonSkus and rebuilds CodeList,
	/// ending in LoadingDataFinished. It adds to AmazonSkus rather than creating it, so
	/// parseAdminJSON must have run first.
	/// </summary>
	private void parseJSON()
	{
		Debug.Log("Amazontrack parseJSON");

		Debug.Log ("DataFile parseJSON start");
		JSONNode jsonObject	= JSON.Parse(jsonData);
		GlobalVars.Instance.GADEBUG = (string)jsonObject["googleAnalyticsDebug"];
		// AsInt parses the quoted number; the built-in document gives 8 starting lives, which the
		// next line logs.
		GlobalVars.Instance.StartingLives = jsonObject ["startingLives"].AsInt;
		Debug.Log ("GlobalVars.Instance.StartingLives = " + GlobalVars.Instance.StartingLives);
		GlobalVars.Instance.LivesVersion = jsonObject["LivesVersion"].AsInt;

		GlobalVars.Instance.UnlockSku = (string)jsonObject["UnlockSku"];
		GlobalVars.Instance.RegularPriceSku = (string)jsonObject["RegularPriceSku"];
		GlobalVars.Instance.ExtremeSku = (string)jsonObject["ExtremeSku"];
		GlobalVars.Instance.ExtremeRegularSku = (string)jsonObject["ExtremeRegularSku"];

		GlobalVars.Instance.DealSku = (string)jsonObject["DealSku"];
		GlobalVars.Instance.DealAmount = jsonObject["DealAmount"].AsInt;

		GlobalVars.Instance.PriceUnlock = (string)jsonObject["PriceUnlock"];
		GlobalVars.Instance.PriceTries = (string)jsonObject["PriceTries"];
		GlobalVars.Instance.PriceDeal = (string)jsonObject["PriceDeal"];

		// The built-in document sets both sale values to 0.
		GlobalVars.Instance.SaleOn = jsonObject["SaleOn"].AsInt;
		GlobalVars.Instance.ExtremeSaleOn = jsonObject["ExtremeSaleOn"].AsInt;
		GlobalVars.Instance.TriesSku = (string)jsonObject["TriesSku"];
		GlobalVars.Instance.TriesAmount = jsonObject["TriesAmount"].AsInt;

		GlobalVars.Instance.freeLives = jsonObject["freeLives"].AsInt;
		GlobalVars.Instance.freeLivesNextDay = jsonObject["freeLivesNextDay"].AsInt;
		GlobalVars.Instance.freeLivesMinutes = jsonObject["freeLivesMinutes"].AsInt;
		GlobalVars.Instance.MaxLives = jsonObject["MaxLives"].AsInt;

		GlobalVars.Instance.NotificationsDay1 = jsonObject["NotificationsDay1"].AsInt;
		GlobalVars.Instance.NotificationsDay2 = jsonObject["NotificationsDay2"].AsInt;
		GlobalVars.Instance.NotificationsDay3 = jsonObject["NotificationsDay3"].AsInt;

		// Set to 0 on every parse, whatever ThanksToPromoFlag value the document holds.
		GlobalVars.Instance.ThanksToPromoFlag = 0;

		// Adds the unlock SKU once; a second parse finds it already present and leaves the list
		// unchanged.
		if(!GlobalVars.Instance.AmazonSkus.Contains(GlobalVars.Instance.UnlockSku))
		{
			GlobalVars.Instance.AmazonSkus.Add(GlobalVars.Instance.UnlockSku);
		}

		GlobalVars.Instance.CodeList = new List<GlobalVars.Codes>();
		// Each entry becomes a Codes holding its code string and tries count, while id is dropped;
		// with the built-in data CodeList ends with three entries of 5 tries each.
		JSONArray Codes = jsonObject["Codes"] as JSONArray;
		for(int i=0; i<Codes.Count; i++) 
		{
			GlobalVars.Codes thisCode = new GlobalVars.Codes();
			thisCode.code = (string)Codes[i]["code"];
			thisCode.tries = Codes[i]["tries"].AsInt;
			GlobalVars.Instance.CodeList.Add(thisCode);
		}

		Debug.Log ("DataFile parseJSON end");

		GlobalVars.Instance.IsLoading = GlobalVars.LoadingState.LoadingDataFinished;
	}
		
	/// <summary>
	/// Starts one coroutine per ResultsBanner and passes its position in the list, so each download
	/// and save is tied to its own index; the work is done by each entry's
	/// GetBannerImageFromServerAndSave.
	/// </summary>
	public void GetBannersFromServer()
	{	
		for (int adNum = 0; adNum < GlobalVars.Instance.ResultsBanners.Count; adNum++) 
		{
			StartCoroutine (GlobalVars.Instance.ResultsBanners[adNum].GetBannerImageFromServerAndSave(adNum));
		}
	}

	/// <summary>
	/// Starts every banner image download at once without waiting; each coroutine fills its slot by
	/// index when it finishes, so images arrive in any order. The lists read here must already be
	/// built by parseAdminJSON.
	/// </summary>
	public void SetBanners()
	{
		for(int i=0; i<GlobalVars.Instance.BannerList.Count; i++) 
		{	
			// serverImages must already hold an Image at every index below BannerList.Count,
			// because LoadImageData assigns to serverImages[adNum].sprite rather than adding an
			// entry.
			StartCoroutine(LoadImageData(i, GlobalVars.Instance.BannerList[i].imageURL));
		}

		for(int i=0; i<GlobalVars.Instance.BannerCrossList.Count; i++) 
		{	
			// Same requirement for serverCrossImages, which LoadCrossImageData also indexes
			// directly.
			StartCoroutine(LoadCrossImageData(i, GlobalVars.Instance.BannerCrossList[i].imageURL));
		}

		// Pre-sized with null entries so LoadResultsImageData can assign by index; a failed
		// download leaves its slot null.
		GlobalVars.Instance.serverResultsImages = new List<Image>(new Image[GlobalVars.Instance.ResultsBannerList.Count]);
		for(int i=0; i<GlobalVars.Instance.ResultsBannerList.Count; i++) 
		{
			StartCoroutine(LoadResultsImageData(i, GlobalVars.Instance.ResultsBannerList[i].imageURL));
		}
	}

	/// <summary>
	/// Downloads one main banner image and builds a sprite covering the whole texture, with its
	/// pivot at the bottom-left corner (0,0), into the existing Image at serverImages[adNum].
	/// </summary>
	public IEnumerator LoadImageData (int adNum, string url) 
	{
		Debug.Log("Banner LoadImageData "+ adNum+" start");


		var www = new WWW (url);
		yield return www;
		Debug.Log("Banner LoadImageData yield return");

		// A null or empty error means success; on failure the Image keeps whatever sprite it
		// already had.
		if (string.IsNullOrEmpty (www.error)) 
		{
			GlobalVars.Instance.serverImages [adNum].sprite = Sprite.Create (
				www.texture, 
				new Rect (0, 0, 
					www.texture.width, www.texture.height),
				new Vector2 (0, 0));
			
			Debug.Log("Banner Load "+url); 

		} 
		else 
		{
			Debug.Log("Banner Load Null "+url);
		}
		// Incremented on success and on failure alike, so anything waiting on bannersLoaded counts
		// finished attempts, not successful images.
		GlobalVars.Instance.bannersLoaded++;
		www.Dispose();
	}

	/// <summary>
	/// Works like LoadImageData, but on success it creates a new GameObject with an Image component
	/// and stores that Image in the pre-sized serverResultsImages list; it does not change
	/// bannersLoaded.
	/// </summary>
	public IEnumerator LoadResultsImageData (int adNum, string url) 
	{
		Debug.Log("ResultsBanner LoadImageData "+ adNum+" start");

		var www = new WWW (url);
		yield return www;
		Debug.Log("ResultsBanner LoadImageData yield return");

		if (string.IsNullOrEmpty (www.error)) 
		{
			// The new GameObject has no parent, and it is not destroyed here, so each successful
			// download leaves one object in the scene.
			GameObject tempObject = new GameObject();	
			Image tempImage = tempObject.AddComponent<Image>();

			tempImage.sprite = Sprite.Create (
				www.texture, 
				new Rect (0, 0, 
					www.texture.width, www.texture.height),
				new Vector2 (0, 0));
			
			// Assigns by index into the list sized in SetBanners, so results images keep the order
			// of ResultsBannerList regardless of which download finishes first.
			GlobalVars.Instance.serverResultsImages[adNum] = tempImage;
			Debug.Log("ResultsBanner Load "+url); 

		} 
		else 
		{
			Debug.Log("ResultsBanner Load Null "+url);
		}
		www.Dispose();
	}

	/// <summary>
	/// Cross-banner version of LoadImageData: it writes into serverCrossImages[adNum] and, unlike
	/// the main banners, does not increment bannersLoaded. Its log lines use the same "Banner" text
	/// as LoadImageData.
	/// </summary>
	public IEnumerator LoadCrossImageData (int adNum, string url) 
	{
		Debug.Log("Banner LoadImageData "+ adNum+" start");

		var www = new WWW (url);
		yield return www;
		Debug.Log("Banner LoadImageData yield return");

		if (string.IsNullOrEmpty (www.error)) 
		{
			GlobalVars.Instance.serverCrossImages [adNum].sprite = Sprite.Create (
				www.texture, 
				new Rect (0, 0, 
					www.texture.width, www.texture.height),
				new Vector2 (0, 0));

			Debug.Log("Banner Load "+url); 

		} 
		else 
		{
			Debug.Log("Banner Load Null "+url);
		}
		// No counter is raised here, so cross-banner completion cannot be tracked through
		// bannersLoaded.
		www.Dispose();
	}

	// Promo begin
	public void GetPromoData()
	{
		// IsLoading moves through LoadingPromo to LoadingPromoFinished within this one call, so
		// nothing is fetched or parsed here and a poller only ever sees the Finished state.
		GlobalVars.Instance.IsLoading = GlobalVars.LoadingState.LoadingPromo;

		GlobalVars.Instance.IsLoading = GlobalVars.LoadingState.LoadingPromoFinished;
	}

	/// <summary>
	/// Built from the GlobalVars base plus the PromoFileName chosen in parseAdminJSON, so the admin
	/// parse must run before this is useful.
	/// </summary>
	public string GetPromoURL()
	{
		return GlobalVars.Instance.PromoDataURLBase + GlobalVars.Instance.PromoFileName;
	}

	/// <summary>
	/// Default promo document with Promos, OOLPromos and ThanksPromos arrays, every entry having
	/// PromoOn 0; parsePromoJSON replaces it with the cached file's text whenever that file exists.
	/// </summary>
	string jsonPromo = "{ \r\n\"Promos\":[\r\n{\r\n\t\"PromoOn\": \"0\", \r\n\t\"PromoStart\": \"5\",\r\n\t\"PromoEvery\": \"4\",\r\n\t\"PromoImageURL\": \"http://files.example/android/adfiles/amazon/switchyroad/switchy20190614.jpg\",\r\n\t\"PromoAction\": \"BuyCoins\",\r\n\t\"PromoClickURL\": \"\",\r\n\t\"PromoButtonText\": \"Buy Now!\",\r\n\t\"PromoAmount\": \"100\", \r\n\t\"PromoSKU\": \"\",\r\n\t\"PromoPrice\": \"$2.99\",\r\n\t\"PromoButtonX\": \"0\",\r\n\t\"PromoButtonY\": \"-444\",\r\n\t\"PromoButtonWidth\": \"548\",\r\n\t\"PromoButtonHeight\": \"200\",\r\n\t\"PromoButton1X\": \"-0.2\",\r\n\t\"PromoButton1Y\": \"-0.09\", \r\n\t\"PromoButton1Width\": \"233\",\r\n\t\"PromoButton1Height\": \"64\",\r\n\t\"PromoButton2X\": \"0.2\",\r\n\t\"PromoButton2Y\": \"-0.09\",\r\n\t\"PromoButton2Width\": \"233\",\r\n\t\"PromoButton2Height\": \"64\"\r\n}, \r\n{ \r\n\t\"PromoOn\": \"0\", \r\n\t\"PromoStart\": \"4\",\r\n\t\"PromoEvery\": \"4\",\r\n\t\"PromoImageURL\": \"http://files.example/android/adfiles/amazon/switchyroad/switchyunlock.jpg\",\r\n\t\"PromoAction\": \"Unlock\",\r\n\t\"PromoClickURL\": \"\",\r\n\t\"PromoButtonText\": \"Buy Now!\",\r\n\t\"PromoAmount\": \"50\", \r\n\t\"PromoSKU\": \"\",\r\n\t\"PromoPrice\": \"$5.99\",\r\n\t\"PromoButtonX\": \"0\",\r\n\t\"PromoButtonY\": \"-444\",\r\n\t\"PromoButtonWidth\": \"548\",\r\n\t\"PromoButtonHeight\": \"200\",\r\n\t\"PromoButton1X\": \"-284\",\r\n\t\"PromoButton1Y\": \"-156\", \r\n\t\"PromoButton1Width\": \"233\",\r\n\t\"PromoButton1Height\": \"64\",\r\n\t\"PromoButton2X\": \"284\",\r\n\t\"PromoButton2Y\": \"-156\",\r\n\t\"PromoButton2Width\": \"233\",\r\n\t\"PromoButton2Height\": \"64\"\r\n}\r\n],\r\n\"OOLPromos\":[ \r\n{\r\n\t\"PromoOn\": \"0\", \r\n\t\"PromoStart\": \"4\",\r\n\t\"PromoEvery\": \"4\",\r\n\t\"PromoImageURL\": \"http://files.example/android/adfiles/amazon/switchyroad/switchy20190614.jpg\",\r\n\t\"PromoAction\": \"BuyCoins\",\r\n\t\"PromoClickURL\": \"\",\r\n\t\"PromoButtonText\": \"Buy Now!\",\r\n\t\"PromoAmount\": \"100\", \r\n\t\"PromoSKU\": \"\",\r\n\t\"PromoPrice\": \"$2.99\",\r\n\t\"PromoButtonX\": \"0\",\r\n\t\"PromoButtonY\": \"-444\",\r\n\t\"PromoButtonWidth\": \"548\",\r\n\t\"PromoButtonHeight\": \"200\",\r\n\t\"PromoButton1X\": \"-0.2\",\r\n\t\"PromoButton1Y\": \"-0.09\", \r\n\t\"PromoButton1Width\": \"233\",\r\n\t\"PromoButton1Height\": \"64\",\r\n\t\"PromoButton2X\": \"0.2\",\r\n\t\"PromoButton2Y\": \"-0.09\",\r\n\t\"PromoButton2Width\": \"233\",\r\n\t\"PromoButton2Height\": \"64\"\r\n}\r\n],\r\n\"ThanksPromos\":[\r\n\t{\r\n\t\"PromoOn\": \"0\", \r\n\t\"PromoStart\": \"8\",\r\n\t\"PromoEvery\": \"5\",\r\n\t\"PromoImageURL\": \"http://files.example/android/adfiles/amazon/cross/popcross.jpg\",\r\n\t\"PromoAction\": \"Ad\", \r\n\t\"PromoClickURL\": \"https://www.amazon.com/gp/mas/dl/android?p=com.ixvanix.mermaidpop\",\r\n\t\"PromoButtonText\": \"Download Now!\",\r\n\t\"PromoSKU\": \"\",\r\n\t\"PromoPrice\": \"$1.99\", \r\n\t\"PromoButtonX\": \"0\",\r\n\t\"PromoButtonY\": \"-482\",\r\n\t\"PromoButtonWidth\": \"548\",\r\n\t\"PromoButtonHeight\": \"200\",\r\n\t\"PromoButton1X\": \"-0.2\",\r\n\t\"PromoButton1Y\": \"-0.09\", \r\n\t\"PromoButton1Width\": \"233\",\r\n\t\"PromoButton1Height\": \"64\",\r\n\t\"PromoButton2X\": \"0.2\",\r\n\t\"PromoButton2Y\": \"-0.09\",\r\n\t\"PromoButton2Width\": \"233\",\r\n\t\"PromoButton2Height\": \"64\"\r\n\t}\r\n\t]\r\n}";

	/// <summary>
	/// Refreshes the promo cache when the server version differs, then parses, starts image saves
	/// for every promo of all three kinds and waits for the last Promos entry to report loaded. A
	/// failed download skips parsing, raises ServerError and still sets LoadingPromoFinished, so
	/// the failure path also releases callers waiting on IsLoading.
	/// </summary>
	IEnumerator getPromoJSON()
	{
		// get_new_promo tells the image saves whether fresh data arrived; success stays true when
		// no download was needed.
		bool get_new_promo = false;
		bool success = true;
		// Example: a server version of 53 against a stored 52 triggers a download, while equal
		// versions reuse the cached file or the built-in text.
		if (GlobalVars.Instance.ServerPromoVersion != GlobalVars.Instance.PromoVersion) 
		{ 
			get_new_promo = true;
			var www = new WWW (GetPromoURL ());
			yield return www;

			if (www.error == null) 
			{
				// Storing the server version through SaveManager lets later runs with the same
				// version skip the download.
				SaveManager.SetInt ("PromoVersion", GlobalVars.Instance.ServerPromoVersion);
				// FileMode.Create overwrites any earlier cache of the same name, and
				// parsePromoJSON reads back from this same path.
				using (FileStream fs = new FileStream (Application.persistentDataPath + "/" + GlobalVars.Instance.PromoFileName, FileMode.Create)) 
				{
					using (StreamWriter writer = new StreamWriter (fs)) 
					{
						writer.Write (www.text);
						writer.Close();
						writer.Dispose ();
					}
					fs.Close();
					fs.Dispose ();
				}
			}
			else 
			{
				success = false;
			}
		}

		if (success) 
		{
			// Parses the cache file when one exists, otherwise the built-in jsonPromo.
			parsePromoJSON (get_new_promo);

			int loopcount = GlobalVars.Instance.Promo.Count;
			// count runs on across all three lists, so each promo gets its own index: with 2
			// Promos, 1 OOL promo and 1 thanks promo the indexes are 0 and 1, 2, and 3.
			int count = 0;
			for (int i = 0; i < loopcount; i++) 
			{
				StartCoroutine (GlobalVars.Instance.Promo [i].SavePromoImageToFile (get_new_promo, count));
				count++;
			}
			for (int i = 0; i < GlobalVars.Instance.OOLPromo.Count; i++) 
			{
				StartCoroutine (GlobalVars.Instance.OOLPromo[i].SavePromoImageToFile (get_new_promo, count));
				count++;
			}
			for (int i = 0; i < GlobalVars.Instance.ThanksPromoPopups.Count; i++) 
			{
				StartCoroutine (GlobalVars.Instance.ThanksPromoPopups[i].SavePromoImageToFile (get_new_promo, count));
				count++;
			}
			// Waits only on the last Promo entry, so OOL and thanks image saves may still be
			// running when LoadingPromoFinished is set; Promo must not be empty here, since index
			// loopcount-1 is read.
			while (!GlobalVars.Instance.Promo [loopcount-1].PromoIsLoaded) 
			{
				yield return null;
			}
			GlobalVars.Instance.IsLoading = GlobalVars.LoadingState.LoadingPromoFinished;

		}
		else 
		{
			// Raising ServerError makes any later parsePromoJSON call switch every promo off.
			GlobalVars.Instance.ServerError = true;
			GlobalVars.Instance.IsLoading = GlobalVars.LoadingState.LoadingPromoFinished;
		}
	}
	/// <summary>
	/// Reads promo JSON and adds one SwitchyPromo per entry to Promo, OOLPromo and
	/// ThanksPromoPopups, merging non-empty SKUs into AmazonSkus. The three lists are added to, not
	/// recreated, so each call adds another full set of entries.
	/// </summary>
	private void parsePromoJSON(bool get_new_promo)
	{
		string promofilepath = Application.persistentDataPath + "/" + GlobalVars.Instance.PromoFileName;
		// Once read, the cached text replaces jsonPromo, so it stays the source for later parses
		// even if the file is later removed.
		if (File.Exists (promofilepath)) 
		{
				using (StreamReader reader = new StreamReader (promofilepath)) 
				{
					jsonPromo = reader.ReadToEnd ();
				}
		}

		JSONNode jsonObject	= JSON.Parse(jsonPromo);

		// PromoEvery and PromoStart come from the first Promos entry only, which gives 4 and 5
		// with the built-in data.
		GlobalVars.Instance.PromoEvery = jsonObject["Promos"][0]["PromoEvery"].AsInt;
		GlobalVars.Instance.PromoStart = jsonObject["Promos"][0]["PromoStart"].AsInt;

		for (int i = 0; i < jsonObject["Promos"].Count; i++) 
		{
			GlobalVars.SwitchyPromo temppromo = new GlobalVars.SwitchyPromo ();
			temppromo.PromoClaimed = false;
			temppromo.PromoOn = jsonObject["Promos"][i]["PromoOn"].AsInt;
			// After a failed server fetch every promo is forced off, whatever PromoOn the document
			// holds; the OOL and thanks loops below do the same.
			if (GlobalVars.Instance.ServerError) 
			{
				temppromo.PromoOn = 0;
			}
			temppromo.PromoImageURL = (string)jsonObject["Promos"][i]["PromoImageURL"];
			temppromo.PromoAction = (string)jsonObject["Promos"][i]["PromoAction"];
			temppromo.PromoClickURL = (string)jsonObject["Promos"][i]["PromoClickURL"];
			temppromo.PromoButtonText = (string)jsonObject["Promos"][i]["PromoButtonText"];
			temppromo.PromoSKU = (string)jsonObject["Promos"][i]["PromoSKU"];
			temppromo.PromoPrice = (string)jsonObject["Promos"][i]["PromoPrice"];
			temppromo.PromoAmount = jsonObject["Promos"][i]["PromoAmount"].AsInt;
			// The main button geometry is read as ints, while button 1 and button 2 geometry is
			// read as floats, which keeps fractional values such as -0.2 from the built-in data.
			temppromo.PromoButtonX = jsonObject["Promos"][i]["PromoButtonX"].AsInt;
			temppromo.PromoButtonY = jsonObject["Promos"][i]["PromoButtonY"].AsInt;
			temppromo.PromoButtonWidth = jsonObject["Promos"][i]["PromoButtonWidth"].AsInt;
			temppromo.PromoButtonHeight = jsonObject["Promos"][i]["PromoButtonHeight"].AsInt;
			temppromo.PromoButton1X = jsonObject["Promos"][i]["PromoButton1X"].AsFloat;
			temppromo.PromoButton1Y = jsonObject["Promos"][i]["PromoButton1Y"].AsFloat;
			temppromo.PromoButton1Width = jsonObject["Promos"][i]["PromoButton1Width"].AsFloat;
			temppromo.PromoButton1Height = jsonObject["Promos"][i]["PromoButton1Height"].AsFloat;
			temppromo.PromoButton2X = jsonObject["Promos"][i]["PromoButton2X"].AsFloat;
			temppromo.PromoButton2Y = jsonObject["Promos"][i]["PromoButton2Y"].AsFloat;
			temppromo.PromoButton2Width = jsonObject["Promos"][i]["PromoButton2Width"].AsFloat;
			temppromo.PromoButton2Height = jsonObject["Promos"][i]["PromoButton2Height"].AsFloat;
			GlobalVars.Instance.Promo.Add (temppromo);

			// Empty SKUs, as in every built-in entry, are skipped, and the Contains check prevents
			// duplicates.
			if (temppromo.PromoSKU != "")  
			{
				if(!GlobalVars.Instance.AmazonSkus.Contains(temppromo.PromoSKU))
					GlobalVars.Instance.AmazonSkus.Add (temppromo.PromoSKU);
			}
		}

		// OOL entries carry the same fields as Promos but leave PromoClaimed at the type's
		// default; the as-cast gives null when the key is missing or not an array, and Count would
		// then throw.
		JSONArray OOLPromos = jsonObject["OOLPromos"] as JSONArray;
		for (int i = 0; i < OOLPromos.Count; i++) 
		{
			GlobalVars.SwitchyPromo tempOOLpromo = new GlobalVars.SwitchyPromo ();
			tempOOLpromo.PromoOn = jsonObject["OOLPromos"][i]["PromoOn"].AsInt;
			if (GlobalVars.Instance.ServerError) 
			{
				tempOOLpromo.PromoOn = 0;
			}
			tempOOLpromo.PromoImageURL = (string)jsonObject["OOLPromos"][i]["PromoImageURL"];
			tempOOLpromo.PromoClickURL = (string)jsonObject["OOLPromos"][i]["PromoClickURL"];
			tempOOLpromo.PromoAction = (string)jsonObject["OOLPromos"][i]["PromoAction"];
			tempOOLpromo.PromoButtonText = (string)jsonObject["OOLPromos"][i]["PromoButtonText"];
			tempOOLpromo.PromoSKU = (string)jsonObject["OOLPromos"][i]["PromoSKU"];
			tempOOLpromo.PromoPrice = (string)jsonObject["OOLPromos"][i]["PromoPrice"];
			tempOOLpromo.PromoAmount = jsonObject["OOLPromos"][i]["PromoAmount"].AsInt;
			tempOOLpromo.PromoButtonX = jsonObject["OOLPromos"][i]["PromoButtonX"].AsInt;
			tempOOLpromo.PromoButtonY = jsonObject["OOLPromos"][i]["PromoButtonY"].AsInt;
			tempOOLpromo.PromoButtonWidth = jsonObject["OOLPromos"][i]["PromoButtonWidth"].AsInt;
			tempOOLpromo.PromoButtonHeight = jsonObject["OOLPromos"][i]["PromoButtonHeight"].AsInt;
			tempOOLpromo.PromoButton1X = jsonObject["OOLPromos"][i]["PromoButton1X"].AsFloat;
			tempOOLpromo.PromoButton1Y = jsonObject["OOLPromos"][i]["PromoButton1Y"].AsFloat;
			tempOOLpromo.PromoButton1Width = jsonObject["OOLPromos"][i]["PromoButton1Width"].AsFloat;
			tempOOLpromo.PromoButton1Height = jsonObject["OOLPromos"][i]["PromoButton1Height"].AsFloat;
			tempOOLpromo.PromoButton2X = jsonObject["OOLPromos"][i]["PromoButton2X"].AsFloat;
			tempOOLpromo.PromoButton2Y = jsonObject["OOLPromos"][i]["PromoButton2Y"].AsFloat;
			tempOOLpromo.PromoButton2Width = jsonObject["OOLPromos"][i]["PromoButton2Width"].AsFloat;
			tempOOLpromo.PromoButton2Height = jsonObject["OOLPromos"][i]["PromoButton2Height"].AsFloat;
			GlobalVars.Instance.OOLPromo.Add (tempOOLpromo);
			if (tempOOLpromo.PromoSKU != "")  
			{
				if(!GlobalVars.Instance.AmazonSkus.Contains(tempOOLpromo.PromoSKU))
					GlobalVars.Instance.AmazonSkus.Add (tempOOLpromo.PromoSKU);
			}
		}
		// Thanks popups are read the same way as the OOL entries and go into ThanksPromoPopups,
		// which getPromoJSON walks last when assigning image indexes.
		JSONArray ThanksPromos = jsonObject["ThanksPromos"] as JSONArray;
		for (int i = 0; i < ThanksPromos.Count; i++) 
		{
			GlobalVars.SwitchyPromo tempThanksPromo = new GlobalVars.SwitchyPromo ();
			tempThanksPromo.PromoOn = jsonObject["ThanksPromos"][i]["PromoOn"].AsInt;
			if (GlobalVars.Instance.ServerError) 
			{
				tempThanksPromo.PromoOn = 0;
			}
			tempThanksPromo.PromoImageURL = (string)jsonObject["ThanksPromos"][i]["PromoImageURL"];
			tempThanksPromo.PromoClickURL = (string)jsonObject["ThanksPromos"][i]["PromoClickURL"];
			tempThanksPromo.PromoAction = (string)jsonObject["ThanksPromos"][i]["PromoAction"];
			tempThanksPromo.PromoButtonText = (string)jsonObject["ThanksPromos"][i]["PromoButtonText"];
			tempThanksPromo.PromoSKU = (string)jsonObject["ThanksPromos"][i]["PromoSKU"];
			tempThanksPromo.PromoPrice = (string)jsonObject["ThanksPromos"][i]["PromoPrice"];
			tempThanksPromo.PromoAmount = jsonObject["ThanksPromos"][i]["PromoAmount"].AsInt;
			tempThanksPromo.PromoButtonX = jsonObject["ThanksPromos"][i]["PromoButtonX"].AsInt;
			tempThanksPromo.PromoButtonY = jsonObject["ThanksPromos"][i]["PromoButtonY"].AsInt;
			tempThanksPromo.PromoButtonWidth = jsonObject["ThanksPromos"][i]["PromoButtonWidth"].AsInt;
			tempThanksPromo.PromoButtonHeight = jsonObject["ThanksPromos"][i]["PromoButtonHeight"].AsInt;
			tempThanksPromo.PromoButton1X = jsonObject["ThanksPromos"][i]["PromoButton1X"].AsFloat;
			tempThanksPromo.PromoButton1Y = jsonObject["ThanksPromos"][i]["PromoButton1Y"].AsFloat;
			tempThanksPromo.PromoButton1Width = jsonObject["ThanksPromos"][i]["PromoButton1Width"].AsFloat;
			tempThanksPromo.PromoButton1Height = jsonObject["ThanksPromos"][i]["PromoButton1Height"].AsFloat;
			tempThanksPromo.PromoButton2X = jsonObject["ThanksPromos"][i]["PromoButton2X"].AsFloat;
			tempThanksPromo.PromoButton2Y = jsonObject["ThanksPromos"][i]["PromoButton2Y"].AsFloat;
			tempThanksPromo.PromoButton2Width = jsonObject["ThanksPromos"][i]["PromoButton2Width"].AsFloat;
			tempThanksPromo.PromoButton2Height = jsonObject["ThanksPromos"][i]["PromoButton2Height"].AsFloat;
			GlobalVars.Instance.ThanksPromoPopups.Add (tempThanksPromo);
			if (tempThanksPromo.PromoSKU != "") 
			{ 
				if (!GlobalVars.Instance.AmazonSkus.Contains (tempThanksPromo.PromoSKU))
					GlobalVars.Instance.AmazonSkus.Add (tempThanksPromo.PromoSKU);
			}
		}
	}

}
