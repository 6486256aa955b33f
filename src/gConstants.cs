/*
 * Collects the game's fixed values in one static class that nothing can instantiate. It holds
 * error codes, server addresses and request or response field names, store product ids and prices,
 * and numeric ids for chips, prizes, power-ups, achievements, slots and upgrades. It also holds
 * tag and prefab name strings, player-facing text and quest page colours. Nothing here has
 * behaviour; other code reads these members by name. Most members are const, so their values are
 * compiled into the code that reads them. The URLs built from BASE_URL, the arrays, the key
 * numbers and the colours are static fields, set once before first use and writable afterwards.
 */
using UnityEngine;

public static class gConstants {
	
	/// <summary>
	/// Every member has an explicit int value, so reordering or inserting members never changes the
	/// number an existing code reports. The values run from 1 to 25 with no repeats and no zero, so
	/// a default(ErrorCodes) of 0 matches none of them.
	/// </summary>
	public enum ErrorCodes:int{
		BadPrefsDataNullLoad=1,
		BadPrefsInvalidExpLoad=2,
		ErrorPrizeNegativeComsume = 3,
		ErrorPrizeInvalidIdOrNull =4,
		ErrorPrizePrizeJsonNullOnSave= 5,
		ErrorPrizeInvalidTableId =          6,
		ErrorUpgradesInvalidId =            7,
		ErrorUpgradesJsonNullOnSave=        8,
		ErrorQuestCardInvalideState=        9,
		ErrorUserStatsInvalideValue=        10,
		ErrorServerLoadStateNull=11,
		InvalidServerResponseGetXp=12,
		ParseExceptionInServerResponseGetXp=13,
		ErrorInServerResponseGetState=14,
		ErrorServerLoadStateXpLessThanTwo=15,
		ParseExceptionInServerResponseGetState=16,
		ErrorSetStateCreate=17,
		ErrorSetStateUpdate=18,
		ErrorSetStateResponseParsing=19,
		ErrorSetIAPData=20,
		NullReferenceCrash=21,
		KnownIssueException=22,
		InAppNullExceptionError=23,
		DeviceTokenExceptionError=24,
		IAPExceptionError=25
	}
	//Payouts
	public const int countToFillKarmaFirstTime  = 1;
	
	//Quest
	public const float  questVisibilityInterval = 5.0f;
	
	public const int starterPackTimer = 604800;
	
	#region Ads
	/// <summary>
	/// The ad network keys are const, so a changed value only reaches code that is rebuilt against
	/// it. Nothing in this class picks a key by platform or by BUILD_ENVIRONMENT_ID.
	/// </summary>
	public const string kChartboostGameKey = "YOUR_CHARTBOOST_APP_ID";
	public const string kChartboostSceretKey = "YOUR_CHARTBOOST_APP_SIGNATURE";
	public const string kSuperSonicGameKey = "";

	public const string kAdmobGameKey =     "YOUR_ADMOB_AD_UNIT_ID";
	public const string kUnityGameKey =     "YOUR_UNITY_ADS_GAME_ID";
	public const string kApplovinGameKey =  "YOUR_APPLOVIN_SDK_KEY";
	public const string kAdColonyGameKey =  "YOUR_ADCOLONY_APP_ID";
	
	
	public const string kAdcolonyRewardedZoneKey = "YOUR_ADCOLONY_REWARDED_ZONE_ID";
	public const string kAdcolonyNonRewardedZoneKey = "YOUR_ADCOLONY_NON_REWARDED_ZONE_ID";

	#endregion
	
	//----------------------------------------------------------------------------------------------------------------
	// Url
	//----------------------------------------------------------------------------------------------------------------
	
	public const string securityKey      			= "YOUR_SECURITY_KEY";
	public const string UNITY_ANALYTICS_APPID = "YOUR_UNITY_ANALYTICS_APP_ID";
	/// <summary>
	/// Ends in a slash, so a file name can be appended directly without adding a separator.
	/// </summary>
	public const string ADS_SETTING_URL = "https://s3.amazonaws.com/coinpartysettings/";


	/// <summary>
	/// Static rather than const, so it can be reassigned at run time. The derived URLs below copy
	/// its value when the class initialises, so a later assignment does not change them. Static
	/// initialisers run in textual order, so this field must stay above every field that
	/// concatenates it. If it moved below them, they would read it while still null, and
	/// SERVER_URL_USER would come out as just "us/".
	/// </summary>
	public static string BASE_URL = "https://api.gameserver.example/cp_v3/cp_gs/index.php/";

	/// <summary>
	/// Static, so it can be changed at run time. Nothing in this class switches BASE_URL or the
	/// derived URLs when it changes; the two must be kept consistent by whoever sets them.
	/// </summary>
	public static int BUILD_ENVIRONMENT_ID = 2;	//1=STAGING : 2=LIVE

	/// <summary>
	/// Built by plain concatenation, so the result is BASE_URL's initial text followed by "us/".
	/// BASE_URL already ends in a slash, which keeps the path from gluing together.
	/// </summary>
	public static string SERVER_URL_USER = BASE_URL +"us/" ;

	/// <summary>
	/// Also derived from BASE_URL at initialisation. Unlike SERVER_URL_USER it ends in a full
	/// endpoint path rather than a slash, so nothing is meant to be appended after it.
	/// </summary>
	public static string SERVER_URL_IAP = BASE_URL +"iap/ins_iap";

	/// <summary>
	/// Same derivation as SERVER_URL_IAP, ending in the credit_transaction endpoint; it is fixed
	/// once the class has initialised.
	/// </summary>
	public static string SERVER_URL_IAP_SUBMISSION = BASE_URL +"iap/credit_transaction";
	/// <summary>
	/// Holds the same text as BASE_URL's initial value. Assigning it to BASE_URL later would not
	/// rebuild the derived fields above, which keep whatever base they saw at initialisation.
	/// </summary>
	public const string LIVE_URL						= "https://api.gameserver.example/cp_v3/cp_gs/index.php/";
	/// <summary>
	/// Uses plain http and a fixed host with the same path layout as LIVE_URL. Because it is const,
	/// choosing it still needs BASE_URL and the derived fields to be set to match.
	/// </summary>
	public const string STAGING_URL						= "http://203.0.113.10/cp_v3/cp_gs/index.php/";
	public const int IAP_SDK_VERSION				=		2;
	
	/// <summary>
	/// A const with its own host and port, so it is unaffected by BASE_URL or BUILD_ENVIRONMENT_ID.
	/// </summary>
	public const string SEND_BAD_PREFS_URL             ="http://errors.queue.example:8888/CoinPartyCasinoClientErrors";
	
	/// <summary>
	/// Ends in the same iap/ins_iap path as SERVER_URL_IAP but on a fixed host of its own. Being
	/// const, it ignores any change to BASE_URL.
	/// </summary>
	public const string IAP_VERIFICATION_URL			= "http://203.0.113.20/cp_v3/cp_gs/index.php/iap/ins_iap";
	/// <summary>
	/// Declared after BASE_URL, so textual initialisation order gives it the initialised base. It
	/// is static, so it too keeps the base it saw first.
	/// </summary>
	public static string SEND_DEVICE_TOKEN_URL			= BASE_URL +"notificationsetting/save_device_token";
     	
	/// <summary>
	/// Same path ending as SERVER_URL_IAP_SUBMISSION, but on the fixed host shared with
	/// IAP_VERIFICATION_URL rather than on BASE_URL.
	/// </summary>
	public const string IAP_SUBMISSION_URL				= "http://203.0.113.20/cp_v3/cp_gs/index.php/iap/credit_transaction";
    public const string    GCMAPPID				    = "YOUR_GCM_SENDER_ID";			
	
	/// <summary>
	/// These three are relative path pieces with no host, each ending in a slash. Something must
	/// prefix them with a base before they form a full address.
	/// </summary>
	public const string     GET_XP_URL					= "get_xp/";
	
	public const string     GET_USER_STATE_URL			= "get_u/";
	public const string     SET_USER_STATE_URL			= "ins_u/";

	//--------------------------------------------------------------------------------------------------//
	public const long playNomicsAppid_google = 0;
	public const long playNomicsAppid_amazon = 0;
	
	public const long playNomicsAppid_ios = 0;
	
	
	public const string playNomicsApiKey_google ="YOUR_PLAYNOMICS_API_KEY_GOOGLE";
	public const string playNomicsApiKey_amazon ="YOUR_PLAYNOMICS_API_KEY_AMAZON";
	public const string playNomicsApiKey_ios    ="YOUR_PLAYNOMICS_API_KEY_IOS" ;
	// proxy ad consts
	public const string kWPAdAppId = "YOUR_WP_AD_APP_ID"; // wp ad dev
	public const string kWPAdUnitId = "YOUR_WP_AD_UNIT_ID"; // wp ad dev

	/// <summary>
	/// Ten display names indexed from 0 to 9. Several contain "\n" so they wrap onto two lines
	/// where shown. The array is public and static, so any code can replace it or change its
	/// elements at run time.
	/// </summary>
	public static string[] PrizeNames=new string[]{"Mug","Piggy\nBank","Royal\nFlush","Ring","Roulette","Slot\nMachine","Guitar","Chapel","Limo","Helicopter"};
	//----------------------------------------------------------------------------------------------------------------
	
	public const int numberOfTables=2;
	
	/// <summary>
	/// Table ids start at 0 and run up to numberOfTables - 1, giving Ocean 0 and Jungle 1.
	/// </summary>
	public const int TableIdOcean =          0;
    public const int TableIdJungle =         1;
	
	
	/// <summary>
	/// Two distinct ints, 0 and 1, that tell a create request apart from an update.
	/// </summary>
	public const int USER_CREATION = 0;
	public const int USER_UPDATION = 1;
	/// <summary>
	/// The status codes are compared as exact strings, so case and the letter prefix both matter:
	/// "S1" and "s1" differ.
	/// </summary>
	public const string STATUS_SUCCESS = "S1"; //success
	public const string STATUS_FAILURE = "S2"; //failure
	public const string ST_S3_FAILURE = "S3"; //internal data failure
	public const string ST_DB_FAILURE = "S4"; // db r/w failure
	public const string ST_PROCESSING_FAILURE = "S5"; // failure in processing data
	public const string ST_SECURITY_FAILURE = "S6"; // md5 security mismatch
	public const string RESPONSE_SUCCESS = "";
	/// <summary>
	/// The error codes share the "E" prefix and are distinct from the "S" status codes, so a status
	/// check and an error check never match the same text.
	/// </summary>
	public const string DB_ERROR = "E1";
	public const string DATA_ERROR = "E2";
	public const string INVALID_PARAM_ERROR = "E3";
	public const string SEC_ERROR = "E4";
	public const string PARAM_ERROR = "E5";
	public const string INVALID_XML = "E6";
	public const string S3_ERROR = "E7";
	public const string ARRAY_TO_XML = "E8";
	public const string BROWSER_FOUND = "E9";
	public const string USER_NOT_FOUND = "E10";
	
	public const string RECIEPT_VERIFICATION_FAIL = "E12";
	public const string DUPLICATE_RECIPT = "E13";
	

	
	/// <summary>
	/// These are human-readable message strings rather than codes. Comparing against them depends
	/// on matching every character, including the trailing period.
	/// </summary>
	public const string FBID_MISS_MATCH="local and server facebook Ids mismatch.";
	
	
	public const string SERVER_STATE_OUTDATED="Server State Outdated.";
	
	public const string RESPONSE_OK="ok";
	
	public const string UNKNOWN_FB_VAL = "unknown";
	
	
	public const int TUTORIAL_UPGRADE_TIME = 5; //in seconds
	/// <summary>
	/// Equal to kPrize1, the first of the one-based prize ids.
	/// </summary>
	public const int TUTORIAL_PRIZE_ID = 1; //Mug
	/// <summary>
	/// Equal to kColorC and to PRIZE_COLOR_RED, since both colour sets number their entries 0, 1
	/// and 2.
	/// </summary>
	public const int TUTORIAL_PRIZE_COLOR = 2; //C


	#region ParseKyes

	/// <summary>
	/// Field names used as keys when building or reading request and response data. Each value is
	/// the exact lowercase text of a key, so a change here changes the key that is sent or looked
	/// up.
	/// </summary>
	public const string KEY_DEVICETOKEN = "device_token";
	public const string KEY_OLDDEVICETOKEN = "old_device_token";
	public const string KEY_GAMEVERSION = "game_version";
	public const string KEY_ERROR = "error";
	public const string KEY_STATUS = "status";
	public const string KEY_DATA = "data";
	public const string KEY_U_XP = "u_xp";
	public const string KEY_U_LEVEL = "u_level";
	/// <summary>
	/// The value is the key name "key", not a hash; the hash itself is carried under this key.
	/// </summary>
	public const string KEY_MD5 = "key";
	public const string KEY_USER_DATA = "user_data";
	public const string KEY_USER_GIFTS = "user_gifts";
	public const string KEY_USER_EXT2 = "user_ext2";
	public const string KEY_DATA_TYPE = "data_type";
	/// <summary>
	/// These two hold format words that can appear as the value under KEY_DATA_TYPE, rather than
	/// key names.
	/// </summary>
	public const string KEY_DATA_TYPE_XML = "xml";
	public const string KEY_DATA_TYPE_JSON = "json";
	public const string KEY_XP = "xp";
	public const string KEY_LEVEL = "level";
	public const string KEY_EMAIL = "email";
	public const string KEY_USER_NAME = "username";
	public const string KEY_FB_USER_NAME = "fb_username";
	public const string KEY_APP_ID = "app_id";
	public const string KEY_USER_DATA_GIFTS = "data_gifts";
	public const string KEY_APP_VERSION = "app_version";
	public const string KEY_PID = "pid";
	public const string KEY_RECEIPT = "receipt";
	public const string KEY_SANDBOX = "sandbox";
	public const string KEY_PLATFORM = "platform";
	public const string KEY_ENVIRONMENT_ID = "environment_id";
	public const string KEY_IAP_SDK_VERSION = "iap_sdk_version";
	public const string KEY_FB_ID = "fb_id";
	public const string KEY_TRANS_ID = "tran_id";
	public const string KEY_TYPE = "type";
	public const string KEY_OS = "os";
	public const string KEY_VERSION = "version";
	public const string KEY_DEVICE = "device";
	public const string KEY_ERROR_CODE = "error_code";

	#endregion
		
	#region ErrorStrings

	/// <summary>
	/// The leading "\n \n" adds blank lines before the message, and " \n " splits it across lines.
	/// </summary>
	public const string STR_ERROR_FACEBOOOK_CONNECT = "\n \n Unable to connect facebook! \n Try again later!";

	public const string STR_ERROR_SERVER_RESPONSE = "Unable to connect VelvomexStudios!";

	public const string STR_ERROR_INTERNAL_SERVER = "Internal server error occurred while connecting with VelvomexStudios!";

	public const string STR_ERROR_CREATE_USER = "Internal server error occurred while saving your state. Try again later.";

	public const string STR_ERROR_SERVER_CREATE_OR_UPDATE = "Internal server error occurred while saving your state.";

	public const string STR_ERROR_SERVER_GET_RESPONSE = "Internal server error occurred while getting your state. Try again later.";

	public const string STR_ERROR_ALREADY_CONNECTED= "This game is already registered with another facebook account.";

	#endregion

	#region sizes
	/// <summary>
	/// Size limits: the coin and karma upgrade sets each have ten entries, while the special set
	/// has four. The four match the special upgrade ids 1 to 4 further down.
	/// </summary>
	public const int kSizeMaxLevel = 999;
	public const int kSizeCoinUpgrades = 10;
	public const int kSizeKarmaUpgrades = 10;
	public const int kSizeSpecialUpgrades = 4;
	#endregion

	#region chip_types
	/// <summary>
	/// Shares the value 1 with kChipTypeBonus, so a lookup keyed only on these integers cannot tell
	/// the two apart. The chip types themselves run from 1 to 10 without gaps.
	/// </summary>
	public const int kCoinTypeBasic = 1;
	public const int kChipTypeBonus = 1;
	public const int kChipTypeXP = 2;
	public const int kChipTypeMagnet = 3;
	public const int kChipTypeKarma = 4;
	public const int kChipTypeBlitz = 5;
	public const int kChipTypeComet = 6;
	public const int kChipTypeSidePortal = 7;
	public const int kChipTypePrize = 8;
	public const int kChipTypePremium = 9;
	public const int kChipTypeJoker = 10;
	#endregion

	#region upgrades_const
	/// <summary>
	/// Special upgrade ids run from 1 to 4, one per slot counted by kSizeSpecialUpgrades.
	/// </summary>
	public const int kUpgradeSpecialCoinRegenTime = 1;
	public const int kUpgradeSpecialCoinRegenTotal = 2;
	public const int kUpgradeSpecialPrizeLuck = 3;
	public const int kUpgradeSpecialCoinLuck = 4;
	#endregion
	
	#region prizes_const
	/// <summary>
	/// Prize ids are one-based from 1 to 10, whereas PrizeNames is zero-based. An id therefore sits
	/// one above the array position with the same order.
	/// </summary>
	public const int kPrize1 = 1;
	public const int kPrize2 = 2;
	public const int kPrize3 = 3;
	public const int kPrize4 = 4;
	public const int kPrize5 = 5;
	public const int kPrize6 = 6;
	public const int kPrize7 = 7;
	public const int kPrize8 = 8;
	public const int kPrize9 = 9;
	public const int kPrize10 = 10;


	/// <summary>
	/// Colour variants 0 to 2. The prefab names below use a, b and c for these, and the _vodo names
	/// end in the same digits 0, 1 and 2.
	/// </summary>
	public const int kColorA = 0;
	public const int kColorB = 1;
	public const int kColorC = 2;

	/// <summary>
	/// Prize display names keyed by the same 1 to 10 numbering as kPrize1 to kPrize10. They match
	/// the words used in the pfPrize prefab names.
	/// </summary>
	public const string kPrize1Name = "Candy";
	public const string kPrize2Name = "Puppy";
	public const string kPrize3Name = "Boom Box";
	public const string kPrize4Name = "Box Of Chocolates";
	public const string kPrize5Name = "Penguin";
		
		
	public const string kPrize6Name = "Clock";
	public const string kPrize7Name = "Panda";
	public const string kPrize8Name = "Car";
	public const string kPrize9Name = "Monkey";
	public const string kPrize10Name = "Jester";



	
	#endregion
	
	#region amazon_achievement
	/// <summary>
	/// Holds 40 entries, the same count as kMaxAchievements. Each achievement index 0 to 39 defined
	/// below therefore falls inside it. The array is public and static, so its elements can be
	/// changed at run time.
	/// </summary>
	public static string[] achievementIds = { // google
		"CgkI9eHQ-YgLEAIQAw",
        "CgkI9eHQ-YgLEAIQBA",
        "CgkI9eHQ-YgLEAIQBQ",		
        "CgkI9eHQ-YgLEAIQBg",		
        "CgkI9eHQ-YgLEAIQBw",		
        
        "CgkI9eHQ-YgLEAIQCA",		
        "CgkI9eHQ-YgLEAIQCQ",		
        "CgkI9eHQ-YgLEAIQCg",		
        "CgkI9eHQ-YgLEAIQCw",		
        "CgkI9eHQ-YgLEAIQDA",
		
		"CgkI9eHQ-YgLEAIQDQ",
        "CgkI9eHQ-YgLEAIQDg",
        "CgkI9eHQ-YgLEAIQDw",		
        "CgkI9eHQ-YgLEAIQEA",		
        "CgkI9eHQ-YgLEAIQEQ",		
        
        "CgkI9eHQ-YgLEAIQEg",
        "CgkI9eHQ-YgLEAIQEw",
        "CgkI9eHQ-YgLEAIQFA",
		
		"CgkI9eHQ-YgLEAIQFQ",
        "CgkI9eHQ-YgLEAIQFg",

        "CgkI9eHQ-YgLEAIQFw",
        "CgkI9eHQ-YgLEAIQGA",
        "CgkI9eHQ-YgLEAIQGQ",
        "CgkI9eHQ-YgLEAIQGg",
        "CgkI9eHQ-YgLEAIQGw",

        "CgkI9eHQ-YgLEAIQAg",
        "CgkI9eHQ-YgLEAIQHA",
        "CgkI9eHQ-YgLEAIQHQ",
        "CgkI9eHQ-YgLEAIQHg",
		"CgkI9eHQ-YgLEAIQHw",

        "CgkI9eHQ-YgLEAIQIA",
        "CgkI9eHQ-YgLEAIQIQ",
        "CgkI9eHQ-YgLEAIQIg",
        "CgkI9eHQ-YgLEAIQIw",
        "CgkI9eHQ-YgLEAIQJA",
		
		"CgkI9eHQ-YgLEAIQJQ",
		"CgkI9eHQ-YgLEAIQJg",
        "CgkI9eHQ-YgLEAIQJw",
        "CgkI9eHQ-YgLEAIQKA",
        "CgkI9eHQ-YgLEAIQKQ"
	};
	
	/// <summary>
	/// leaderBoardIdAmazon and leaderBoardIdIOS hold the same string, while leaderBoardIdGoogle
	/// differs from them.
	/// </summary>
	public const string leaderBoardIdGoogle = "CgkI9eHQ-YgLEAIQAQ";
	public const string leaderBoardIdAmazon = "CgkI9eHQ_YgLEAIQAQ";
	public const string leaderBoardIdIOS = "CgkI9eHQ_YgLEAIQAQ";
	
	/// <summary>
	/// Also 40 entries, lined up position for position with achievementIds, so the same achievement
	/// index selects the matching entry in either array.
	/// </summary>
	public static string[] achievementIdIOS = { // ios
		"CgkI9eHQ_YgLEAIQAw",
        "CgkI9eHQ_YgLEAIQBA",
        "CgkI9eHQ_YgLEAIQBQ",		
        "CgkI9eHQ_YgLEAIQBg",		
        "CgkI9eHQ_YgLEAIQBw",		
        
        "CgkI9eHQ_YgLEAIQCA",		
        "CgkI9eHQ_YgLEAIQCQ",		
        "CgkI9eHQ_YgLEAIQCg",		
        "CgkI9eHQ_YgLEAIQCw",		
        "CgkI9eHQ_YgLEAIQDA",
		
		"CgkI9eHQ_YgLEAIQDQ",
        "CgkI9eHQ_YgLEAIQDg",
        "CgkI9eHQ_YgLEAIQDw",		
        "CgkI9eHQ_YgLEAIQEA",		
        "CgkI9eHQ_YgLEAIQEQ",		
        
        "CgkI9eHQ_YgLEAIQEg",
        "CgkI9eHQ_YgLEAIQEw",
        "CgkI9eHQ_YgLEAIQFA",
		
		"CgkI9eHQ_YgLEAIQFQ",
        "CgkI9eHQ_YgLEAIQFg",

        "CgkI9eHQ_YgLEAIQFw",
        "CgkI9eHQ_YgLEAIQGA",
        "CgkI9eHQ_YgLEAIQGQ",
        "CgkI9eHQ_YgLEAIQGg",
        "CgkI9eHQ_YgLEAIQGw",

        "CgkI9eHQ_YgLEAIQAg",
        "CgkI9eHQ_YgLEAIQHA",
        "CgkI9eHQ_YgLEAIQHQ",
        "CgkI9eHQ_YgLEAIQHg",
		"CgkI9eHQ_YgLEAIQHw",

        "CgkI9eHQ_YgLEAIQIA",
        "CgkI9eHQ_YgLEAIQIQ",
        "CgkI9eHQ_YgLEAIQIg",
        "CgkI9eHQ_YgLEAIQIw",
        "CgkI9eHQ_YgLEAIQJA",
		
		"CgkI9eHQ_YgLEAIQJQ",
		"CgkI9eHQ_YgLEAIQJg",
        "CgkI9eHQ_YgLEAIQJw",
        "CgkI9eHQ_YgLEAIQKA",
        "CgkI9eHQ_YgLEAIQKQ"
	};
	
	#endregion
	
	#region achievement_ids
	// strings
	public const int    kMaxAchievements = 40;
	
	/// <summary>
	/// Achievement progress states: 0, 1 and 2 in that order.
	/// </summary>
	public const int    kAchievementLocked = 0;
	public const int    kAchievementUnLocked = 1;
    public const int    kAchievementProcessed = 2;
	
	
	// achievements
	public const int    kCoinCollector = 0;
	/// <summary>
	/// Achievement indices run consecutively from 0 to 39 with no gaps. Each one can index an array
	/// of kMaxAchievements entries.
	/// </summary>
	public const int    kCoinAccumulator = 1;
	public const int    kCoinBanker = 2;
	
	public const int    kCoinPlayer = 3;
	public const int    kHighRoller = 4;
	public const int    kCoinHoarder = 5;
	public const int    kCoinShark = 6;
	public const int    kCoinKing = 7;
	public const int    kCoinEmperor = 8;
	
	public const int    kMillionaire = 9;
	public const int    kFirstStep = 10;
	
	public const int    kNewKid = 11;
	public const int    kTheWolf = 12;
	public const int    kTheBoss = 13;
	public const int    kCoinMaster = 14;
	public const int    kCasinoLord = 15;
	
	public const int    kSnorkeler = 16;
	public const int    kCaptain = 17;
	public const int    kAquaman = 18;
	public const int    kHunter = 19;
	public const int    kPaladin = 20;
	public const int    kUnlocker = 21;
	
	public const int    kMasterQuester = 22;
	public const int    kDreamer = 23;
	public const int    kWayfarer = 24;
	public const int    kAdventurer = 25;
	public const int    kLegendary = 26;
	public const int    kPlatinumChip = 27;
	
    public const int    kTinkerer = 28;
    public const int    kManipulator = 29;
    public const int    kUpgrader = 30;
    public const int    kMaxedOut = 31;
    public const int    kTrader = 32;
    public const int    kGameShow = 33;
    public const int    kOneArmBandit = 34;
    public const int    kMythical = 35;
    public const int    kPowerUp = 36;
    public const int    kBottled = 37;
    public const int    kSupporter = 38;
    
    /// <summary>
    /// The last index is kMaxAchievements - 1. A new achievement would need a larger
    /// kMaxAchievements and a new entry in both id arrays to stay in range.
    /// </summary>
    public const int    kThumbsup = 39;
	#endregion
	
	#region slot_cell_types
	/// <summary>
	/// Slot cell types are numbered from 1 to 11 with no repeats.
	/// </summary>
	public const int kBonusCoinCell = 1;
	public const int kBucksCell = 2;
	public const int kPrizeCell = 3;
	public const int kCoinUpgrade = 4;
	public const int kKarmaUpgrade = 5;
	public const int kSpecialUpgrade = 6;
	public const int kCoinCell = 7;
	public const int kDimondCell = 8;
	public const int kWinSlot = 9;
	public const int kSpinWheel = 10;
    public const int kBottle = 11;
	#endregion
	
	#region powerups
	
	#region powerups_const
	
	/// <summary>
	/// Power-up ids run from 1 to 13. They are a separate numbering from the seven display names
	/// further down.
	/// </summary>
	public const int kPowerUpCoinCage = 1;
	public const int kPowerUpCoinQuake = 2;
	public const int kPowerUpMegaDozer = 3;
	public const int kPowerUpCoinCannon = 4;
	public const int kPowerUpTornado = 5;
	public const int kPowerUpQuake = 6;
	public const int kPowerUpCanon = 7;
	public const int kPowerUpDozer = 8;
	
	public const int kPowerUpWalls = 9;
	public const int kPowerUpStorm = 10;
	
	
	public const int kPowerUpSuperCanon = 11;
	public const int kPowerUpSuperMegaDozer = 12;
	public const int kPowerUpSuperWalls = 13;
	
	/// <summary>
	/// Tier values step by ten, from 1 for quake up to 71 for storm. Each tier starts ten above the
	/// previous one.
	/// </summary>
	public const int kQuakeTier = 1; 
	public const int kCanonTier = 11;
	public const int kDozerTier = 21;
	public const int kWallsTier = 31;
	
	public const int kSuperCannonTier = 41;
	public const int kSuperMegaDozerTier = 51;
	public const int kSuperWallsTier = 61;
	public const int kStormTier = 71;

	/// <summary>
	/// Upper-case display names. Their numbers 1 to 7 pair with kPowerup1 to kPowerup7 in the
	/// locked and unlocked descriptions below.
	/// </summary>
	public const string kPowerUp1 = "DICE ROLL";
	public const string kPowerUp2 = "MEGA DOZER";
	public const string kPowerUp3 = "CARD SHIELD";
	public const string kPowerUp4 = "SUPER DICE ROLL";
	public const string kPowerUp5 = "SUPER MEGA DOZER";
	public const string kPowerUp6 = "SUPER CARD SHIELD";
	public const string kPowerUp7 = "VEGAS WINDS";

	#endregion
	
	public const float  kShieldRumbleQuakeLevel = 2.0f;//Shake level at which we blink the dozer
	
	#endregion
	
	#region timers
	/// <summary>
	/// 600 seconds, which is ten minutes. It is stored as a double so it can be compared directly
	/// with other double time values without a cast.
	/// </summary>
	public const double kSecondsToRecordSession = 600.0;
	public const double kSecondsToFreeSpinToken = 866000.0;
	#endregion
	
	#region slot_tier_popup_consts
	/// <summary>
	/// Popup titles for the locked and unlocked cases. The descriptions below come in matching
	/// Locked and Unlocked pairs.
	/// </summary>
	public const string kLockedTitle = "Tip:";
	public const string kUnlockedTitle = "Congratulations!";
	
	/// <summary>
	/// Descriptions embed "\n" line breaks, and some add "\t", so the text lays out over several
	/// lines as written. Changing the wording means placing those breaks again.
	/// </summary>
	public const string kCannonLockedDescription = "Arr, what be a little cannon fire\nwithout some booty?!";
	public const string kCannonUnlockedDescription = "The Lemon Attack will now shoot\n coins out after lemon attack.";
	
	public const string kShieldLockedDescription = "Safety goes hand-in-hand\nwith the need for speed.";
	public const string kShieldUnlockedDescription = "The dozer will move faster now\nwhen the Coin Shield is activated.";
	
	public const string kDozerLockedDescription = "Now you're thinking with\n portals!";    
	public const string kDozerUnlockedDescription = "The Mega Dozer now creates\n portals on the sides of the table.";
	
	public const string kTornadoLockedDescription = "Say goodbye to Kansas, Dorothy!";
	public const string kTornadoUnlockedDescription = "You've unlocked the Coin Tornado.";
	
	/// <summary>
	/// Quest descriptions numbered 1 to 3, shown as plain single-line text.
	/// </summary>
	public const string kQuest1Description = "Bank 100 coins to begin the Soda quests.";
	public const string kQuest2Description = "Let's go Party. Win once on Party Slots to proceed.";
	public const string kQuest3Description = "Collect one Red Farmer before it slips away.";
	
	/// <summary>
	/// Numbered 1 to 7 to match kPowerUp1 to kPowerUp7. For example, kPowerUp1 is "DICE ROLL", and
	/// its unlocked text mentions shooting dice.
	/// </summary>
	public const string kPowerup1LockedDescription = "It will fire cannon on your table to bank maximum coins.";
	public const string kPowerup1UnlockedDescription = "Congratulations! \n\tNow you can bank more coins by shooting dice on your table.";
	
	public const string kPowerup2LockedDescription = "Mega Dozer makes your dozer reach out farther on your table. ";
	public const string kPowerup2UnlockedDescription = "CONGRATULATIONS! \n\tNow you can make your dozer move to a farther distance.";
	
	public const string kPowerup3LockedDescription = "It gets the Fences along the sides of your table shielding coins falling off from the sides. ";
	public const string kPowerup3UnlockedDescription = "Congratulations! \n\tNow you can use a Card Shield to save your coins from falling off the sides of the table.";
	
	
	public const string kPowerup4LockedDescription = "It makes cannon fired on your table and coins rain on your table. ";
    public const string kPowerup4UnlockedDescription = "Congratulations! \n\tNow you can unleash dice on your table alongside a throw of coins.";
	
	public const string kPowerup5LockedDescription = "Your Dozer can reach out farther with ability to activate a portal on the sides.";
    public const string kPowerup5UnlockedDescription = "CONGRATULATIONS! \n\tNow you can make the dozer reach out farther on your table and activate a portal along the sides.";
	
	public const string kPowerup6LockedDescription = "It summons a Fence along sides of the table and makes the table move faster.";
    public const string kPowerup6UnlockedDescription = "Congratulations! Now you can summon cards along the sides of your table and make your dozer move faster.";
	
	public const string kPowerup7LockedDescription = "It summons swirling Vegas Winds on your table.";
    public const string kPowerup7UnlockedDescription = "Congratulations! Now you can summon a whirling Vegas Winds to bank more coins. ";    
    #endregion
	
	#region payouts
		
	#region payout_prices
    /// <summary>
    /// Prices are floats, which hold these decimals only approximately: .99f is not exactly 0.99.
    /// Formatting to two decimals shows the value as written. Each _d20_ price sits near four
    /// fifths of its _d0_ partner, such as 9.99 against 7.99 or 49.99 against 39.99. The 50-coin
    /// pair is the exception, with both at .99.
    /// </summary>
    public const float kPidCoins_d0_v50_price=.99f;
    public const float kPidCoins_d20_v50_price=.99f;   
    public const float kPidCoins_d0_v300_price=4.99f;
    public const float kPidCoins_d20_v300_price=3.99f;
	public const float kPidCoins_d0_v650_price=9.99f;
	public const float kPidCoins_d20_v650_price=7.99f;
	public const float kPidCoins_d0_v1500_price=19.99f;
	public const float kPidCoins_d20_v1500_price=15.99f;
	public const float kPidCoins_d0_v4000_price=49.99f;
	public const float kPidCoins_d20_v4000_price=39.99f;
	
	public const float kPidPartyBucks_d0_v200_price=19.99f;
	public const float kPidPartyBucks_d20_v200_price=15.99f;
	public const float kPidPartyBucks_d0_v30_price=4.99f;
	public const float kPidPartyBucks_d20_v30_price=3.99f;
	public const float kPidPartyBucks_d0_v65_price=9.99f;
	public const float kPidPartyBucks_d20_v65_price=7.99f;
	public const float kPidPartyBucks_d0_v75_price=9.99f;
	public const float kPidPartyBucks_d20_v75_price=7.99f;
	public const float kPidPartyBucks_d0_v10_price=1.99f;
	
    public const float kPidSpinTokens_d0_100_price=19.99f;
    public const float kPidSpinTokens_d20_100_price=15.99f;
    public const float kPidSpinTokens_d0_15_price=4.99f;
    public const float kPidSpinTokens_d20_15_price=3.99f;
    public const float kPidSpinTokens_d0_35_price=9.99f;
    public const float kPidSpinTokens_d20_35_price=7.99f;


    /// <summary>
    /// Potion prices follow the same float layout. Only the 15-potion pack has both a d0 and a d20
    /// price.
    /// </summary>
    public const float kPidPotions_d0_v1_price=.99f;
    public const float kPidPotions_d0_v4_price=1.99f;
    public const float kPidPotions_d0_v15_price=4.99f;
    public const float kPidPotions_d20_v15_price=3.99f;

	public const float kPidGoldBars_d0_v200_price=4.99f;
	public const float kPidGoldBars_d20_v200_price=3.99f;
	public const float kPidGoldBars_d0_v500_price=9.99f;
	public const float kPidGoldBars_d20_v500_price=7.99f;
	public const float kPidGoldBars_d0_v1200_price=19.99f;
	public const float kPidGoldBars_d20_v1200_price=15.99f;
	
	/// <summary>
	/// Single prices with no d0 or d20 variants for the key, the three bundles and the starter
	/// pack.
	/// </summary>
	public const float kPidBronzeKey_price       =4.99f;
	public const float kPidIBundle_price         =4.99f;
	public const float kPidEBundle_price         =9.99f;
	public const float kPidBBundle_price         =19.99f;
    public const float kPidStarterPack_price     =9.99f;
	
	#endregion
	
	#region payout_ids
	
	/// <summary>
	/// Store product id strings. They must match the ids registered with the store exactly, since
	/// they are plain text with no lookup or mapping here.
	/// </summary>
	public const string kPidIBundle        = "com.lorrevex.casino.dozer.coin.pusher.google.ibundle";
	public const string kPidEBundle        = "com.lorrevex.casino.dozer.coin.pusher.google.ebundle";
	public const string kPidBBundle        = "com.lorrevex.casino.dozer.coin.pusher.google.bbundle";
    public const string kPidStarterPack    = "com.lorrevex.casino.dozer.coin.pusher.google.starterpack";

	
	/// <summary>
	/// The bronze key has only a d0_v1 product id, which pairs with the single kPidBronzeKey_price.
	/// </summary>
	public const string kPidBronzeKey      = "com.lorrevex.casino.dozer.coin.pusher.google.bronzekey_d0_v1";
	
	/// <summary>
	/// Each id constant shares its name stem with a price constant above. For example,
	/// kPidCoins_d0_v50 pairs with kPidCoins_d0_v50_price.
	/// </summary>
	public const string kPidCoins_d0_v50        = "com.lorrevex.casino.dozer.coin.pusher.google.coins_d0_v50";
    public const string kPidCoins_d20_v50       = "com.lorrevex.casino.dozer.coin.pusher.google.coins_d20_v50"; 
    public const string kPidCoins_d0_v300       = "com.lorrevex.casino.dozer.coin.pusher.google.coins_d0_v300";
    public const string kPidCoins_d20_v300      = "com.lorrevex.casino.dozer.coin.pusher.google.coins_d20_v300";
	public const string kPidCoins_d0_v650       = "com.lorrevex.casino.dozer.coin.pusher.google.coins_d0_v650";
	public const string kPidCoins_d20_v650      = "com.lorrevex.casino.dozer.coin.pusher.google.coins_d20_v650";
	public const string kPidCoins_d0_v1500      = "com.lorrevex.casino.dozer.coin.pusher.google.coins_d0_v1500";
	public const string kPidCoins_d20_v1500     = "com.lorrevex.casino.dozer.coin.pusher.google.coins_d20_v1500";
	public const string kPidCoins_d0_v4000      = "com.lorrevex.casino.dozer.coin.pusher.google.coins_d0_v4000";
	public const string kPidCoins_d20_v4000     = "com.lorrevex.casino.dozer.coin.pusher.google.coins_d20_v4000";
	
	public const string kPidPartyBucks_d0_v200  = "com.lorrevex.casino.dozer.coin.pusher.google.partybucks_d0_v200";
	public const string kPidPartyBucks_d20_v200  = "com.lorrevex.casino.dozer.coin.pusher.google.partybucks_d20_v200";
	public const string kPidPartyBucks_d0_v75  = "com.lorrevex.casino.dozer.coin.pusher.google.partybucks_d0_v75";
	public const string kPidPartyBucks_d20_v75  = "com.lorrevex.casino.dozer.coin.pusher.google.partybucks_d20_v75";
	public const string kPidPartyBucks_d0_v30  = "com.lorrevex.casino.dozer.coin.pusher.google.partybucks_d0_v30";
	public const string kPidPartyBucks_d20_v30  = "com.lorrevex.casino.dozer.coin.pusher.google.partybucks_d20_v30";
	public const string kPidPartyBucks_d0_v10  = "com.lorrevex.casino.dozer.coin.pusher.google.partybucks_d0_v10";
	
	public const string kPidSpinTokens_d0_100   = "com.lorrevex.casino.dozer.coin.pusher.google.spintokens_d0_v100";
	public const string kPidSpinTokens_d20_100   = "com.lorrevex.casino.dozer.coin.pusher.google.spintokens_d20_v100";
	public const string kPidSpinTokens_d0_35   = "com.lorrevex.casino.dozer.coin.pusher.google.spintokens_d0_v35";
	public const string kPidSpinTokens_d20_35   = "com.lorrevex.casino.dozer.coin.pusher.google.spintokens_d20_v35";
	public const string kPidSpinTokens_d0_15   = "com.lorrevex.casino.dozer.coin.pusher.google.spintokens_d0_v15";
	public const string kPidSpinTokens_d20_15   = "com.lorrevex.casino.dozer.coin.pusher.google.spintokens_d20_v15";

	public const string kPidPotions_d0_v1       = "com.lorrevex.casino.dozer.coin.pusher.google.potions_d0_v1";
	public const string kPidPotions_d0_v4       = "com.lorrevex.casino.dozer.coin.pusher.google.potions_d0_v4";
	public const string kPidPotions_d0_v15      = "com.lorrevex.casino.dozer.coin.pusher.google.potions_d0_v15";
	public const string kPidPotions_d20_v15     = "com.lorrevex.casino.dozer.coin.pusher.google.potions_d20_v15";

    public const string kPidGoldBars_d0_v200    = "com.lorrevex.casino.dozer.coin.pusher.google.gbars_d0_v200";
    public const string kPidGoldBars_d20_v200   = "com.lorrevex.casino.dozer.coin.pusher.google.gbars_d20_v200";
    public const string kPidGoldBars_d0_v500    = "com.lorrevex.casino.dozer.coin.pusher.google.gbars_d0_v500";
    public const string kPidGoldBars_d20_v500   = "com.lorrevex.casino.dozer.coin.pusher.google.gbars_d20_v500";
    public const string kPidGoldBars_d0_v1200   = "com.lorrevex.casino.dozer.coin.pusher.google.gbars_d0_v1200";
    public const string kPidGoldBars_d20_v1200  = "com.lorrevex.casino.dozer.coin.pusher.google.gbars_d20_v1200";
	#endregion

    public const string kAdjustAppToken         = "YOUR_ADJUST_APP_TOKEN";
    public const string kAdjustIAPSuccessEvt    = "YOUR_ADJUST_EVENT_TOKEN";
    /// <summary>
    /// Short labels rather than store ids. They have none of the product id prefix, so they cannot
    /// be confused with a purchasable product.
    /// </summary>
    public const string kPidFreeCoins           = "free_coins";
	public const string kPidFreeBucks           = "free_bucks";
	public const string kPidFreeSpinTokens      = "free_spinTokens";
    
	/// <summary>
	/// Reward kinds are numbered 1 to 7. The product types below use their own 1 to 4 numbering, so
	/// a value of one set is not a value of the other.
	/// </summary>
	public const int kRewardCoin=1;
	public const int kRewardBuck=2;
	public const int kRewardGoldBar=3;
	public const int kRewardSpinToken=4;
	public const int kRewardPotion=5;
	public const int kRewardPrize=6;
	public const int kRewardDiamond=7;
	
	/// <summary>
	/// Product types 1 to 4, independent of the reward kinds above.
	/// </summary>
	public const int kProdTypeCoins=1;
	public const int kProdTypeDollars=2;
	public const int kProdTypeRewardTickets=3;
	public const int kProdTypeSpinTokens=4;

   
	
	#endregion
	
	#region slots
	/// <summary>
	/// Slot numbers equal their names, from 1 to 11.
	/// </summary>
	public const int kSlot1 = 1;
	public const int kSlot2 = 2;
	public const int kSlot3 = 3;
	public const int kSlot4 = 4;
	public const int kSlot5 = 5;
	public const int kSlot6 = 6;
	public const int kSlot7 = 7;
	public const int kSlot8 = 8;
	public const int kSlot9 = 9;
	public const int kSlot10 = 10;
	public const int kSlot11 = 11;
	#endregion
	
	#region tags
	/// <summary>
	/// Tag strings are compared by exact, case-sensitive text. If they are used as Unity tags, each
	/// must also exist in the project's tag list, or Unity reports the tag as undefined.
	/// </summary>
	public const string kTagSmallCoin = "smallCoin";
	public const string kTagDropZone = "dropZone";
	public const string kTagDropZonePlate = "dropZonePlate";
	public const string kTagPrize = "prize";
	public const string kTagBonusCoin = "bonusCoin";
	public const string kTagPremiumCoin = "premiumCoin";
	public const string kTagXPCoin = "xpCoin";
	public const string kTagKarmaCoin = "karmaCoin";
	public const string kTagPrizeCoin = "prizeCoin";
	public const string kTagBlitzCoin = "blitzCoin";
	public const string kTagJokerCoin = "jokerCoin";
	public const string kTagPortalCoin = "portalCoin";
	public const string kTagCometCoin = "cometCoin";
	public const string kTagSpinToken = "spinToken";
	public const string kTagBurntCoin = "burntCoin";
	public const string kTagMagnetCoin = "magnetCoin";

	public const string kTagCoin25 = "coin25"; 

	public const string kTagPotion = "potion";

	public const string kTagJungleFence = "jungleFence";

	/// <summary>
	/// The value differs from the constant's name: the tag text is "iosPriceErrorLabel".
	/// </summary>
	public const string kTagPotionsAdjust = "iosPriceErrorLabel";
	#endregion
	
	//Limiter
	public const int kLimiterModeIdle = 1;
	
	/// <summary>
	/// Limiter modes are 1, 2 and 3 for idle, waiting and filling; each value is distinct.
	/// </summary>
	public const int kLimiterModeWaiting = 2;

	public const int kLimiterModeFilling = 3;

	#region prefabs
		
	#region prefab_names
	
    /// <summary>
    /// Prefab base names for the coin kinds. From Bonus to Jester they follow the same order as
    /// chip types 1 to 10, with Basic before them and Burnt after. Burnt has no chip type number in
    /// this class.
    /// </summary>
    public const string pfCoinTypeBasic = "Basic";
	public const string pfCoinTypeBonus = "Bonus";
	public const string pfCoinTypeXP = "XP";
	public const string pfCoinTypeMagnet = "Magnet";
	public const string pfCoinTypeKarma = "Karma";
	public const string pfCoinTypeBlitz = "Blitz";
	public const string pfCoinTypeComet = "Comet";
	public const string pfCoinTypeSidePortal = "Portal";
	public const string pfCoinTypePrize = "Prize";
	public const string pfCoinTypePremium = "Premium";
	public const string pfCoinTypeJoker = "Jester";
	public const string pfCoinTypeBurnt = "Burnt";
	
	public const string pfPotion = "potion";
	
	public const string pfCoin25 = "coins_25";// 25 coins
	
	public const string pfSpinToken = "SpinToken";


	/// <summary>
	/// Prize prefab names follow the pattern number_word_variant. The number is the prize id 1 to
	/// 10, the word matches kPrizeNName, and the suffix a, b or c matches kColorA to kColorC.
	/// </summary>
	public const string pfPrize1a = "1_candy_a";
	public const string pfPrize2a = "2_puppy_a";
	public const string pfPrize3a = "3_boomBox_a";
	public const string pfPrize4a = "4_chocolates_a";
	public const string pfPrize5a = "5_penguin_a";
	public const string pfPrize6a = "6_clock_a";
	public const string pfPrize7a = "7_panda_a";
	public const string pfPrize8a = "8_car_a";
	public const string pfPrize9a = "9_monkey_a";
	public const string pfPrize10a = "10_jester_a";
	
	
	public const string pfPrize1b = "1_candy_b";
	public const string pfPrize2b = "2_puppy_b";
	public const string pfPrize3b = "3_boomBox_b";
	public const string pfPrize4b = "4_chocolates_b";
	public const string pfPrize5b = "5_penguin_b";
	public const string pfPrize6b = "6_clock_b";
	public const string pfPrize7b = "7_panda_b";
	public const string pfPrize8b = "8_car_b";
	public const string pfPrize9b = "9_monkey_b";
	public const string pfPrize10b = "10_jester_b";

	public const string pfPrize1c = "1_candy_c";
	public const string pfPrize2c = "2_puppy_c";
	public const string pfPrize3c = "3_boomBox_c";
	public const string pfPrize4c = "4_chocolates_c";
	public const string pfPrize5c = "5_penguin_c";
	public const string pfPrize6c = "6_clock_c";
	public const string pfPrize7c = "7_panda_c";
	public const string pfPrize8c = "8_car_c";
	public const string pfPrize9c = "9_monkey_c";
	public const string pfPrize10c = "10_jester_c";

    /// <summary>
    /// The _vodo names follow the pattern Prize_id_variant. The trailing 0, 1 or 2 equals kColorA,
    /// kColorB or kColorC. For example, pfPrize3b_vodo is "Prize_3_1" because variant b is 1.
    /// </summary>
    public const string pfPrize1a_vodo = "Prize_1_0";
    public const string pfPrize2a_vodo = "Prize_2_0";
    public const string pfPrize3a_vodo = "Prize_3_0";
    public const string pfPrize4a_vodo = "Prize_4_0";
    public const string pfPrize5a_vodo = "Prize_5_0";
    public const string pfPrize6a_vodo = "Prize_6_0";
    public const string pfPrize7a_vodo = "Prize_7_0";
    public const string pfPrize8a_vodo = "Prize_8_0";
    public const string pfPrize9a_vodo = "Prize_9_0";
    public const string pfPrize10a_vodo = "Prize_10_0";
      
	
    public const string pfPrize1b_vodo = "Prize_1_1";
    public const string pfPrize2b_vodo = "Prize_2_1";
    public const string pfPrize3b_vodo = "Prize_3_1"; 
    public const string pfPrize4b_vodo = "Prize_4_1";
    public const string pfPrize5b_vodo = "Prize_5_1";
    public const string pfPrize6b_vodo = "Prize_6_1";
    public const string pfPrize7b_vodo = "Prize_7_1";
    public const string pfPrize8b_vodo = "Prize_8_1";
    public const string pfPrize9b_vodo = "Prize_9_1";
    public const string pfPrize10b_vodo = "Prize_10_1";

    public const string pfPrize1c_vodo = "Prize_1_2";
    public const string pfPrize2c_vodo = "Prize_2_2";
    public const string pfPrize3c_vodo = "Prize_3_2";
    public const string pfPrize4c_vodo = "Prize_4_2";
    public const string pfPrize5c_vodo = "Prize_5_2";
    public const string pfPrize6c_vodo = "Prize_6_2";
    public const string pfPrize7c_vodo = "Prize_7_2";
    public const string pfPrize8c_vodo = "Prize_8_2";
    public const string pfPrize9c_vodo = "Prize_9_2";
    public const string pfPrize10c_vodo = "Prize_10_2";

    #endregion
	
	#endregion
	
	#region moneyThreshold
	
	public const int kSecsInTwoDays        = 172800;  //3600 seconds/hr * 24 hrs/day * 2 day
	public const int NeededPrizeProbabality = 12;
	public const int AllQuestPrizeProbabality = 8;
	public const int AllQuestPrizeBuyProbabality = 40; 
	public const int VidoeTuotialVisibilityLevel = 1; 
	public const int FreeCoinVisibilityThreshold = 10; 
	
	#endregion
	
	
	/// <summary>
	/// E-bundle contents: 300 coins, 6 potions, 30 bucks and 15 tokens.
	/// </summary>
	public const int kEBundleCoins     = 300;       //commom with E-Bundle
	public const int kEBundlePotions   = 6;
	public const int kEBundleBucks     = 30;
	public const int kEBundleTokens    = 15;
	
	public const int kBBundleCoins     = 600;       //commom with B-Bundle
	public const int kBBundlePotions   = 12;
	public const int kBBundleBucks     = 50;
	public const int kBBundleTokens    = 30;
	public const int kBBundleGoldBar   = 300;
	
	public const int kEKarmaFill           =100;
	public const int kECoinFill            =25;
	public const int kEPrizeFill           =99;
	
	/// <summary>
	/// The S-bundle values equal the B-bundle values item for item: 600, 12, 50, 30 and 300.
	/// </summary>
	public const int kSBundleCoins     =600;
	public const int kSBundlePotions   =12 ;
	public const int kSBundleBucks     =50 ;  // commom with PARTY BUCKS -50 Pack
	public const int kSBundleTokens    =30 ;  // commom with  30 Spin Tokens Pack
	public const int kSBundleGoldBar   =300;

	/// <summary>
	/// Contents of the smaller bundle, with each amount set separately from the E, B and S bundles.
	/// </summary>
	public const int kBundleCoins      =150;
	public const int kBundleBucks      =15 ;
	public const int kBundleGoldBars   =30 ;
	public const int kBundlePotions    =5  ;
	public const int kBundleTokens     =8  ;


    /// <summary>
    /// Set to -1, so it differs from every non-negative value defined in this class.
    /// </summary>
    public const int ALL_CARDS_REVEALED = -1;
	
	#region keys
	/// <summary>
	/// Static rather than const, so these key numbers can be reassigned at run time. They are
	/// numbered 1 to 3 from bronze to golden.
	/// </summary>
	public static int kBronzeKey = 1;
	public static int kSilverKey = 2;
	public static int kGoldenKey = 3;
	#endregion
	
	#region Prizes
	/// <summary>
	/// Prize colours use the same 0 to 2 values as kColorA to kColorC: yellow matches A, blue
	/// matches B and red matches C.
	/// </summary>
	public const int PRIZE_COLOR_YELLOW = 0;
	public const int PRIZE_COLOR_BLUE = 1;
	public const int PRIZE_COLOR_RED = 2;
	#endregion
	#region Others
	//events rewardcards
	public const int eventRewardCoins25 = 25;
	/// <summary>
	/// Event reward amounts; each constant's value equals the number in its name.
	/// </summary>
	public const int eventRewardCoins50 = 50;
	public const int eventRewardGoldBars10 = 10;
	public const int eventRewardGoldBars20 = 20;
	
	//upgrades slot statess
	public const int SLOT_STATE_NONE = 0;
	/// <summary>
	/// Upgrade slot states 0 to 2, with 0 as the starting state.
	/// </summary>
	public const int SLOT_STATE_RESEARCHING = 1;
	public const int SLOT_STATE_MAXED = 2;
	/// <summary>
	/// Upgrade levels stop at 10, the same number as the entries in the coin and karma upgrade
	/// sets.
	/// </summary>
	public const int UPGRADE_MAX_LEVEL = 10;
    //multplying scale after 10 levels
    public const int     MULTIPLY_FACTOR = 5;
	
	public const int UPCOMING_BUY_PRICE = 5; // for slotmachine display of cost of next upgrade
	public const int UPCOMING_RANDOM_BUY_PRICE_BUCKS = 3; // for slotmachine random time display of cost of next upgrade
	#endregion
	
	#region quest_page_colors
	/// <summary>
	/// Unity's Color takes channels from 0 to 1, so each byte value is divided by 255f. For
	/// example, 67f / 255f gives about 0.263. The three-argument constructor sets alpha to 1. These
	/// are static fields, so they can be reassigned, and each read hands out a copy of the struct.
	/// </summary>
	public static Color ColorQuestPage_Default = new Color(67f / 255f, 41f / 255f, 18f / 255f);
	public static Color ColorQuestPage_1 = new Color(27f / 255f, 86f / 255f, 139f / 255f);
	public static Color ColorQuestPage_2 = new Color(99f / 255f, 27f / 255f, 44f / 255f);
	public static Color ColorQuestPage_3 = new Color(46f / 255f, 121f / 255f, 0f);
	public static Color ColorQuestPage_4 = new Color(115f / 255f, 69f / 255f, 137f / 255f);
	public static Color ColorQuestPage_5 = new Color(65f / 255f, 32f / 255f, 0f);
	public static Color ColorQuestPage_6 = new Color(22f / 255f, 105f / 255f, 89f / 255f);
	public static Color ColorQuestPage_7 = new Color(80f / 255f, 91f / 255f, 0f);
	#endregion
}
