using UnityEngine;

public class gameplay_gui : MonoBehaviour {

	public GameObject gameover_panel;
	public GameObject levelcomp_panel;

	/// <summary>
	/// Each active_ method leaves exactly one of the two panels active.
	/// </summary>
	public void active_gameover_panel () {

		gameover_panel.SetActive(true);

		levelcomp_panel.SetActive(false);

	}

	public void active_levelcomp_panel () {

		gameover_panel.SetActive(false);

		levelcomp_panel.SetActive(true);

	}
}
