/*
 * Draws a level-select grid with Unity's immediate-mode GUI: nine buttons in three rows of three,
 * plus a tenth centred beneath them. Level 1 always loads. Every other button loads its scene only
 * when levelcompletecheck1 has reached that level's number. Because OnGUI can run several times
 * per frame, the rects are rebuilt on every pass and follow changes in screen size.
 */
using UnityEngine;

public class levels : MonoBehaviour {
	/// <summary>
	/// Highest level the player may open. A value of 4 unlocks levels 1 to 4.
	/// </summary>
	int levelcompletecheck1 ;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnGUI()
	{
		// Integer division runs before each conversion. On a 1280x720 screen the columns fall at x 213,
		// 426 and 640, and each button is 160x90.
		Rect level1Rect=new Rect(Screen.width/6,Screen.height/8,Screen.width/8,Screen.height/8 );
		Rect level2Rect=new Rect(Screen.width/3,Screen.height/8,Screen.width/8,Screen.height/8);	
		
		
		Rect level3Rect=new Rect(Screen.width/2,Screen.height/8,Screen.width/8,Screen.height/8);	
		
		
		// Float divisors set the lower rows. At 720 pixels high, the rows start at 205.7, 320 and
		// 450.
		Rect level4Rect=new Rect(Screen.width/6,Screen.height/3.5f,Screen.width/8,Screen.height/8 );
		Rect level5Rect=new Rect(Screen.width/3,Screen.height/3.5f,Screen.width/8,Screen.height/8);	
		
		
		Rect level6Rect=new Rect(Screen.width/2,Screen.height/3.5f,Screen.width/8,Screen.height/8);	
		
		
		Rect level7Rect=new Rect(Screen.width/6,Screen.height/2.25f,Screen.width/8,Screen.height/8 );
		Rect level8Rect=new Rect(Screen.width/3,Screen.height/2.25f,Screen.width/8,Screen.height/8);	
		
		
		Rect level9Rect=new Rect(Screen.width/2,Screen.height/2.25f,Screen.width/8,Screen.height/8);

		

		// At x = Screen.width/3, this single button lines up under the middle column.
		Rect level10Rect=new Rect(Screen.width/3,Screen.height/1.6f,Screen.width/8,Screen.height/8);

		// GUI.Button returns true only on the pass that handles the click. Level 1 has no check.
		if(GUI.Button (level1Rect,"LEVEL 1"))
		{
			Application.LoadLevel ("LEVEL1");
		}
		
		if(GUI.Button (level2Rect,"LEVEL 2"))
		{
			// Each test equals levelcompletecheck1 >= n, because the == n case already lies at the
			// edge of the > n-1 test. A value of 1 leaves this button doing nothing.
			if(levelcompletecheck1 >1 || levelcompletecheck1 ==2 )
				Application.LoadLevel ("LEVEL2");
		}
		if(GUI.Button (level3Rect,"LEVEL 3"))
		{
			if(levelcompletecheck1 >2 || levelcompletecheck1 ==3 )
				Application.LoadLevel ("LEVEL3");
		}
		if(GUI.Button (level4Rect,"LEVEL 4"))
		{
			if(levelcompletecheck1 >3 || levelcompletecheck1 ==4 )

				Application.LoadLevel ("LEVEL4");
		}
		if(GUI.Button (level5Rect,"LEVEL 5"))
		{
			if(levelcompletecheck1 >4 || levelcompletecheck1 ==5 )

				Application.LoadLevel ("LEVEL5");
		}
		if(GUI.Button (level6Rect,"LEVEL 6"))
		{
			if(levelcompletecheck1 >5 || levelcompletecheck1 ==6 )

				Application.LoadLevel ("LEVEL6");
		}
		if(GUI.Button (level7Rect,"LEVEL 7"))
		{
			if(levelcompletecheck1 >6 || levelcompletecheck1 ==7 )

				Application.LoadLevel ("LEVEL7");
		}
		if(GUI.Button (level8Rect,"LEVEL 8"))
		{
			if(levelcompletecheck1 >7 || levelcompletecheck1 ==8 )

				Application.LoadLevel ("LEVEL8");
		}
		if(GUI.Button (level9Rect,"LEVEL 9"))
		{
			if(levelcompletecheck1 >8 || levelcompletecheck1 ==9 )

				Application.LoadLevel ("LEVEL9");
		}
		if(GUI.Button (level10Rect,"LEVEL 10"))
		{
			if(levelcompletecheck1 >9 || levelcompletecheck1 ==10 )

				Application.LoadLevel ("LEVEL10");
		}
	}
}
