/*
 * Pauses or resumes play by setting Unity's global time scale to 0 or 1.
 */
using UnityEngine;

public class SubMenuMgr : MonoBehaviour 
{
	public void PauseGame()
	{
		Time.timeScale = 0.0f;
	}
	public void ResumeGame()
	{
		Time.timeScale = 1.0f;
	}
}
