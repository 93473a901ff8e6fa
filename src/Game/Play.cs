/*
 * Runs the circle-taking game from the "Circles" and "Players" values in PlayerPrefs. Each move
 * subtracts from the stored count and redraws the grid through Creation, which also passes the
 * turn to the next player. Old circles remove themselves when the count changes, so each redraw
 * replaces the whole grid. Update watches for the count reaching zero and then returns to the main
 * menu on the next tap.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class Play : MonoBehaviour {
	public	int		Players;
	public	int		CurrentPlayer;
	public	float	Untouchable_Total_Height;
	public	bool	Game_Status = true;
	public	Text	Title;
	public	Text	Sub;
	public	Button	SubmitButton;
	public	GameObject	Original_Circle;
	public	GameObject	Canvas;
	public	RectTransform	TitleY;
	public	RectTransform	SubY;
    public	RectTransform	SubmitButtonY;
	public	RectTransform	CanvasSize;

	public	void	Start () {
		Players = PlayerPrefs.GetInt("Players");
		// Height kept free for the title, subtitle and submit button, plus a 10-unit margin.
		Untouchable_Total_Height = TitleY.sizeDelta.y + SubY.sizeDelta.y + SubmitButtonY.sizeDelta.y + 10;
		Creation();
	}
	public	void	Update () {
		if (PlayerPrefs.GetInt("Circles") <= 0)
		{
			Game_Status = false;
			Debug.Log("Game Ended");
			Title.text = "Player " + CurrentPlayer + " WINS!!!";
			Sub.text = "Tap again to return to the main menu";
			Title.color = Color.green;
		}
		else
			Game_Status = true;
		if (Input.GetMouseButtonDown(0) && !Game_Status)
			Application.LoadLevel("MainMenu");
	}
	public	void	OneCircle () {
        // When this move empties the pile, Creation is skipped, so CurrentPlayer still names the
        // player who took the last circles and Update reports them as the winner; the count may
        // drop below zero.
        PlayerPrefs.SetInt("Circles", PlayerPrefs.GetInt("Circles") - 1);
		if (PlayerPrefs.GetInt("Circles") <= 0)
			return ;
		Creation();
    }
	public	void	TwoCircle () {
        PlayerPrefs.SetInt("Circles", PlayerPrefs.GetInt("Circles") - 2);
		if (PlayerPrefs.GetInt("Circles") <= 0)
			return ;
		Creation();
    }
	public	void	ThreeCircle () {
        PlayerPrefs.SetInt("Circles", PlayerPrefs.GetInt("Circles") - 3);
		if (PlayerPrefs.GetInt("Circles") <= 0)
			return ;
		Creation();
    }
	public	void	Creation () {
		GameObject circle = null;
		int left = PlayerPrefs.GetInt("Circles");
		float row = Mathf.Round(Mathf.Sqrt(left)) ;
		// Grid shape from the count: with 10 circles, sqrt is about 3.16, so 3 rows and 4 columns,
		// filled left to right as 4, 4 and 2.
		float column = Mathf.CeilToInt(Mathf.Sqrt(left)) ;
		int curRow = 1;
		int curColumn = 0;
		float totalYarea = CanvasSize.sizeDelta.y - Untouchable_Total_Height;
        while (left > 0) {
            if (curColumn >= column) {
                curColumn = 1;
                curRow++;
            }
            else
                curColumn++;
            float addx = ((CanvasSize.sizeDelta.x/column) * (curColumn - 0.5f)) - (CanvasSize.sizeDelta.x / 2);
            float addy = ((totalYarea/row) * (row - curRow +0.5f)) - ((CanvasSize.sizeDelta.y / 2) - (TitleY.sizeDelta.y + SubY.sizeDelta.y)) ;
            circle = Instantiate(Original_Circle) as GameObject;
            circle.transform.SetParent(Canvas.transform);
            circle.transform.localPosition = new Vector3(addx,addy , 0);
            circle.transform.localScale = new Vector3(1,1,1);
            RectTransform item = circle.transform as RectTransform;
            // Integer division shrinks circles as the count grows: 10 circles give 275/4 = 68.
            int height = 275/Mathf.CeilToInt(Mathf.Sqrt(PlayerPrefs.GetInt("Circles")));
            var h = item.sizeDelta;
            h.y = height;
            item.sizeDelta = h;
			int width = 275/Mathf.CeilToInt(Mathf.Sqrt(PlayerPrefs.GetInt("Circles")));
            var w = item.sizeDelta;
            w.x = width;
            item.sizeDelta = w;
			circle.name = "Circle " + curRow + ":" + curColumn;
            left--;
        }
		// CurrentPlayer starts at 0, so the first grid makes it player 1; after that it wraps from
		// the last player back to 1.
		if (CurrentPlayer == PlayerPrefs.GetInt("Players"))
			CurrentPlayer = 1;
		else
			CurrentPlayer++;
		Title.text = "Player " + CurrentPlayer + "'s Turn";
		Sub.text = "Select 1-3 circles...";
		Title.color = Color.white;
		Sub.color = Color.white;
	}
}
