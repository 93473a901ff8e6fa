using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Custom : MonoBehaviour {
	public InputField Circles;
	public InputField Players;
	public	void	Continue ()
	{
		if (int.Parse(Players.text) <= 5 && int.Parse(Players.text) >= 1)
		{
			if (this.Circles.text == string.Empty)
				PlayerPrefs.SetInt("Circles", Random.Range(5, 100));
			else if (int.Parse(this.Circles.text) >= 1 && int.Parse(this.Circles.text) <= 100)
				PlayerPrefs.SetInt("Circles", int.Parse(this.Circles.text));
			else
				return;
			PlayerPrefs.SetInt("Players", int.Parse(Players.text));
			Application.LoadLevel("Game");
		}
	}
}
