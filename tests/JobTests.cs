/*
 * Checks the game scripts frame by frame against the Engine stub: each test adds components, sets
 * fields and static flags, calls Engine.Frame, and compares transforms, labels or the requested
 * scene with values worked out from Time.deltaTime. The scripts and the engine keep static state,
 * so the constructor empties the scene before each test and parallel runs are disabled. Menu
 * builds a WorldInfo with every reference it needs, plus an AdmobInit so the banner exists.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JobTests
{
	// Each test starts in an empty scene.
	public JobTests()
	{
		// Loading a scene empties Engine's static component and coroutine lists, so no earlier
		// test's objects still get frames.
		SceneManager.LoadScene("empty");
	}

	static WorldInfo Menu()
	{
		new GameObject().AddComponent<AdmobInit>();
		WorldInfo menu = new GameObject().AddComponent<WorldInfo>();
		menu.MainCamera = new GameObject();
		menu.cam1 = new GameObject();
		menu.cam2 = new GameObject();
		menu.cam2.transform.position = new Vector3(10, 0, 0);
		menu.Tittle = new Text();
		menu.Score = new Text();
		menu.startbut = new GameObject();
		return menu;
	}

	[Theory]
	[InlineData(1)]
	[InlineData(2)]
	[InlineData(3)]
	[InlineData(0)]
	public void CameraFollowsFromTheActiveView(int active)
	{
		GameObject target = new GameObject();
		camera_lock_at cam = new GameObject().AddComponent<camera_lock_at>();
		cam.target = target.transform;
		cam.Cam01LockAt = new Vector3(10, 0, 0);
		cam.Cam01Offset = new Vector3(0, 1, 0);
		cam.Cam02LockAt = new Vector3(0, 20, 0);
		cam.Cam02Offset = new Vector3(0, 0, 2);
		cam.Cam03LockAt = new Vector3(0, 0, 30);
		cam.Cam03Offset = new Vector3(3, 0, 0);
		// Index 0 holds zeros: with no active view the angles stay zero and t is 0, so the camera
		// does not move.
		Vector3[] angles = { new Vector3(), cam.Cam01LockAt, cam.Cam02LockAt, cam.Cam03LockAt };
		Vector3[] offsets = { new Vector3(), cam.Cam01Offset, cam.Cam02Offset, cam.Cam03Offset };
		camera_lock_at.CamActivated = active;
		for (int frame = 1; frame <= 3; frame++)
		{
			target.transform.position = new Vector3(frame * 4, 0, 0);
			Vector3 before = cam.transform.position;
			// t is taken before the frame, since the camera moves from its old position by one
			// Lerp step.
			float t = active == 0 ? 0 : Time.deltaTime * cam.smoothTime;
			Engine.Frame();
			Assert.Equal(angles[active], cam.transform.localEulerAngles);
			// For view 1 on frame 1 the goal is (4, 0, 0) + (0, 1, 0) = (4, 1, 0).
			Assert.Equal(Vector3.Lerp(before, target.transform.position + offsets[active], t), cam.transform.position);
		}
	}

	[Fact]
	public void ObjectFollowsAtItsDefaultOffset()
	{
		GameObject target = new GameObject();
		lock_at_object follower = new GameObject().AddComponent<lock_at_object>();
		follower.target = target.transform;
		target.transform.position = new Vector3(5, 0, -5);
		Engine.Frame();
		// The goal is (5, 0, -5) plus the default offset (1, 1, 1) = (6, 1, -4); with t = 0.02 *
		// 0.3 = 0.006 the follower reaches (0.036, 0.006, -0.024).
		Assert.Equal(Vector3.Lerp(new Vector3(), new Vector3(6, 1, -4), Time.deltaTime * 0.3f), follower.transform.position);
	}

	[Fact]
	public void MenuStartShowsTheBannerAndSharesTheButton()
	{
		WorldInfo menu = Menu();
		Engine.Frame();
		Assert.True(AdmobInit.banner1.shown);
		Assert.Same(menu.startbut, WorldInfo.startb);
	}

	[Fact]
	public void LabelsShowTitleAndScoreWhenRaised()
	{
		WorldInfo menu = Menu();
		WorldInfo.WorldTittle = "World 2";
		WorldInfo.score = 5;
		WorldInfo.WorldGate = false;
		WorldInfo.MenuUpdate = true;
		Engine.Frame();
		Assert.Equal("World 2", menu.Tittle.text);
		// With WorldGate false the score shows with a leading space.
		Assert.Equal(" 5", menu.Score.text);
		Assert.False(WorldInfo.MenuUpdate);
		WorldInfo.score = 7;
		Engine.Frame();
		// The frame reset MenuUpdate, so the new score of 7 stays hidden until MenuUpdate is
		// raised again.
		Assert.Equal(" 5", menu.Score.text);
		WorldInfo.WorldGate = true;
		WorldInfo.MenuUpdate = true;
		Engine.Frame();
		// With WorldGate true the same score shows with the "Record: " prefix.
		Assert.Equal("Record: 7", menu.Score.text);
	}

	[Fact]
	public void StartButtonLoadsTheLevelAndClearsTheGate()
	{
		WorldInfo menu = Menu();
		Engine.Frame();
		WorldInfo.LevelToLoad = "Level2";
		WorldInfo.WorldGate = true;
		menu.StartButton();
		Assert.Equal("Level2", SceneManager.requested);
		Assert.False(WorldInfo.WorldGate);
	}

	[Fact]
	public void NextAndBackSlideTheMenuCamera()
	{
		WorldInfo menu = Menu();
		Engine.Frame();
		menu.Next();
		for (int frame = 0; frame < 10; frame++)
			Engine.Frame();
		float x = menu.MainCamera.transform.position.x;
		// After 10 frames the camera is partway between cam1 at 0 and cam2 at 10.
		Assert.InRange(x, 1f, 9f);
		for (int frame = 0; frame < 41; frame++)
			Engine.Frame();
		// Exact equality holds because MoveTowards returns the target itself once it is within one
		// step.
		Assert.Equal(menu.cam2.transform.position, menu.MainCamera.transform.position);
		menu.Back();
		for (int frame = 0; frame < 51; frame++)
			Engine.Frame();
		Assert.Equal(menu.cam1.transform.position, menu.MainCamera.transform.position);
	}

	[Fact]
	public void MoveOverSpeedStepsAndStopsOnTheEnd()
	{
		WorldInfo menu = Menu();
		Engine.Frame();
		Vector3 end = new Vector3(0.25f, 0, 0);
		menu.StartCoroutine(menu.MoveOverSpeed(menu.MainCamera, end, 5));
		// Speed 5 times deltaTime 0.02 gives steps of 0.1, and StartCoroutine takes the first step
		// at once; a third step would pass 0.25, so the end is returned exactly.
		Assert.Equal(0.1f, menu.MainCamera.transform.position.x, 4);
		Engine.Frame();
		Assert.Equal(0.2f, menu.MainCamera.transform.position.x, 4);
		Engine.Frame();
		Assert.Equal(end, menu.MainCamera.transform.position);
	}
}
