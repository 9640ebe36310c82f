/// <summary>
/// Integer-backed kinds of video ad zone: None, Interstitial and V4VC.
/// </summary>
public enum ADCVideoZoneType : int {
	None = 0,
	Interstitial = 1,
	V4VC = 2,
}
