/*
 * Holds game-wide settings and player state in one component kept across scene loads, and stores
 * them under SaveManager keys. SetData is the entry point: on the first launch it seeds lives,
 * coins, sound options, a new user id and a language taken from the system language, then saves;
 * on later launches LoadData restores the values and credits lives earned since the stored
 * timestamp. Every change to lives goes through the Lives property, which raises OnLivesChange,
 * and the other events fire from their Trigger methods. SaveData writes only while SaveDataFlag is
 * set, while CanGetFreeLives, SavePlayerName and SubtractLives at zero lives write some keys
 * directly.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.UI;

public class GlobalVars : MonoBehaviour
{
	/// <summary>
	/// Returns the first GlobalVars that ran Awake; it is null until then, so callers such as
	/// SetData and the SwitchyPromo constructor need Awake to have run first.
	/// </summary>
	public static GlobalVars Instance
	{
		get
		{
			return GlobalVars._instance;
		}
	}

	private void Awake()
	{
		// The device flag is true when the lowercased model string contains the given substring;
		// the inspector debug flag can force it on.
		this.FIRETV = SystemInfo.deviceModel.ToLower().Contains("aft");
		if (this.FIRETVDEBUG)
		{
			this.FIRETV = true;
		}
		// _instance points at the first component, the one kept across loads. DontDestroyOnLoad is
		// applied only once per process, guarded by the static flag.
		if (!GlobalVars.created)
		{
			GlobalVars._instance = this;
			UnityEngine.Object.DontDestroyOnLoad(base.gameObject);
			GlobalVars.created = true;
		}
		// The promo lists and the three score arrays of four entries are rebuilt on every Awake,
		// so their contents do not survive a second GlobalVars component's Awake.
		this.Promo = new List<GlobalVars.SwitchyPromo>();
		this.OOLPromo = new List<GlobalVars.SwitchyPromo>();
		this.ThanksPromoPopups = new List<GlobalVars.SwitchyPromo>();
		this.EasyScores = new int[4];
		this.NormalScores = new int[4];
		this.ExtremeScores = new int[4];
	}

	/// <summary>
	/// The saved launch counter doubles as the first-run test: a stored 0, or FIRSTRUNDEBUG, takes
	/// the seeding path; any other value restores saved data.
	/// </summary>
	public void SetData()
	{
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		this.TotalLaunches = SaveManager.GetInt("savedFirstRun", 0);
		this.thisAd = 0;
		if (this.FIRSTRUNDEBUG)
		{
			this.TotalLaunches = 0;
		}
		// On first run SaveDataFlag is set just before SaveData, because SaveData writes nothing
		// while the flag is clear.
		if (this.TotalLaunches == 0)
		{
			Debug.Log("Running for the first time!");
			this.Lives = this.StartingLives;
			this.TotalCoins = this.FreeCoins;
			Debug.Log("StartingLives = " + this.StartingLives + " Lives = " + this.Lives);
			this.soundsOn = true;
			this.musicOn = true;
			this.gameUnlocked = 0;
			this.extremeUnlocked = 0;
			this.TutorialCounter = 0;
			this.UserGUID = Guid.NewGuid().ToString();
			this.TotalPlays = 0;
			this.Welcome = true;
			// The system language is used only while LANGUAGE still holds ENGLISH, so a language
			// picked in the inspector is kept; unlisted system languages fall back to English.
			if (GlobalVars.Instance.LANGUAGE == LanguageMgr.LanguageType.ENGLISH)
			{
				switch (Application.systemLanguage)
				{
				case SystemLanguage.French:
					GlobalVars.Instance.LANGUAGE = LanguageMgr.LanguageType.FRENCH;
					break;
				case SystemLanguage.German:
					GlobalVars.Instance.LANGUAGE = LanguageMgr.LanguageType.GERMAN;
					break;
				case SystemLanguage.Portuguese:
					GlobalVars.Instance.LANGUAGE = LanguageMgr.LanguageType.PORT;
					break;
				case SystemLanguage.Spanish:
					GlobalVars.Instance.LANGUAGE = LanguageMgr.LanguageType.SPANISH;
					break;
				default:
					GlobalVars.Instance.LANGUAGE = LanguageMgr.LanguageType.ENGLISH;
					break;
				}
			}
			// ResetTime stamps the current time as the start of life regeneration, so a new player
			// waits a full interval for the first regenerated life.
			this.ResetTime();
			this.SaveDataFlag = true;
			this.SaveData();
		}
		else
		{
			this.LoadData();
		}
		// The counter is raised and written on every launch, so the next launch sees a nonzero
		// value and loads instead of seeding.
		this.TotalLaunches++;
		SaveManager.SetInt("savedFirstRun", this.TotalLaunches);
	}

	/// <summary>
	/// Restores saved values, then credits regenerated lives. With freeLivesNextDay at 0 it pays
	/// one grant per full interval since the stored time; otherwise it pays one grant when a new
	/// calendar day has begun and the game is not unlocked.
	/// </summary>
	private void LoadData()
	{
		this.Lives = SaveManager.GetInt("lives", 0);
		Debug.Log("Loading Data: " + this.Lives);
		if (this.Lives < 0)
		{
			this.Lives = 0;
		}
		this.TotalCoins = SaveManager.GetFloat("Coins", 0f);
		this.soundsOn = SaveManager.GetInt("soundsOn", 1) != 0;
		this.musicOn = SaveManager.GetInt("musicOn", 1) != 0;
		this.AdCounter = SaveManager.GetInt("AdCounter", 0);
		this.CurrentColor = SaveManager.GetInt("CurrentColor", 0);
		this.GameOnScore = SaveManager.GetInt("GameOnScore", 0);
		this.TutorialCounter = SaveManager.GetInt("TutorialCounter", 0);
		// LANGUAGE is stored as the enum's integer value, so reordering LanguageType would change
		// which language a saved game loads.
		this.LANGUAGE = (LanguageMgr.LanguageType)SaveManager.GetInt("LANGUAGE", 0);
		// An unlock value of 1 already in memory is kept rather than overwritten by the stored
		// value.
		if (this.gameUnlocked != 1)
		{
			this.gameUnlocked = SaveManager.GetInt("gameUnlocked", 0);
		}
		if (this.extremeUnlocked != 1)
		{
			this.extremeUnlocked = SaveManager.GetInt("extremeUnlocked", 0);
		}
		// A missing or placeholder id is replaced with a fresh GUID here, and the new id is
		// written only when SaveData later runs with its flag set.
		this.UserGUID = SaveManager.GetString("userguid", "TEST_GUID");
		if (string.IsNullOrEmpty(this.UserGUID) || this.UserGUID == "TEST_GUID")
		{
			this.UserGUID = Guid.NewGuid().ToString();
		}
		this.TotalPlays = SaveManager.GetInt("TotalPlays", 0);
		// Players with ten or more plays get PromoStart lowered from its default of 4 to 3.
		if (GlobalVars.Instance.TotalPlays >= 10)
		{
			GlobalVars.Instance.PromoStart = 3;
		}
		// The current LivesVersion is passed as the default, so a missing key never triggers the
		// reset; only a stored version lower than the current one resets lives to StartingLives.
		if (SaveManager.GetInt("LivesVersion", this.LivesVersion) < this.LivesVersion)
		{
			this.Lives = this.StartingLives;
			this.SaveData();
		}
		this.PlayerName = SaveManager.GetString("PlayerName", "");
		// "none" marks a key never written, leaving LastDay at its field default of today.
		string lastDayValue = SaveManager.GetString("LastDay", "none");
		if (lastDayValue != "none")
		{
			this.LastDay = Convert.ToDateTime(lastDayValue);
		}
		string lastLoginValue = SaveManager.GetString("LastLogin", "none");
		if (lastLoginValue != "none")
		{
			this.LastLogin = Convert.ToDateTime(lastLoginValue);
		}
		// The regeneration clock is kept as a "G" formatted string; when it is missing, ResetTime
		// starts the clock now instead of parsing.
		this.lastLoginString = SaveManager.GetString("lastLoginString", "nope");
		if (string.IsNullOrEmpty(this.lastLoginString) || this.lastLoginString == "nope")
		{
			this.ResetTime();
		}
		else
		{
			this.today = Convert.ToDateTime(this.lastLoginString);
		}
		this.FreeLivesClaimed = SaveManager.GetInt("FreeLivesClaimed", 0);
		// secondsPerLife must be positive for the loop below to end.
		long secondsPerLife = this.freeLivesMinutes * 60;
		if (this.freeLivesNextDay == 0)
		{
			// Ticks are 100 ns units, so dividing by TicksPerSecond gives whole seconds. With
			// freeLivesMinutes = 1440 a life costs 86,400 s, and 176,400 s elapsed pays out twice
			// and leaves 3,600 s.
			long elapsedSeconds = (DateTime.Now.Ticks - this.today.Ticks) / TimeSpan.TicksPerSecond;
			int livesBefore = this.Lives;
			// The comparison is strict, so exactly one interval elapsed earns nothing yet. Grants
			// stop once MaxLives is reached, but the loop still uses up the elapsed time.
			while (elapsedSeconds > secondsPerLife)
			{
				elapsedSeconds -= secondsPerLife;
				if (this.Lives < this.MaxLives)
				{
					this.Lives += this.freeLives;
					if (this.Lives > this.MaxLives)
					{
						this.Lives = this.MaxLives;
					}
				}
			}
			// Below the cap, today is moved back by the leftover seconds so partial progress
			// carries over: with 90,000 s elapsed and 86,400 s per life, one grant is paid, today
			// becomes now minus 3,600 s, and getSecondsLeft then returns 82,800.
			if (this.Lives < this.MaxLives)
			{
				this.today = DateTime.Now.AddSeconds(-elapsedSeconds);
				this.lastLoginString = this.today.ToString("G");
			}
			// When lives rose to MaxLives, ResetTime sets the clock to now; below it, the leftover
			// from the step above is what gets stored.
			if (this.Lives > livesBefore)
			{
				if (this.Lives >= this.MaxLives)
				{
					this.ResetTime();
				}
				this.SaveData();
				return;
			}
		}
		else if (this.FreeLivesDayCheck() && this.gameUnlocked == 0)
		{
			// The daily grant is capped at MaxLives, and the clock is reset even when no life was
			// added.
			if (this.Lives < this.MaxLives)
			{
				this.Lives += this.freeLives;
				if (this.Lives > this.MaxLives)
				{
					this.Lives = this.MaxLives;
				}
			}
			this.ResetTime();
			this.SaveData();
		}
	}

	/// <summary>
	/// Compares against the stored regeneration time: a later day of the same year, or any later
	/// year, counts as a new day, so a stamp from the last day of one year passes on the first day
	/// of the next.
	/// </summary>
	public bool FreeLivesDayCheck()
	{
		return this.today.DayOfYear < DateTime.Today.DayOfYear || this.today.Year < DateTime.Today.Year;
	}

	public string GetTimeLeftString(int secsLeft)
	{
		// Multiplying by the long TicksPerSecond keeps large second counts from overflowing int.
		// The text is cut at a '.' after the last ':', so a day count before the time stays.
		TimeSpan timeSpan = new TimeSpan(secsLeft * TimeSpan.TicksPerSecond);
		string text = timeSpan.ToString();
		int dotIndex = text.IndexOf('.', text.LastIndexOf(':'));
		if (dotIndex > 0)
		{
			text = text.Substring(0, dotIndex);
		}
		return text;
	}

	/// <summary>
	/// Returns the seconds until the next regenerated life, counted from the clock in today, and 0
	/// once a full interval has passed.
	/// </summary>
	public int getSecondsLeft()
	{
		int result = 0;
		// freeLivesMinutes * 60 is computed in int before it is widened to long.
		long secondsPerLife = this.freeLivesMinutes * 60;
		long elapsedSeconds = (DateTime.Now.Ticks - this.today.Ticks) / TimeSpan.TicksPerSecond;
		if (elapsedSeconds < secondsPerLife)
		{
			result = (int)(secondsPerLife - elapsedSeconds);
		}
		return result;
	}

	/// <summary>
	/// Writes all persisted fields and flushes with SaveManager.Save, then clears SaveDataFlag, so
	/// a second call with no flag set in between writes nothing. Negative lives are stored as 0.
	/// </summary>
	public void SaveData()
	{
		if (this.SaveDataFlag)
		{
			if (this.Lives < 0)
			{
				this.Lives = 0;
			}
			Debug.Log("Saving Data: " + this.Lives);
			SaveManager.SetInt("lives", this.Lives);
			SaveManager.SetInt("LivesVersion", this.LivesVersion);
			SaveManager.SetInt("soundsOn", this.soundsOn ? 1 : 0);
			SaveManager.SetInt("musicOn", this.musicOn ? 1 : 0);
			SaveManager.SetInt("gameUnlocked", this.gameUnlocked);
			SaveManager.SetInt("extremeUnlocked", this.extremeUnlocked);
			SaveManager.SetString("userguid", this.UserGUID);
			SaveManager.SetInt("TotalPlays", this.TotalPlays);
			SaveManager.SetInt("AdCounter", this.AdCounter);
			// LastLogin is written here but is not read back into the field until LoadData runs on
			// a later launch.
			SaveManager.SetString("LastLogin", this.LastLogin.ToString("G"));
			SaveManager.SetString("lastLoginString", this.lastLoginString);
			SaveManager.SetInt("CurrentColor", this.CurrentColor);
			SaveManager.SetInt("GameOnScore", this.GameOnScore);
			SaveManager.SetInt("TutorialCounter", this.TutorialCounter);
			SaveManager.SetInt("LANGUAGE", (int)this.LANGUAGE);
			SaveManager.SetFloat("Coins", this.TotalCoins);
			SaveManager.Save();
			this.SaveDataFlag = false;
		}
	}

	public string GetDataURL()
	{
		return this.datafilebaseurl + this.SERVERFOLDER + this.datafilename;
	}

	/// <summary>
	/// The test admin file is chosen only when SERVERFOLDER equals the debug folder value; with its
	/// initial release value the regular admin file name is used.
	/// </summary>
	public string GetAdminURL()
	{
		string text = this.datafilebaseurl;
		text += this.SERVERFOLDER;
		if (this.SERVERFOLDER == "debug/")
		{
			text += this.admintestfilename;
		}
		else
		{
			text += this.adminfilename;
		}
		return text;
	}

	public event Action<int> OnLivesChange;

	/// <summary>
	/// Every assignment, including the ++, -- and += forms used in this class, logs and raises
	/// OnLivesChange with the new value, so listeners may be called several times during one
	/// LoadData.
	/// </summary>
	public int Lives
	{
		get
		{
			return this.lives;
		}
		set
		{
			this.lives = value;
			Debug.Log("Set Lives = " + this.lives);
			if (this.OnLivesChange != null)
			{
				this.OnLivesChange(this.lives);
			}
		}
	}

	public event Action<float> OnNotEnoughCoins;

	public void NotEnoughCoinsTrigger()
	{
		if (this.OnNotEnoughCoins != null)
		{
			this.OnNotEnoughCoins(this.TotalCoins);
		}
	}

	public event Action<GameObject, Vector3> OnStoreScroll;

	public void OnStoreScrollTrigger(GameObject target, Vector3 localPosition)
	{
		if (this.OnStoreScroll != null)
		{
			this.OnStoreScroll(target, localPosition);
		}
	}

	public event Action<GameObject, Vector3> OnSkinsScroll;

	public void OnSkinsScrollTrigger(GameObject target, Vector3 localPosition)
	{
		if (this.OnSkinsScroll != null)
		{
			this.OnSkinsScroll(target, localPosition);
		}
	}

	/// <summary>
	/// Spends one life unless lives are already 0 or the game is unlocked. At a full MaxLives the
	/// regeneration clock starts now, so the wait is counted from the first spent life.
	/// </summary>
	public void SubtractLives()
	{
		if (this.Lives != 0 && this.gameUnlocked == 0)
		{
			if (this.Lives == this.MaxLives)
			{
				this.ResetTime();
			}
			this.Lives--;
			// Reaching zero stores LastDay directly and flushes, without depending on
			// SaveDataFlag.
			if (this.Lives == 0)
			{
				SaveManager.SetString("LastDay", this.LastDay.ToString("G"));
				SaveManager.Save();
			}
		}
		// SaveData runs on every call, but it writes only if SaveDataFlag was set by other code.
		this.SaveData();
	}

    private void OnApplicationPause(bool paused)
	{
		
	}

	public void ResetTime()
	{
		this.today = DateTime.Now;
		this.lastLoginString = this.today.ToString("G");
	}

	/// <summary>
	/// Grants freeLives once when the game is locked, lives are 0, FreeLivesClaimed is 0 and
	/// LastDay is before today. It stamps LastDay with today and writes the three keys directly,
	/// bypassing SaveDataFlag. Lives is not capped at MaxLives here.
	/// </summary>
	public bool CanGetFreeLives()
	{
		if (GlobalVars.Instance.gameUnlocked == 1)
		{
			return false;
		}
		if (this.LastDay < DateTime.Today && this.FreeLivesClaimed == 0 && this.Lives == 0)
		{
			this.LastDay = DateTime.Today;
			this.Lives += this.freeLives;
			this.FreeLivesClaimed = 1;
			SaveManager.SetString("LastDay", this.LastDay.ToString("G"));
			SaveManager.SetInt("lives", this.Lives);
			SaveManager.SetInt("FreeLivesClaimed", this.FreeLivesClaimed);
			SaveManager.Save();
			return true;
		}
		return false;
	}

	/// <summary>
	/// Stores the name under its own key and flushes immediately, apart from SaveData.
	/// </summary>
	public void SavePlayerName(string name)
	{
		this.PlayerName = name;
		SaveManager.SetString("PlayerName", this.PlayerName);
		SaveManager.Save();
	}

	public void ResetTournaments()
	{
		this.CurrentTournamentID = "";
		Debug.Log("GameOn ResetTournaments");
	}

	/// <summary>
	/// Counts down from LastLogin rather than from the regeneration clock: a 60 minute duration
	/// with 1,000 s elapsed returns 2,600, and any elapsed time of the full duration or more
	/// returns 0.
	/// </summary>
	public int getTournamentsSecondsLeft(int tournamentDurationInMinutes)
	{
		int result = 0;
		long durationSeconds = tournamentDurationInMinutes * 60;
		long elapsedSeconds = (DateTime.Now.Ticks - this.LastLogin.Ticks) / TimeSpan.TicksPerSecond;
		if (elapsedSeconds < durationSeconds)
		{
			result = (int)(durationSeconds - elapsedSeconds);
		}
		return result;
	}

	/// <summary>
	/// The timestamp is read as milliseconds since the Unix epoch, moved back seven hours, and
	/// formatted as month/day/year with 12-hour time.
	/// </summary>
	public string GetTournamentTimeLeftString(long unixTime)
	{
		DateTime dt = GlobalVars.FromUnixTime(unixTime);
		return dt.AddHours(-7.0).ToString("MM/dd/yy hh:mm tt");
	}

	/// <summary>
	/// Interprets the value as milliseconds, not seconds, after the UTC epoch.
	/// </summary>
	public static DateTime FromUnixTime(long unixTime)
	{
		return GlobalVars.epoch.AddMilliseconds(unixTime);
	}

	public static DateTime? ConvertUnixTimeStamp(string unixTimeStamp)
	{
		return new DateTime(1970, 1, 1, 0, 0, 0).AddMilliseconds(Convert.ToDouble(unixTimeStamp));
	}

	public static bool IsStillTimeLeft(long endTime)
	{
		// The current UTC time is cut to whole seconds and then scaled to milliseconds, so the
		// comparison with endTime is made in milliseconds at one-second resolution.
		return (long)DateTime.UtcNow.Subtract(GlobalVars.epoch).TotalSeconds * 1000L <= endTime;
	}

	public event Action<bool> OnControllerChange;

	public void OnControllerChangeTrigger()
	{
		if (this.OnControllerChange != null)
		{
			this.OnControllerChange(true);
		}
	}

	/// <summary>
	/// Forces a save on every tenth call: calls one to nine only count up, and the tenth sets
	/// SaveDataFlag, saves and resets the counter to 0.
	/// </summary>
	public void SaveCheck()
	{
		this.SavePlays++;
		if (this.SavePlays >= 10)
		{
			this.SaveDataFlag = true;
			this.SavePlays = 0;
			this.SaveData();
		}
	}

	/// <summary>
	/// Feeds both GetDataURL and GetAdminURL, and selects the test admin file when it equals
	/// "debug/".
	/// </summary>
	private string SERVERFOLDER = "release/";

	public bool DEBUG;

	public bool FIRSTRUNDEBUG;

	public bool TESTINGAMAZONBYPASS;

	public bool RESETSKINSDEBUG;

	public bool UNLOCKLEVELSDEBUG;

	public bool SHOWFPSSDEBUG;

	public bool LOCKFRAMESDEBUG;

	public bool REMOVEVSYNCDEBUG;

	[NonSerialized]
	public bool STOREBYPASS;

	[NonSerialized]
	public bool FIRETV;

	public bool FIRETVDEBUG;

	[NonSerialized]
	public bool appendMultiplierToName = true;

	[NonSerialized]
	public int StartingScoreThreshold = 10;

	[NonSerialized]
	public int NewSpeedsThreshold = 20;

    /// <summary>
    /// Persisted as its integer value by SaveData and read back in LoadData.
    /// </summary>
    public LanguageMgr.LanguageType LANGUAGE;

	[NonSerialized]
	public bool PlayAltMusic;

	public Text DebugText;

	public Text DebugTextTimerServer;

	public Text DebugTextTimerAmazon;

	public Text DebugTextTimerTotal;

	/// <summary>
	/// Gate for SaveData; it must be true for a save to write anything, and SaveData clears it
	/// afterwards.
	/// </summary>
	[NonSerialized]
	public bool SaveDataFlag;

	[NonSerialized]
	public int SavePlays;

	[NonSerialized]
	public bool purchaseComplete;

	[NonSerialized]
	public bool PurchasesDownloaded;

	[NonSerialized]
	public int gameUnlocked;

	[NonSerialized]
	public int extremeUnlocked;

	[NonSerialized]
	public int LivesVersion;

	[NonSerialized]
	public GlobalVars.PromoTypes PromoType = GlobalVars.PromoTypes.Launch;

	[NonSerialized]
	public string UnlockSku;

	[NonSerialized]
	public string RegularPriceSku;

	[NonSerialized]
	public int SaleOn;

	[NonSerialized]
	public string DealSku;

	[NonSerialized]
	public string TriesSku;

	[NonSerialized]
	public int TriesAmount;

	[NonSerialized]
	public int MaxLives;

	[NonSerialized]
	public int DealAmount;

	[NonSerialized]
	public int ColorIndex;

	[NonSerialized]
	public List<float> Speeds;

	[NonSerialized]
	public List<int> SpeedMilestones;

	[NonSerialized]
	public List<float> Speeds20;

	[NonSerialized]
	public List<int> Speed20Milestones;

	[NonSerialized]
	public List<int> ExtremeSpeedMilestones;

	[NonSerialized]
	public List<int> EasySpeedMilestones;

	[NonSerialized]
	public GlobalVars.Difficulties Difficulty;

	[NonSerialized]
	public List<float> EasySpeeds;

	[NonSerialized]
	public List<float> ExtremeSpeeds;

	[NonSerialized]
	public string ExtremeSku;

	[NonSerialized]
	public string ExtremeRegularSku;

	[NonSerialized]
	public int ExtremeSaleOn;

	public List<Image> serverImages;

	[NonSerialized]
	public List<Image> serverResultsImages;

	[NonSerialized]
	public List<GlobalVars.Banners> BannerList;

	[NonSerialized]
	public List<GlobalVars.Banners> ResultsBannerList;

	[NonSerialized]
	public int BannersToShow;

	/// <summary>
	/// Selects the regeneration mode in LoadData: 0 pays lives per elapsed interval, any other
	/// value pays one grant per new calendar day.
	/// </summary>
	[NonSerialized]
	public int freeLivesNextDay;

	/// <summary>
	/// Start of the current regeneration interval; the countdowns and FreeLivesDayCheck read it,
	/// and ResetTime or LoadData set it.
	/// </summary>
	private DateTime today;

	/// <summary>
	/// Stored copy of today in "G" format; LoadData parses it back into today.
	/// </summary>
	private string lastLoginString;

	[NonSerialized]
	public int AdCounter;

	[NonSerialized]
	public int ThanksToPromoFlag;

	[NonSerialized]
	public int FreeLivesClaimed;

	[NonSerialized]
	public int TutorialCounter;

	[NonSerialized]
	public DateTime LastDay = DateTime.Today;

	[NonSerialized]
	public string UserGUID;

	[NonSerialized]
	public GlobalVars.StoreStates StoreState;

	[NonSerialized]
	public int CurrentColor;

	public bool DEBUGEditorPurchaseSuccess;

    [NonSerialized]
    public string bannerURL1;

	[NonSerialized]
    public string bannerURL2;

	[NonSerialized]
    public string bannerURL3;

	[NonSerialized]
    public string bannerURL4;

	[NonSerialized]
    public string bannerTVURL1;

	[NonSerialized]
    public string bannerTVURL2;

	[NonSerialized]
    public string bannerTVURL3;

	[NonSerialized]
    public string bannerTVURL4;

	public List<Image> serverCrossImages;

	[NonSerialized]
	public List<GlobalVars.Banners> BannerCrossList;

	[NonSerialized]
	public int BannersCrossToShow;

	[NonSerialized]
	public List<GlobalVars.SwitchyPromo> Promo;

	[NonSerialized]
	public List<GlobalVars.SwitchyPromo> OOLPromo;

	[NonSerialized]
	public List<GlobalVars.SwitchyPromo> ThanksPromoPopups;

	[NonSerialized]
	public int PromoVersion;

	[NonSerialized]
	public int PromoCount;

	[NonSerialized]
	public int ResultsPromoIndex;

	[NonSerialized]
	public int OOLPromoIndex;

	[NonSerialized]
	public int ThanksPromoIndex;

	[NonSerialized]
	public bool ThanksBypass;

	[NonSerialized]
	public int[] EasyScores;

	[NonSerialized]
	public int[] NormalScores;

	[NonSerialized]
	public int[] ExtremeScores;

	[NonSerialized]
	public bool InResults;

	[NonSerialized]
	public bool ShowingTutorial;

	[NonSerialized]
	public List<GlobalVars.ResultsBanner> ResultsBanners;

	[NonSerialized]
	public int FreeLivesAmount;

	[NonSerialized]
	public int FreeLivesMinutes;

	[NonSerialized]
	public int TotalLaunches;

	[NonSerialized]
	public int TotalPlays;

	[NonSerialized]
	public List<GlobalVars.Codes> CodeList;

	[NonSerialized]
	public GlobalVars.PauseState GamePauseState;

	[NonSerialized]
	public bool ServerError;

	[NonSerialized]
	public bool ShowOOL;

	[NonSerialized]
	public GlobalVars.LoadingState IsLoading;

	private int lives;

	[NonSerialized]
	public float TotalCoins;

	[NonSerialized]
    public string PriceUnlock;

	[NonSerialized]
    public string PriceTries;

	[NonSerialized]
    public string PriceDeal;

	[NonSerialized]
	public List<string> AmazonSkus;

	[NonSerialized]
    public bool voicesOn;

	[NonSerialized]
	public int thisAd;

	[NonSerialized]
    public int thisCrossAd;

	[NonSerialized]
	public int thisAdResults;

	[NonSerialized]
	public int thisCrossAdCounter;

	[NonSerialized]
	public int thisCrossAdStart;

	[NonSerialized]
	public int thisCrossAdEvery;

	public Image serverImage;

	[NonSerialized]
	public int bannersLoaded;

	public Texture2D DEFAULTIMAGE1;

	public Texture2D DEFAULTIMAGE2;

	public Texture2D DEFAULTIMAGE3;

	public bool HackScrollToUpgrades;

	public bool Welcome;

	[NonSerialized]
	public string adID;

	[NonSerialized]
	public int GameOnScore;

	[NonSerialized]
	public List<GlobalVars.TournmamentDetail> TournamentDetails;

	[NonSerialized]
	public bool DestroyTournamentList;

	[NonSerialized]
	public List<GlobalVars.Prizes> PrizeList;

	[NonSerialized]
	public long duration;

	/// <summary>
	/// Lives granted per regeneration interval, per daily grant and by CanGetFreeLives.
	/// </summary>
	[NonSerialized]
	public int freeLives = 5;

	/// <summary>
	/// Length of one regeneration interval in minutes; LoadData and getSecondsLeft multiply it by
	/// 60 to get seconds.
	/// </summary>
	[NonSerialized]
	public int freeLivesMinutes = 1440;

	[NonSerialized]
	public int NotificationsDay1 = 1;

	[NonSerialized]
	public int NotificationsDay2 = 3;

	[NonSerialized]
	public int NotificationsDay3 = 6;

	[NonSerialized]
	public int NotificationsDay4 = 10;

	[NonSerialized]
	public int NotificationsDay5 = 20;

	[NonSerialized]
	public int TutorialLimit = 10;

	[NonSerialized]
	public string gameURL = "https://www.amazon.com/gp/mas/dl/android?p=com.ixvanix.towertoppler";

	[NonSerialized]
	public string PromoDataURLBase = "http://server.example/android/datafiles/amazon/tower/";

	[NonSerialized]
	public string imageURL1 = "http://server.example/android/adfiles/amazon/adlos.png";

	[NonSerialized]
	public string imageURL2 = "http://server.example/android/adfiles/amazon/adwok.png";

	[NonSerialized]
	public string imageURL3 = "http://server.example/android/adfiles/amazon/adfrosty.png";

	[NonSerialized]
	public string PromoFileName = "promo1.txt";

	[NonSerialized]
	public int PromoIndex = 1;

	[NonSerialized]
	public int ServerPromoVersion = 1;

	[NonSerialized]
	public int PromoStart = 4;

	[NonSerialized]
	public int PromoEvery = 5;

	[NonSerialized]
	public int ADMINFILEVERSION = 1;
    
	[NonSerialized]
	public string ServerMaintenance = "off";

	[NonSerialized]
	public string SalesFlag = "on";

	[NonSerialized]
	public string ForcedUpdateFlag = "on";

	[NonSerialized]
	public int DEFAULTVERSIONUMBER = 1110026;

	[NonSerialized]
	public int versionNumber = 1110002;

	[NonSerialized]
	public string datafilebaseurl = "http://server.example/android/datafiles/amazon/tower/";

	[NonSerialized]
	private string datafilename = "gamedata04202018.txt";

	[NonSerialized]
    private string adminfilename = "switchyadmin.txt";

	[NonSerialized]
    private string admintestfilename = "switchyadmintest.txt";

	[NonSerialized]
	public string GADEBUG = "off";

	[NonSerialized]
	public int StartingLives = 5;

	[NonSerialized]
	public int FreeCoins = 100;

	[NonSerialized]
	public int TimeoutTimer = 1000;

    [NonSerialized]
    public string sku1 = "SR1";

    [NonSerialized]
    public string sku2 = "SR2";

    [NonSerialized]
    public string sku3 = "SR3";

    [NonSerialized]
    public string sku4 = "SR4";

    [NonSerialized]
    public string sku0 = "SR0";

    [NonSerialized]
    public string skue1 = "SRExtreme1";

    [NonSerialized]
    public string skue2 = "SRExtreme2";

    [NonSerialized]
    public string skue3 = "SRExtreme3";

    [NonSerialized]
    public string skue4 = "SRExtreme4";

    [NonSerialized]
    public string skue0 = "SRExtreme0";

    [NonSerialized]
	public Dictionary<string, string> AmazonProductList = new Dictionary<string, string>();

	[NonSerialized]
	public bool soundsOn = true;

	[NonSerialized]
	public bool musicOn = true;

	private int[] ads = new int[10];

	private byte[] arr = new byte[100];

	[NonSerialized]
	private int DEFAULTSTARTINGLIVES = 5;

	[NonSerialized]
	private int DEFAULTMAXLIVES = 5;

	[NonSerialized]
	private int DEFAULTFREELIVESAMOUNT = 1;

	[NonSerialized]
	private int DEFAULTFREELIVESMINUTES = 10;

	[NonSerialized]
    public string DEFAULTBANNERURL1 = "https://www.amazon.com/gp/mas/dl/android?p=com.ixvanix.lotsoslots2017";

	[NonSerialized]
    public string DEFAULTBANNERURL2 = "https://www.amazon.com/gp/mas/dl/android?p=com.ixvanix.wokrabbitamzfiretv";

	[NonSerialized]
    public string DEFAULTBANNERURL3 = "https://www.amazon.com/gp/mas/dl/android?p=com.ixvanix.superspaceserpentfiretv";

	[NonSerialized]
    public string DEFAULTBANNERTVURL1 = "https://www.amazon.com/gp/mas/dl/android?p=com.ixvanix.lotsoslots2017tv";

	[NonSerialized]
    public string DEFAULTBANNERTVURL2 = "https://www.amazon.com/gp/mas/dl/android?p=com.ixvanix.wokrabbitamzfiretv";

	[NonSerialized]
    public string DEFAULTBANNERTVURL3 = "https://www.amazon.com/gp/mas/dl/android?p=com.ixvanix.superspaceserpentfiretv";

	[NonSerialized]
    public string DEFAULTIMAGEURL1 = "http://server.example/android/adfiles/amazon/adlos.png";

	[NonSerialized]
    public string DEFAULTIMAGEURL2 = "http://server.example/android/adfiles/amazon/adwok.png";

	[NonSerialized]
    public string DEFAULTIMAGEURL3 = "http://server.example/android/adfiles/amazon/adsss.png";

	[NonSerialized]
	private string DEFAULTPURCHASESKU1 = "frostyjump2coins1";

	[NonSerialized]
	private string DEFAULTPURCHASESKU2 = "frostyjump2coins2";

	[NonSerialized]
	private string DEFAULTPURCHASESKU3 = "frostyjump2coins3";

	[NonSerialized]
	private string DEFAULTPURCHASESKU4 = "frostyjump2coins4";

	[NonSerialized]
	private string DEFAULTPURCHASESKU5 = "frostyjump2coins5";

	[NonSerialized]
    private string DEFAULTPURCHASESKUSUPERCHARGE = "frostyjump2supercharge";

	[NonSerialized]
    private string DEFAULTPURCHASESKUUNLOCK = "frostyjump2unlock";
	
	[NonSerialized]
	public string PlayerName = "";

	[NonSerialized]
	public string CurrentTournamentID = "";

	[NonSerialized]
	public string CurrentMatchID = "";

	[NonSerialized]
	public string PrizeClaimID = "";

	[NonSerialized]
	public string MatchType = "";

	[NonSerialized]
	public string ClaimedPrize = "0";

	/// <summary>
	/// Start point for getTournamentsSecondsLeft, also written by SaveData in "G" format.
	/// </summary>
	[NonSerialized]
	public DateTime LastLogin = DateTime.Now;

	public static GlobalVars _instance = null;

	/// <summary>
	/// Stays true after the first Awake, so later components never replace _instance or call
	/// DontDestroyOnLoad.
	/// </summary>
	private static bool created = false;

	/// <summary>
	/// UTC Unix epoch shared by FromUnixTime and IsStillTimeLeft.
	/// </summary>
	private static readonly DateTime epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

	public class Banners
	{
		public string bannerURL;

		public int PromoAmount;

		public string imageURL = "http://server.example/android/adfiles/googleplay/adsss.png";

        public string PromoAction = "";

        public string PromoSku = "";

        public string action = "";
	}

	/// <summary>
	/// Promo entry filled from server data; its image is loaded by the SavePromoImageToFile
	/// coroutine.
	/// </summary>
	public class SwitchyPromo
	{
		/// <summary>
		/// Each new instance reads the single shared PromoClaimed key and overwrites
		/// GlobalVars.Instance.PromoVersion, so Instance must already exist when a promo is
		/// created.
		/// </summary>
		public SwitchyPromo()
		{
			this.promoClaimed = SaveManager.GetInt("PromoClaimed", 0) == 1;
			GlobalVars.Instance.PromoVersion = SaveManager.GetInt("PromoVersion", 0);
		}

		/// <summary>
		/// Setting the value writes and flushes the shared key at once, which all promos created
		/// later will read.
		/// </summary>
		public bool PromoClaimed
		{
			get
			{
				return this.promoClaimed;
			}
			set
			{
				SaveManager.SetInt("PromoClaimed", value ? 1 : 0);
				SaveManager.Save();
				this.promoClaimed = value;
			}
		}

		/// <summary>
		/// A plain class cannot run coroutines, so a MonoBehaviour must start this enumerator. A
		/// download fetches PromoImageURL and, on success, caches the PNG as Promo followed by the
		/// index in persistentDataPath; otherwise the image comes from that cached file.
		/// </summary>
		public IEnumerator SavePromoImageToFile(bool getNewPromoImage, int index)
		{
			// On a failed download nothing is written and PromoImage keeps its previous value.
			if (getNewPromoImage)
			{
				WWW www = new WWW(this.PromoImageURL);
				yield return www;
				if (string.IsNullOrEmpty(www.error))
				{
					this.PromoImage = www.texture;
					byte[] pngData = this.PromoImage.EncodeToPNG();
					File.WriteAllBytes(Application.persistentDataPath + "/Promo" + index + ".png", pngData);
				}
				www.Dispose();
				www = null;
			}
			else
			{
				string url = Application.persistentDataPath + "/Promo" + index + ".png";
				WWW www = new WWW("file:///" + url);
				yield return www;
				this.PromoImage = www.texture;
				www.Dispose();
				www = null;
			}
			// Set after either branch finishes, whether or not an image was actually obtained.
			this.PromoIsLoaded = true;
			yield break;
		}

		private bool promoClaimed;

		public int PromoOn;

		public int PromoButtonX;

		public float PromoButton1X;

		public float PromoButton1Y;

		public float PromoButton1Width;

		public float PromoButton1Height;

		public float PromoButton2X;

		public float PromoButton2Y;

		public float PromoButton2Width;

		public float PromoButton2Height;

		public Texture2D PromoImage;

		public bool PromoIsLoaded;

		public string PromoImageURL = "http://server.example/android/adfiles/amazon/frosty/frostypromo20180306.png";

		public string PromoClickURL = "";

		public string PromoAction = "Coins";

		public string PromoButtonText = "Buy Now";

		public string PromoSKU = "frostyjump2promo01";

		public string PromoPrice = "$1.99";

		public int PromoAmount = 4000;

		public int PromoButtonY = -200;

		public int PromoButtonWidth = 300;

		public int PromoButtonHeight = 100;
	}

	public class ResultsBanner
	{
		/// <summary>
		/// Downloads ImageURL into BannerImage in memory only; on an error BannerImage keeps its
		/// previous value.
		/// </summary>
		public IEnumerator GetBannerImageFromServerAndSave(int index)
		{
			WWW www = new WWW(this.ImageURL);
			yield return www;
			if (string.IsNullOrEmpty(www.error))
			{
				this.BannerImage = www.texture;
			}
			www.Dispose();
			www = null;
			yield break;
		}

		public int ID;

		public string Promotion;

		public string ImageURL;

		public Texture2D BannerImage;

		private string BannerType = ".png";
	}

	public class Codes
	{
		public int tries;

		public string code = "";
	}

	public class TournmamentDetail
	{
		public string matchID;

		public string tournamentDetail;
	}

	public class Prizes
	{
		public string id;

		public string name;
	}

	/// <summary>
	/// Values follow declaration order, so Extreme is 1 and Normal is 2.
	/// </summary>
	public enum Difficulties
	{
		Easy,
		Extreme,
		Normal
	}

	/// <summary>
	/// Stages of startup loading, kept in IsLoading.
	/// </summary>
	public enum LoadingState
	{
		StartAdmin,
		LoadingAdmin,
		LoadingAdminFinished,
		LoadingData,
		LoadingDataFinished,
		LoadingPromo,
		LoadingPromoFinished,
		LoadingTimeOut,
		GetIAPUser,
		GetIAPUserFinished,
		GetIAPPurchasePrices,
		GetIAPPurchasePricesFinished,
		GetIAPGetPrevious,
		GetIAPGetPreviousFinished,
		ServerAllDataFinished,
		ServerError,
		StartMenus,
		NetworkError
	}

	public enum PauseState
	{
		Default,
		InGameplay,
		StartingPause,
		Paused,
		ClosingPause
	}

	/// <summary>
	/// Numbering starts at 1, so the default value 0 of a field of this type matches no member.
	/// </summary>
	public enum PromoTypes
	{
		Launch = 1,
		Results,
		OOL,
		Thanks,
		Store
	}

	public enum StoreStates
	{
		HOME,
		PAUSE,
		RESULTS
	}
}
