/*
 * Checks the custom form for 1 to 5 players and for 1 to 100 circles, using a random 5 to 99 when
 * blank. Bad input does nothing; otherwise it stores both values and loads Game.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Custom : MonoBehaviour {
	public InputField Circles;
	public InputField Players;
	public	void	Continue ()
	{
		if (int.TryParse(Players.text, out int players) && players <= 5 && players >= 1)
		{
			if (this.Circles.text == string.Empty)
				PlayerPrefs.SetInt("Circles", Random.Range(5, 100));
			else if (int.TryParse(this.Circles.text, out int circles) && circles >= 1 && circles <= 100)
				PlayerPrefs.SetInt("Circles", circles);
			else
				return;
			PlayerPrefs.SetInt("Players", players);
			Application.LoadLevel("Game");
		}
	}
}
