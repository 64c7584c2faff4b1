/// <summary>
/// Enumerations for the kinds of ad display interval and for the request kinds that screens pass to
/// ExternalInterfaceHandler.Instance.SendRequest.
/// </summary>
public enum eADS_DISPLAY_INTERVAL_TYPE
{
	TimeDelay,
	Counter,
}

/// <summary>
/// Send_Score carries the distance prefixed "1_" in arcade mode or "2_" in classic mode, and
/// InAppNonConsumable is sent with a result callback.
/// </summary>
public enum eEXTERNAL_REQ_TYPE
{
	Initialize,
	GetInAppData,
	InAppConsumable,
	InAppNonConsumable,
	Show_Banner_Top_Ads,
	Show_Banner_Bottom_Ads,
	Show_FullScreen_Ads,
	Hide_Banner_Ads,
	Show_Video_Ads,
	Send_Score,
	Send_Achievement,
	Send_Flurry,
	Show_Score,
	Show_Achievement,
	RateApplication,
	ShowPopup,
	LikeOnFacebook,
	ShareOnTwitter,
	MoreGames,
	ApplicationQuit,
	ShareScreen,
	StartLoadingScreen,
	StopLoadingScreen,
	GoogleAnalyticsScreen,
	GoogleAnalyticsEvent,
	ShareScore,
	sendLiveTileNotify,
}
