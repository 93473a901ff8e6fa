/*
 * Menu buttons: Play starts a two-player game with 7 to 16 random circles; the others switch
 * scenes or quit.
 */
using UnityEngine;

[System.Serializable]
public class Selectorz : MonoBehaviour {
	public	void Play () {
		PlayerPrefs.SetInt("Circles", Random.Range(7, 17));
		PlayerPrefs.SetInt("Players", 2);
		Application.LoadLevel("Game");
	}
	public	void Custom () {
		Application.LoadLevel("Custom");
	}
	public	void Quit () {
		Application.Quit();
	}
}
