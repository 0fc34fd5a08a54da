/*
 * Gathers the PlayerPrefs key strings the game reads and writes, plus the AdMob app identifier, so
 * every scene uses one spelling. Changing a key string orphans any value saved under the old one.
 */
using UnityEngine;

public static class GameKeys
{
	public const string GEM_COUNT_VAR="ralretra.cutiecars.gemcount";

	public const string SOUNDS_ON_OFF="ralretra.cutiecars.soundonoff";
	public const string SOUNDS_VOLUME="ralretra.cutiecars.soundsvolume";
	public const string SOUNDS_SFX_ON_OFF="ralretra.cutiecars.sfxonoff";

	public const string ADMOB_APP_ID="YOUR_ADMOB_APP_ID";

	/// <summary>
	/// The stage index is appended to this key, so stage 2 reads "ralretra.cutiecars.Level2".
	/// </summary>
	public const string STAGE_LOCK_FLAG="ralretra.cutiecars.Level";
	public const string CAR_LOCK_FLAG="ralretra.cutiecars.carlock";
	/// <summary>
	/// Besides stage scene names, the rewarded-ad code writes "bonus" and "stage_selection" here as
	/// flags.
	/// </summary>
	public const string CURRENT_SELECTED_SCENE="ralretra.cutiecars.playingstage";
	public const string CURRENT_SELECTED_PLAYER="ralretra.cutiecars.selectedcar";
}
