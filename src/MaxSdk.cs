/// <summary>
/// Declares no members; everything MaxSdk offers comes from MaxSdkAndroid.
/// </summary>
public class MaxSdk : MaxSdkAndroid
{
}
