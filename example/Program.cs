// The start: plays the engine's part. It builds in code the scene that the scripts expect, then runs frames.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// Components added here get Awake and Start only on the first Engine.Frame inside Run, where Awake
// goes to every new component before Start goes to any.
new GameObject().AddComponent<AdmobInit>();
GameObject player = new GameObject();

camera_lock_at view = new GameObject().AddComponent<camera_lock_at>();
view.target = player.transform;
// CamActivated is static, so it picks the view for every camera_lock_at; 2 selects the Cam02
// angles and offset set below.
camera_lock_at.CamActivated = 2;
view.Cam02LockAt = new Vector3(30, 45, 0);
view.Cam02Offset = new Vector3(0, 5, -10);

lock_at_object follower = new GameObject().AddComponent<lock_at_object>();
follower.target = player.transform;

WorldInfo menu = new GameObject().AddComponent<WorldInfo>();
menu.MainCamera = new GameObject();
menu.cam1 = new GameObject();
menu.cam2 = new GameObject();
menu.cam2.transform.position = new Vector3(20, 0, 0);
menu.Tittle = new Text();
menu.Score = new Text();
menu.startbut = new GameObject();

WorldInfo.WorldTittle = "World 1";
WorldInfo.score = 120;
// Raising MenuUpdate once lets the first frame write the title and score labels that are printed
// at the end.
WorldInfo.MenuUpdate = true;
WorldInfo.LevelToLoad = "Level1";

void Run(int frames)
{
	for (int i = 0; i < frames; i++)
	{
		// The player moves before each frame, so the camera and follower chase a moving target;
		// after 180 frames it is near (18, 0, 9).
		player.transform.position += new Vector3(0.1f, 0, 0.05f);
		Engine.Frame();
	}
}

Run(60);
// Next slides MainCamera toward cam2 at (20, 0, 0) across the frames of the next Run rather than
// at once.
menu.Next();
Run(60);
Console.WriteLine("menu camera after Next: " + menu.MainCamera.transform.position);
menu.Back();
Run(60);
Console.WriteLine("menu camera after Back: " + menu.MainCamera.transform.position);
Console.WriteLine("player: " + player.transform.position);
Console.WriteLine("camera angles: " + view.transform.localEulerAngles + ", position: " + view.transform.position);
Console.WriteLine("follower: " + follower.transform.position);
Console.WriteLine("labels: '" + menu.Tittle.text + "', '" + menu.Score.text + "'");
Console.WriteLine("banner shown: " + AdmobInit.banner1.shown);
// StartButton asks for LevelToLoad; this LoadScene also clears every component and coroutine at
// once, so no frame should follow.
menu.StartButton();
Console.WriteLine("scene asked for: " + SceneManager.requested);
