/*
 * Tracks the care level. progress is a grid of four kitten rows by four item columns, filled in by
 * DropMe.ProgressRecord, and completionDone counts kittens with all their items done. Update
 * prints once when that count reaches four and shows lvlComplete when every cell of the grid is
 * true.
 */
using UnityEngine;
using UnityEngine.UI;

public class ManagerScript : MonoBehaviour {
    public GameObject toyMenu;
	public static int ToyID;
    public GameObject lvlComplete;
    public Sprite[] text2D;
    public static int completionDone;
    public static Transform iDKitten;
    public static bool whilePopUp = false;
    GameObject[] tPoints;
    public static bool[,] progress;
    bool CallOnce = false;

    void Start()
    {
        // Static values outlive a scene reload, so Start rebuilds the grid and resets the count.
        // DropMe indexes this grid, so it must exist before the first drop.
        progress = new bool[4, 4];
        completionDone = 0;
        tPoints = GameObject.FindGameObjectsWithTag("Toy");
    }
    void Update()
    {
        if (completionDone >= 4)
        {
            if (!CallOnce)
            {
                CallOnce = true;
                print("Level Complete");
            }
        }
        var outerLoopLength = progress.GetLength(0);
        var innerLoopLength = progress.GetLength(1);

        for (int i = 0; i < outerLoopLength; i++)
        {
            for (int j = 0; j < innerLoopLength; j++)
            {
                // Update returns at the first unfinished cell, so the line below runs only when
                // all 16 cells are true. From then on it runs every frame.
                if (!progress[i, j])
                {
                    return;

                }
            }
        }
        lvlComplete.SetActive(true);

    }
	public void PopUpDiaper()
	{
        whilePopUp = true;

    }
    public void PopUpToy()
	{
        toyMenu.SetActive (true);
        whilePopUp =true;
	}
    public void PopUpCream()
    {
        
    }
    public void ToyDisplay(int id)
    {
        // iDKitten is set when ToyBasket is dropped on a kitten, and id indexes text2D.
        iDKitten.Find("Toy").GetComponent<SpriteRenderer>().sprite = text2D[id];
        AudioHandler.ado.PlayerA(7);
    }
}
