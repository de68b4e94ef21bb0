/*
 * Drives a world-selection menu whose public static fields can be set from other scripts, while
 * FixedUpdate copies the title and score into UI text. The score text is rewritten only when
 * MenuUpdate is raised. Next and Back slide the main camera between two anchor objects over one
 * second, and StartButton loads the chosen scene.
 */
using UnityEngine;
using System.Collections;

public class WorldInfo : MonoBehaviour {

	public static string WorldTittle = null;
    public static bool WorldGate = false;
	public static string LevelToLoad = null;
    public GameObject Menu;
	public GameObject startbut;
    public static GameObject startb;
	public UnityEngine.UI.Text Tittle;
	public UnityEngine.UI.Text Score;
    public static bool MenuActive = false;
    public static bool MenuUpdate = false;
    public static int stars=0;
    public static int score = 0;
    public GameObject MainCamera;
    public GameObject cam1;
    public GameObject cam2;

    void Start()
    {
        AdmobInit.banner1.Show();
        // Exposes the Inspector-assigned startbut through a static field once Start has run.
        startb = startbut;
    }
	void FixedUpdate () 
	{
		Tittle.text = WorldTittle;
        if (MenuUpdate == true)
        {
            // WorldGate picks the label: the bare score normally, or a "Record:" prefix when it is
            // set.
            if (WorldGate == false)
            { Score.text = " " + score; }
            else
            {
                Debug.Log("WorldGate");
                Score.text =  "Record: " + score; }
            // Clearing the flag stops the text being rewritten on every physics step until the
            // flag is raised again.
            MenuUpdate = false;
        }
	}
    public void StartButton()
    {
        Debug.Log("level to load = "+LevelToLoad);
		UnityEngine.SceneManagement.SceneManager.LoadScene (LevelToLoad);
        WorldGate = false;
    }
    public void Next()
    {       StopAllCoroutines();
            StartCoroutine(MoveOverSeconds(MainCamera, cam2.transform.position, 1));
            
    }
    public void Back()
    {
        StopAllCoroutines();
        StartCoroutine(MoveOverSeconds(MainCamera, cam1.transform.position, 1));
    }
    public IEnumerator MoveOverSpeed(GameObject MainCamera, Vector3 end, float speed)
    {
        while (MainCamera.transform.position != end)
        {
            MainCamera.transform.position = Vector3.MoveTowards(MainCamera.transform.position, end, speed * Time.deltaTime);
            yield return new WaitForEndOfFrame();
        }
    }
    public IEnumerator MoveOverSeconds(GameObject MainCamera, Vector3 end, float seconds)
    {
        float elapsedTime = 0;
        Vector3 startingPos = MainCamera.transform.position;
        while (elapsedTime < seconds)
        {                   
            // With seconds 1 and 0.25 elapsed, the camera sits a quarter of the way from its
            // start.
            MainCamera.transform.position = Vector3.Lerp(startingPos, end, (elapsedTime / seconds));
            elapsedTime += Time.deltaTime;
            yield return new WaitForEndOfFrame();
        }
        // The loop exits before the fraction reaches 1, so this snaps the camera to the exact end.
        MainCamera.transform.position = end;
    }
}
