/*
 * A circle records the stored "Circles" count at start and destroys itself once that count
 * changes.
 */
using UnityEngine;

[System.Serializable]
public class Circles : MonoBehaviour {
	public	int	OGcirclecount;
	public	void	Start () {
		OGcirclecount = PlayerPrefs.GetInt("Circles");
	}
	public	void	Update () {
		if (OGcirclecount != PlayerPrefs.GetInt("Circles"))
			GameObject.Destroy(gameObject);
	}
}
