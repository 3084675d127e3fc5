/*
 * Keeps game-wide settings, shop prices, purchase flags and per-run state in static fields that
 * other components read directly, as the banner scripts do with canPlay, fuel and crashed. Start
 * runs as a coroutine. It requests a fullscreen 480x800 resolution, loads saved values, and starts
 * or stops the attached audio from the music setting. It then keeps this object across scenes,
 * disables screen sleep and waits four seconds before loading MainMenu.
 */
using UnityEngine;
using System.Collections;

public class Controller : MonoBehaviour
{

    public static float Player_acceleration = 10.0f;
    public static float Player_speed = 20.0f;
    public static int screenOrientation = 1;
    public static int times = 1;
    public static string music = "ON";
    public static int screen = 1;
    public static int ad = 1;
    public static int rate = 1;
    public static bool gpgsLogged = true;
    public static float roadDivision = 0.372953f;
    public static float turningDivision = 0.372953f;
    public static float vehicleInterval = 1;
    public static int canLoadInts = 1;
    //Personajes 
    public static int Player = 1;
    /// <summary>
    /// Player01, level01 and gameMode01 start at 1 in code. The matching 02 and later fields are
    /// filled only from PlayerPrefs, so the first entry of each group is set without any saved
    /// value.
    /// </summary>
    public static int Player01 = 1;
    public static float Player01Price = 10000;
    public static float Player02Price = 14000;
    public static float Player03Price = 18000;
    public static float Player04Price = 26000;
    public static float Player05Price = 30000;
    public static float Player06Price = 40000;
    public static float Player07Price = 50000;
    public static float Player08Price = 60000;
    public static string color = "Green";
    public static int level = 1;  
    public static int city = 1;
    public static int level01 = 1;
    public static float level01Price = 8000;
    public static float level02Price = 10000;
    public static float level03Price = 12000;
    public static float level04Price = 16000;
    public static float level05Price = 16000;
    public static float level06Price = 16000;
    public static float level07Price = 16000;
    public static float level08Price = 16000;


    //Tipos de juegos
    public static int gameMode = 1;
    public static int gameMode01 = 1;
    public static float gameMode01Price = 8000;
    public static float gameMode02Price = 10000;
    public static float gameMode03Price = 12000;
    public static float gameMode04Price = 16000;

    //Variables de partida
    public static bool canPlay;
    public static float challengerSpeed = 30f;
    public static bool crashed;
    public static bool paused;
    public static int score;
    public static float distance;
    public static float highSpeed;
    public static float overtakes;
    public static float total;
    public static float totalAmount;
    public static bool timesUp;
    public static bool scoreTable;
    public static bool showingQuestion;
    public static bool levelComplete;
    public static int lanes = 4;
    public static float speed;
    public static bool fuel = true;
    public static float turboMoney;
    public static bool giro;
    public static bool horning;
    public static float record;
    public static float totalMoney;
    public static float levelPositionZ;
    public static int Player02;
    public static int Player03;
    public static int Player04;
    public static int Player05;
    public static int Player06;
    public static int Player07;
    public static int Player08;
    public static int level02;
    public static int level03;
    public static int level04;
    public static int level05;
    public static int level06;
    public static int level07;
    public static int level08;
    public static int gameMode02;
    public static int gameMode03;
    public static int gameMode04;

    IEnumerator Start()
    {
        Screen.SetResolution(480, 800, true);

		// Runs before the music choice and the scene change below, so the saved music setting
		// counts and the statics hold saved values by the time MainMenu loads.
		GetInt ();

        // The check is an exact string comparison: any saved Music value other than "ON" stops the
        // audio.
        if (music == "ON")
            MusicOn();
        else
            MusicOff();

        // Because the object survives scene loads, its audio source keeps playing after MainMenu
        // replaces the current scene.
        DontDestroyOnLoad(transform.gameObject);
        //Evita que se cierre la aplicación mientras está ecencida por inactividad.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        // Four seconds is the only delay before MainMenu loads. The coroutine ends right after
        // requesting the scene load.
        yield return new WaitForSeconds(4);
        Application.LoadLevel("MainMenu");

    }

    /// <summary>
    /// Copies saved values from PlayerPrefs into the statics. A key never written reads back as 0; Music
    /// keeps its current value.
    /// </summary>
    public void GetInt(){

		// PlayerPrefs.GetInt returns an int, so the float totalAmount receives only whole numbers
		// from this load.
		totalAmount = PlayerPrefs.GetInt ("TotalAmount");

		//Personajes
		Player02 = PlayerPrefs.GetInt ("Player02");
		Player03 = PlayerPrefs.GetInt ("Player03");
		Player04 = PlayerPrefs.GetInt ("Player04");
		Player05 = PlayerPrefs.GetInt ("Player05");
		Player06 = PlayerPrefs.GetInt ("Player06");
		Player07 = PlayerPrefs.GetInt ("Player07");
		Player08 = PlayerPrefs.GetInt ("Player08");

		level02 = PlayerPrefs.GetInt ("level02");
		level03 = PlayerPrefs.GetInt ("level03");
		level04 = PlayerPrefs.GetInt ("level04");
		level05 = PlayerPrefs.GetInt ("level05");
		level06 = PlayerPrefs.GetInt ("level06");
		level07 = PlayerPrefs.GetInt ("level07");
		level08 = PlayerPrefs.GetInt ("level08");

		//Game mode
        gameMode02 = PlayerPrefs.GetInt("gameMode02");
        gameMode03 = PlayerPrefs.GetInt("gameMode03");
        gameMode04 = PlayerPrefs.GetInt("gameMode04");

		//Audio
		music = PlayerPrefs.GetString ("Music", music);
		// Rate is read with no default. It starts at 1 in code, but becomes 0 once GetInt runs if
		// no Rate key has been saved.
		rate = PlayerPrefs.GetInt ("Rate");

    }

    public void MusicOn()
    {
        // Plays the AudioSource on this object. Since the object persists across scenes, the track
        // continues through scene changes.
        audio.Play();
    }

    public void MusicOff()
    {
        // Stop rewinds the clip, so a later MusicOn starts it from the beginning rather than
        // resuming.
        audio.Stop();
    }



}
