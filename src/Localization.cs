/*
 * Holds one language's UI strings on top of a base string table and returns them by key. Both
 * tables are parsed from text with DesperateDevs Properties. The indexer tries the language table,
 * then the base table, then returns the key itself. Each Key constant names a lookup key, each
 * string property reads its key through the indexer, and a few methods fill ${name} placeholders
 * in templated strings. The attributes make the Entitas generator treat an instance as a unique
 * app-context component with an Any-target Added event, and UpdateLocalizationSystem builds a new
 * instance on each language change.
 */
using System;
using Entitas.CodeGeneration.Attributes;

[App, Unique, Event(EventTarget.Any, EventType.Added, 0)]
public class Localization
{
	/// <summary>
	/// Base table parsed from the constructor's baseStrings. It supplies Keys and the second lookup
	/// step, so any entry missing from the language table resolves here.
	/// </summary>
	readonly DesperateDevs.Serialization.Properties _baseProperties;
	/// <summary>
	/// Language-specific table. It is consulted first, so its entries override base entries with
	/// the same key, and it is empty when no language text was given.
	/// </summary>
	readonly DesperateDevs.Serialization.Properties _properties;

	/// <summary>
	/// Lookup keys for the plain string properties below, each matching the property named without
	/// the Key prefix. The templated strings (Gdpr.Text, Ads.ShowInterstitialButton.Info,
	/// Iap.Success, GameMenu.Level) use literal keys instead. Changing a value here changes which
	/// entry of the text tables is read.
	/// </summary>
	public const string KeyGdprTitle = "Gdpr.Title";
	public const string KeyGdprOptInButton = "Gdpr.OptInButton";
	public const string KeyGdprDataTitle = "Gdpr.Data.Title";
	public const string KeyGdprDataSubtitle = "Gdpr.Data.Subtitle";
	public const string KeyGdprDataShareDataSwitch = "Gdpr.Data.ShareDataSwitch";
	public const string KeyGdprDataDeleteDataButton = "Gdpr.Data.DeleteDataButton";
	public const string KeyGdprDataPartners = "Gdpr.Data.Partners";
	public const string KeyGdprDataSaveButton = "Gdpr.Data.SaveButton";
	public const string KeyGdprDataCancelButton = "Gdpr.Data.CancelButton";
	public const string KeyGdprDataOptOutConfirmationTitle = "Gdpr.Data.OptOut.Confirmation.Title";
	public const string KeyGdprDataOptOutConfirmationText = "Gdpr.Data.OptOut.Confirmation.Text";
	public const string KeyGdprDataOptOutConfirmationGoBackButton = "Gdpr.Data.OptOut.Confirmation.GoBackButton";
	public const string KeyGdprDataOptOutConfirmationConfirmButton = "Gdpr.Data.OptOut.Confirmation.ConfirmButton";
	public const string KeyGdprDataOptOutBannerButton = "Gdpr.Data.OptOut.BannerButton";
	public const string KeyGdprRestartTitle = "Gdpr.Restart.Title";
	public const string KeyGdprRestartText = "Gdpr.Restart.Text";
	public const string KeySettingsTitle = "Settings.Title";
	public const string KeySettingsSoundButton = "Settings.SoundButton";
	public const string KeySettingsVibrationButton = "Settings.VibrationButton";
	public const string KeySettingsRestorePurchasesButton = "Settings.RestorePurchasesButton";
	public const string KeySettingsRateButton = "Settings.RateButton";
	public const string KeySettingsGdprOptOutButton = "Settings.GdprOptOutButton";
	public const string KeyGameKitTitle = "GameKit.Title";
	public const string KeyAdsTitle = "Ads.Title";
	public const string KeyAdsShowBannerButton = "Ads.ShowBannerButton";
	public const string KeyAdsDestroyBannerButton = "Ads.DestroyBannerButton";
	public const string KeyAdsShowInterstitialButton = "Ads.ShowInterstitialButton";
	public const string KeyAdsShowRewardedVideoButton = "Ads.ShowRewardedVideoButton";
	public const string KeyAppRatingTitle = "AppRating.Title";
	public const string KeyAppRatingRateButton = "AppRating.RateButton";
	public const string KeyAsyncLoadingTitle = "AsyncLoading.Title";
	public const string KeyAsyncLoadingLoadButton = "AsyncLoading.LoadButton";
	public const string KeyAsyncLoadingLabel = "AsyncLoading.Label";
	public const string KeyAudioTitle = "Audio.Title";
	public const string KeyAudioSoundButton = "Audio.SoundButton";
	public const string KeyAudioSoundWithVolumeButton = "Audio.SoundWithVolumeButton";
	public const string KeyAudioPlayMusicButton = "Audio.PlayMusicButton";
	public const string KeyAudioStopMusicButton = "Audio.StopMusicButton";
	public const string KeyGdprOptOutButton = "Gdpr.OptOutButton";
	public const string KeyGdprNotRequiredButton = "Gdpr.NotRequiredButton";
	public const string KeyGdprRequiredButton = "Gdpr.RequiredButton";
	public const string KeyIapTitle = "Iap.Title";
	public const string KeyIapBuyConsumableButton = "Iap.BuyConsumableButton";
	public const string KeyIapFail = "Iap.Fail";
	public const string KeyLocaleTitle = "Locale.Title";
	public const string KeyLocalizationTitle = "Localization.Title";
	public const string KeyLocalizationBaseButton = "Localization.BaseButton";
	public const string KeyLocalizationGermanButton = "Localization.GermanButton";
	public const string KeyLocalizationLabel = "Localization.Label";
	public const string KeySettingsOpenSettingsButton = "Settings.OpenSettingsButton";
	public const string KeyTapticFeedbackTitle = "TapticFeedback.Title";
	public const string KeyTapticFeedbackLightImpactButton = "TapticFeedback.LightImpactButton";
	public const string KeyTapticFeedbackMediumImpactButton = "TapticFeedback.MediumImpactButton";
	public const string KeyTapticFeedbackHeavyImpactButton = "TapticFeedback.HeavyImpactButton";
	public const string KeyTapticFeedbackSuccessNotificationButton = "TapticFeedback.SuccessNotificationButton";
	public const string KeyTapticFeedbackWarningNotificationButton = "TapticFeedback.WarningNotificationButton";
	public const string KeyTapticFeedbackErrorNotificationButton = "TapticFeedback.ErrorNotificationButton";
	public const string KeyTapticFeedbackSelectionButton = "TapticFeedback.SelectionButton";
	public const string KeyTapticFeedbackDebugButton = "TapticFeedback.DebugButton";
	public const string KeyThemeTitle = "Theme.Title";
	public const string KeyThemeDarkThemeButton = "Theme.DarkThemeButton";
	public const string KeyThemeBrightThemeButton = "Theme.BrightThemeButton";
	public const string KeyUiTitle = "Ui.Title";
	public const string KeyUiDummyButton = "Ui.DummyButton";
	public const string KeyUserDataTitle = "User.Data.Title";
	public const string KeyUserDataDeleteUserDataButton = "User.Data.DeleteUserDataButton";
	public const string KeyMainMenuPlay = "MainMenu.Play";
	public const string KeyMainMenuSettings = "MainMenu.Settings";
	public const string KeyMainMenuNoAds = "MainMenu.NoAds";
	public const string KeyMainMenuLevels = "MainMenu.Levels";
	public const string KeyLevelCompleteTitle = "LevelComplete.Title";
	public const string KeyLevelCompleteContinue = "LevelComplete.Continue";
	public const string KeyAllLevelsCompleteTile = "AllLevelsComplete.Tile";
	public const string KeyAllLevelsCompleteContinue = "AllLevelsComplete.Continue";
	public const string KeyLevelSelectorTitle = "LevelSelector.Title";
	public const string KeySkip = "Skip";
	public const string KeyHint = "Hint";

	/// <summary>
	/// Lists only base-table keys, so a key present only in the language table is left out even
	/// though the indexer can resolve it.
	/// </summary>
	public string[] Keys => _baseProperties.keys;

    /// <summary>
    /// baseStrings goes straight to Properties, while strings is null-guarded. Callers may
    /// therefore omit the language text but must supply base text.
    /// </summary>
    public Localization(string baseStrings, string strings)
	{
		_baseProperties = new DesperateDevs.Serialization.Properties(baseStrings);
		// Null becomes an empty table, so HasKey fails for every key and all lookups fall through
		// to the base table.
		_properties = new DesperateDevs.Serialization.Properties(strings ?? string.Empty);
	}

	/// <summary>
	/// Resolves a key in three steps and always returns a string, even for a key that has no entry.
	/// Example: German text defines Settings.Title, and base text defines Settings.Title and Hint.
	/// Looking up Settings.Title gives the German value, Hint gives the base value, and Skip,
	/// defined in neither table, gives the string "Skip" itself.
	/// </summary>
	public string this[string key]
	{
		get
		{
			// Checked first so that a key missing here moves on to the base table.
			if (_properties.HasKey(key))
				return _properties[key];
			if (_baseProperties.HasKey(key))
				return _baseProperties[key];
			// Returning the key keeps UI text non-empty and shows which entry is missing.
			return key;
		}
	}

	/// <summary>
	/// Each property reads its table at call time. After a language change, UI code must read again
	/// from the new Localization component, because an old instance keeps its own readonly tables.
	/// </summary>
	public string GdprTitle => this[KeyGdprTitle];
	/// <summary>
	/// Substitutes productName for every ${productName} in the Gdpr.Text entry. If the entry
	/// resolves to the bare key, the text has no placeholder and "Gdpr.Text" comes back unchanged.
	/// A null productName removes the placeholder, since string.Replace treats a null replacement
	/// as empty.
	/// </summary>
	public string GdprText(string productName) => this["Gdpr.Text"].Replace("${productName}", productName);
	public string GdprOptInButton => this[KeyGdprOptInButton];
	public string GdprDataTitle => this[KeyGdprDataTitle];
	public string GdprDataSubtitle => this[KeyGdprDataSubtitle];
	public string GdprDataShareDataSwitch => this[KeyGdprDataShareDataSwitch];
	public string GdprDataDeleteDataButton => this[KeyGdprDataDeleteDataButton];
	public string GdprDataPartners => this[KeyGdprDataPartners];
	public string GdprDataSaveButton => this[KeyGdprDataSaveButton];
	public string GdprDataCancelButton => this[KeyGdprDataCancelButton];
	public string GdprDataOptOutConfirmationTitle => this[KeyGdprDataOptOutConfirmationTitle];
	public string GdprDataOptOutConfirmationText => this[KeyGdprDataOptOutConfirmationText];
	public string GdprDataOptOutConfirmationGoBackButton => this[KeyGdprDataOptOutConfirmationGoBackButton];
	public string GdprDataOptOutConfirmationConfirmButton => this[KeyGdprDataOptOutConfirmationConfirmButton];
	public string GdprDataOptOutBannerButton => this[KeyGdprDataOptOutBannerButton];
	public string GdprRestartTitle => this[KeyGdprRestartTitle];
	public string GdprRestartText => this[KeyGdprRestartText];
	public string SettingsTitle => this[KeySettingsTitle];
	public string SettingsSoundButton => this[KeySettingsSoundButton];
	public string SettingsVibrationButton => this[KeySettingsVibrationButton];
	public string SettingsRestorePurchasesButton => this[KeySettingsRestorePurchasesButton];
	public string SettingsRateButton => this[KeySettingsRateButton];
	public string SettingsGdprOptOutButton => this[KeySettingsGdprOptOutButton];
	public string GameKitTitle => this[KeyGameKitTitle];
	public string AdsTitle => this[KeyAdsTitle];
	public string AdsShowBannerButton => this[KeyAdsShowBannerButton];
	public string AdsDestroyBannerButton => this[KeyAdsDestroyBannerButton];
	public string AdsShowInterstitialButton => this[KeyAdsShowInterstitialButton];
	/// <summary>
	/// Replaces ${skippedInterstitials} first, then ${lastInterstitial} in the result. Example:
	/// "Skipped ${skippedInterstitials}, last ${lastInterstitial}" with "2" and "10s" gives
	/// "Skipped 2, last 10s". The second Replace runs on text that is already filled, so a
	/// skippedInterstitials value containing ${lastInterstitial} would also be substituted.
	/// </summary>
	public string AdsShowInterstitialButtonInfo(string skippedInterstitials, string lastInterstitial) => this["Ads.ShowInterstitialButton.Info"].Replace("${skippedInterstitials}", skippedInterstitials).Replace("${lastInterstitial}", lastInterstitial);
	public string AdsShowRewardedVideoButton => this[KeyAdsShowRewardedVideoButton];
	public string AppRatingTitle => this[KeyAppRatingTitle];
	public string AppRatingRateButton => this[KeyAppRatingRateButton];
	public string AsyncLoadingTitle => this[KeyAsyncLoadingTitle];
	public string AsyncLoadingLoadButton => this[KeyAsyncLoadingLoadButton];
	public string AsyncLoadingLabel => this[KeyAsyncLoadingLabel];
	public string AudioTitle => this[KeyAudioTitle];
	public string AudioSoundButton => this[KeyAudioSoundButton];
	public string AudioSoundWithVolumeButton => this[KeyAudioSoundWithVolumeButton];
	public string AudioPlayMusicButton => this[KeyAudioPlayMusicButton];
	public string AudioStopMusicButton => this[KeyAudioStopMusicButton];
	public string GdprOptOutButton => this[KeyGdprOptOutButton];
	public string GdprNotRequiredButton => this[KeyGdprNotRequiredButton];
	public string GdprRequiredButton => this[KeyGdprRequiredButton];
	public string IapTitle => this[KeyIapTitle];
	public string IapBuyConsumableButton => this[KeyIapBuyConsumableButton];
	/// <summary>
	/// Fills ${buyCount} in Iap.Success. The count arrives already formatted as a string, such as
	/// "3".
	/// </summary>
	public string IapSuccess(string buyCount) => this["Iap.Success"].Replace("${buyCount}", buyCount);
	public string IapFail => this[KeyIapFail];
	public string LocaleTitle => this[KeyLocaleTitle];
	public string LocalizationTitle => this[KeyLocalizationTitle];
	public string LocalizationBaseButton => this[KeyLocalizationBaseButton];
	public string LocalizationGermanButton => this[KeyLocalizationGermanButton];
	public string LocalizationLabel => this[KeyLocalizationLabel];
	public string SettingsOpenSettingsButton => this[KeySettingsOpenSettingsButton];
	public string TapticFeedbackTitle => this[KeyTapticFeedbackTitle];
	public string TapticFeedbackLightImpactButton => this[KeyTapticFeedbackLightImpactButton];
	public string TapticFeedbackMediumImpactButton => this[KeyTapticFeedbackMediumImpactButton];
	public string TapticFeedbackHeavyImpactButton => this[KeyTapticFeedbackHeavyImpactButton];
	public string TapticFeedbackSuccessNotificationButton => this[KeyTapticFeedbackSuccessNotificationButton];
	public string TapticFeedbackWarningNotificationButton => this[KeyTapticFeedbackWarningNotificationButton];
	public string TapticFeedbackErrorNotificationButton => this[KeyTapticFeedbackErrorNotificationButton];
	public string TapticFeedbackSelectionButton => this[KeyTapticFeedbackSelectionButton];
	public string TapticFeedbackDebugButton => this[KeyTapticFeedbackDebugButton];
	public string ThemeTitle => this[KeyThemeTitle];
	public string ThemeDarkThemeButton => this[KeyThemeDarkThemeButton];
	public string ThemeBrightThemeButton => this[KeyThemeBrightThemeButton];
	public string UiTitle => this[KeyUiTitle];
	public string UiDummyButton => this[KeyUiDummyButton];
	public string UserDataTitle => this[KeyUserDataTitle];
	public string UserDataDeleteUserDataButton => this[KeyUserDataDeleteUserDataButton];
	public string MainMenuPlay => this[KeyMainMenuPlay];
	public string MainMenuSettings => this[KeyMainMenuSettings];
	public string MainMenuNoAds => this[KeyMainMenuNoAds];
	public string MainMenuLevels => this[KeyMainMenuLevels];
	/// <summary>
	/// Fills ${level} in GameMenu.Level, so a template "Level ${level}" with "5" gives "Level 5".
	/// </summary>
	public string GameMenuLevel(string level) => this["GameMenu.Level"].Replace("${level}", level);
	public string LevelCompleteTitle => this[KeyLevelCompleteTitle];
	public string LevelCompleteContinue => this[KeyLevelCompleteContinue];
	public string AllLevelsCompleteTile => this[KeyAllLevelsCompleteTile];
	public string AllLevelsCompleteContinue => this[KeyAllLevelsCompleteContinue];
	public string LevelSelectorTitle => this[KeyLevelSelectorTitle];
	public string Skip => this[KeySkip];
	public string Hint => this[KeyHint];
}
