using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The on-foot player's mission state: while a kill mission runs, its Text shows the kills needed.
/// </summary>
public class PlayerController : MonoBehaviour {
	public bool missionFlag_Kills;
	public int missionFlag_KillsNeed;
	public Text missionGUI;

	public void UpdMissionGUI () {
		if (missionFlag_Kills)
			missionGUI.text = "Kills: " + missionFlag_KillsNeed;
	}
}
