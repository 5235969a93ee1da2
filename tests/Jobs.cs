// One test a job of shared/JOBS.md, through the example's scenes and typed commands, then the rules the jobs rest on.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test begins with Load. Scenes, input and time are static and shared between tests, which is
/// why the assembly attribute turns off parallel runs.
/// </summary>
public class Jobs
{
	/// <summary>
	/// xUnit makes a new instance for each test, so each test records into its own writer.
	/// </summary>
	readonly StringWriter output = new StringWriter();

	/// <summary>Loads the scene with the scripts' static state set back, and records what is printed.</summary>
	void Load(string scene)
	{
		// A button held at the end of an earlier test would otherwise still count as pressed in
		// the new scene.
		if (Input.GetMouseButton(0))
			Example.Command("release");
		// These static fields outlive a scene load, so they are set back before each test to the
		// values the assertions assume.
		Time.timeScale = 1;
		button_script.toogle = true;
		Sound_btn.sound_controll = false;
		Next_btn.posx = 0;
		// Output is redirected before the scene starts, so messages printed by Start, such as the
		// menu music, are recorded.
		Console.SetOut(output);
		Example.Start(scene);
	}

	/// <summary>
	/// First throws when no object has the name, and it also finds inactive objects.
	/// </summary>
	static GameObject Get(string name) => Engine.objects.First(o => o.name == name);
	static string TextureOf(GameObject o) => o.renderer.material.mainTexture.name;

	/// <summary>
	/// Each half runs its own frame, so scripts that act on the press and those that act on the
	/// release both get a turn.
	/// </summary>
	static void Click(int x, int y)
	{
		Example.Command($"press {x} {y}");
		Example.Command("release");
	}

	/// <summary>
	/// The nested initializer sets the position on each new object's own Transform; the three nodes
	/// are (0, 0, 0), (1, 0, 0) and (2, 1, 0).
	/// </summary>
	static List<Transform> Nodes() => new[] { new Vector3(0, 0, 0), new Vector3(1, 0, 0), new Vector3(2, 1, 0) }
		.Select(p => new GameObject("Node") { transform = { position = p } }.transform).ToList();

	/// <summary>
	/// The text is escaped, so the parentheses and colours in gizmo lines match literally.
	/// </summary>
	int Printed(string text) => Regex.Matches(output.ToString(), Regex.Escape(text)).Count;

	[Fact]
	public void PlayButtonLoadsTracks()
	{
		Load("Menu");
		GameObject play = Get("Play");
		Example.Command("press 100 100");
		// While the button is held it shows its second texture, and the click has been played
		// exactly once.
		Assert.Equal("Play2", TextureOf(play));
		Assert.Equal(1, Printed("Play click"));
		Example.Command("release");
		Assert.Equal("Play1", TextureOf(play));
		// The load requested during the release frame is carried out at the end of that frame.
		Assert.Equal("Tracks", Application.loadedLevelName);
	}

	[Fact]
	public void MenuButtonLoadsLevels()
	{
		Load("Menu");
		GameObject levels = Get("Levels");
		Example.Command("press 300 100");
		Assert.Equal("Levels2", TextureOf(levels));
		Example.Command("release");
		Assert.Equal("Levels1", TextureOf(levels));
		Assert.Equal("Levels", Application.loadedLevelName);
	}

	[Fact]
	public void PausePageMenuButtonLoadsMenuWithTimeRunning()
	{
		Load("Level 01");
		Click(100, 500);
		Assert.Equal(0, Time.timeScale);
		// The output is cleared so that the next assertion only sees the click from the page's
		// Menu button.
		output.GetStringBuilder().Clear();
		Click(500, 500);
		Assert.Contains("Play click", output.ToString());
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void LevelChoiceLoadsLevelsOneToEight()
	{
		for (int level = 1; level <= 8; level++)
		{
			Load("Levels");
			// Buttons lie in a grid of four columns 200 pixels apart. For example, level 6 gives
			// (5 % 4, 5 / 4) = (1, 1), which is a click at (320, 270).
			Click(120 + 200 * ((level - 1) % 4), 70 + 200 * ((level - 1) / 4));
			Assert.Equal($"Level {level:00}", Application.loadedLevelName);
		}
	}

	[Fact]
	public void TrackChoiceLoadsItsLevelAfterATenthOfASecond()
	{
		Load("Tracks");
		Click(300, 300);
		Assert.Contains("Play click", output.ToString());
		Assert.Equal(1, Track1.cal);
		Assert.Equal("Tracks", Application.loadedLevelName);
		// The click ran two frames of 0.02 s, so three more make the 0.1 s that the test name
		// gives.
		Example.Command("wait 3");
		Assert.Equal("Level 02", Application.loadedLevelName);
	}

	[Fact]
	public void TrackStripMovesWithNextAndBack()
	{
		Load("Tracks");
		GameObject strip = Get("Track1");
		Click(500, 100);
		float left = strip.transform.position.x;
		// The comparison uses four decimal places, since repeated float steps need not land
		// exactly on -0.1.
		Assert.Equal(-0.1f, left, 4);
		// The expected texture depends on button_script.toogle, which Load sets to true.
		Assert.Equal(button_script.toogle ? "Next2" : "Next1", TextureOf(Get("Next")));
		Click(100, 100);
		Assert.True(strip.transform.position.x > left);
		Assert.Equal(button_script.toogle ? "Back2" : "Back1", TextureOf(Get("Back")));
		Assert.Contains("Play click", output.ToString());
	}

	[Fact]
	public void PauseStopsTimeAndShowsResumePage()
	{
		Load("Level 01");
		Click(100, 500);
		Assert.Equal(0, Time.timeScale);
		// The pause button hides itself while the page with Resume and Menu is shown.
		Assert.False(Get("Pause").activeInHierarchy);
		Assert.True(Get("Resume").activeInHierarchy && Get("Menu").activeInHierarchy);
	}

	[Fact]
	public void ResumeRunsTimeAndHidesResumePage()
	{
		Load("Level 01");
		Click(100, 500);
		Click(300, 500);
		Assert.Equal(1, Time.timeScale);
		Assert.True(Get("Pause").activeInHierarchy);
		Assert.False(Get("Resume").activeInHierarchy || Get("Menu").activeInHierarchy);
	}

	[Fact]
	public void SoundButtonTurnsListenerOffAndOn()
	{
		Load("Menu");
		AudioListener listener = Get("Main Camera").GetComponent<AudioListener>();
		Click(500, 100);
		// One more frame runs before the listener is checked.
		Example.Command("wait");
		Assert.False(listener.enabled);
		Assert.Equal("Sound2", TextureOf(Get("Sound")));
		Click(500, 100);
		Example.Command("wait");
		Assert.True(listener.enabled);
		Assert.Equal("Sound1", TextureOf(Get("Sound")));
	}

	[Fact]
	public void EscapeQuits()
	{
		Load("Menu");
		// Command returns false as soon as a frame has set the quit flag.
		Assert.False(Example.Command("key escape"));
		Assert.Contains("Quit", output.ToString());
	}

	[Fact]
	public void MenuMusicPlaysAtStart()
	{
		Load("Menu");
		Assert.Contains("Play music", output.ToString());
	}

	[Fact]
	public void PedalsDriveTheFrontWheels()
	{
		Load("Level 01");
		NewDriving car = Get("Car").GetComponent<NewDriving>();
		WheelCollider[] wheels = { car.flWheelCollider, car.frWheelCollider };
		Example.Command("press 700 100");
		Assert.All(wheels, w => Assert.True(w.motorTorque > 0));
		Assert.Equal("Accelerator2", TextureOf(Get("Accelerator")));
		Example.Command("release");
		Example.Command("press 500 100");
		// Holding the brake gives 5000 brake torque on both front wheels and leaves the speed at
		// zero.
		Assert.All(wheels, w => Assert.Equal(5000, w.brakeTorque));
		Assert.Equal("Brakes2", TextureOf(Get("Brakes")));
		Assert.Equal(0, NewDriving.currentSpeed);
		Example.Command("release");
		Example.Command("press 300 100");
		Assert.All(wheels, w => Assert.True(w.motorTorque < 0));
		Assert.Equal("Reverse2", TextureOf(Get("Reverse")));
		Example.Command("release");
		// With no pedal held the input is zero, so the motor torque drops to zero.
		Assert.All(wheels, w => Assert.Equal(0, w.motorTorque));
		Assert.Equal(new[] { "Accelerator1", "Brakes1", "Reverse1" }, new[] { "Accelerator", "Brakes", "Reverse" }.Select(n => TextureOf(Get(n))));
	}

	[Fact]
	public void ResetPutsCarOnLastCheckpointTurned90Degrees()
	{
		Load("Level 01");
		// The checkpoints are entered in race order, so both count and the second one becomes the
		// reset point.
		Example.Command("enter Car Checkpoint1");
		Example.Command("enter Car Checkpoint2");
		Click(100, 300);
		Transform car = Get("Car").transform, point = Get("Checkpoint2").transform;
		Assert.Equal(point.position, car.position);
		Assert.Equal(point.eulerAngles.y + 90, car.eulerAngles.y);
	}

	[Fact]
	public void ZoneSwitchesAIDriversObstacleAvoidance()
	{
		Load("Level 01");
		Example.Command("enter AICar Zone");
		Assert.True(Get("AICar").GetComponent<AIDriverController>().useObstacleAvoidance);
	}

	[Fact]
	public void GizmosDrawLinesBetweenWaypoints()
	{
		Load("Level 01");
		Example.Command("gizmos");
		Assert.Equal(2, Printed("DrawLine"));
		// Three waypoints give two lines; this one runs from the second waypoint to the third.
		Assert.Contains("DrawLine (-1000, -990, 60) (-1000, -980, 60) " + Color.magenta, output.ToString());
	}

	[Fact]
	public void GizmosMarkViewPointsOfAvoidingDrivers()
	{
		Load("Level 01");
		Example.Command("gizmos");
		Assert.Equal(1, Printed("DrawWireSphere (-2000, -999, 51) 0.1 " + Color.green));
		// The first AI car has avoidance off until the zone is entered, so no cyan mark appears
		// yet.
		Assert.Equal(0, Printed(Color.cyan.ToString()));
		Example.Command("enter AICar Zone");
		Example.Command("gizmos");
		Assert.Equal(1, Printed("DrawWireSphere (-1000, -999, 51) 0.1 " + Color.cyan));
	}

	[Fact]
	public void SplineRunsThroughTheNodes()
	{
		List<Transform> nodes = Nodes();
		// Three nodes give nine points, with the nodes themselves at indexes 0, 4 and 8.
		List<Vector3> points = SplineCalculation.NewCatmullRom(nodes, 3, false);
		Assert.Equal(9, points.Count);
		Assert.Equal(nodes[0].position, points[0]);
		Assert.Equal(new Vector3(0.4375f, -0.0625f, 0), points[2]);
		Assert.Equal(nodes[1].position, points[4]);
		Assert.Equal(nodes[2].position, points[8]);
	}

	[Fact]
	public void ObjectListHoldsPlayersThenEnergy()
	{
		Load("Level 01");
		Assert.Equal(new[] { "Car", "Energy" }, Get("Objects").GetComponent<Object_Array>().sort.Select(o => o.name));
	}

	[Fact]
	public void ObjectLeavingTheScreenIsDestroyed()
	{
		Load("Level 01");
		Example.Command("hide Prefab");
		// Destroy takes the object straight out of the engine's list.
		Assert.DoesNotContain(Engine.objects, o => o.name == "Prefab");
	}

	// The rules and error paths that the jobs rest on.

	[Fact]
	public void BrakeHoldsWhileHeldAndLetsGoTheNextStep()
	{
		Load("Level 01");
		NewDriving car = Get("Car").GetComponent<NewDriving>();
		Example.Command("press 500 100");
		Example.Command("wait 3");
		// The brake stays at 5000 through three further frames while the button is held.
		Assert.Equal(5000, car.frWheelCollider.brakeTorque);
		Example.Command("release");
		// In the release frame no pedal sets isBraking, so the car's next physics step lets both
		// brakes go.
		Assert.Equal(0, car.flWheelCollider.brakeTorque);
		Assert.Equal(0, car.frWheelCollider.brakeTorque);
	}

	[Fact]
	public void CheckpointOutOfOrderDoesNotCount()
	{
		Load("Level 01");
		Example.Command("enter Car Checkpoint2");
		Assert.Equal(0, NewDriving.count);
		Example.Command("enter Car Checkpoint1");
		// A second entry into Checkpoint1 no longer counts, because the next checkpoint in order
		// is Checkpoint2.
		Example.Command("enter Car Checkpoint1");
		Assert.Equal(1, NewDriving.count);
	}

	[Fact]
	public void ZoneLeavesCarOfAnotherTagAlone()
	{
		Load("Level 01");
		// With another tag the car no longer matches the zone's tagName.
		Get("AICar").tag = "Other";
		Example.Command("enter AICar Zone");
		Assert.False(Get("AICar").GetComponent<AIDriverController>().useObstacleAvoidance);
	}

	[Fact]
	public void WhilePlayingOnlyShownWaylinesAreDrawn()
	{
		Load("Level 01");
		ShowWayLines lines = Get("AICar").GetComponent<ShowWayLines>();
		// Called directly, the drawing methods print nothing here, while the lines are not set to
		// show.
		lines.OnDrawGizmos();
		Get("ViewPoint2").GetComponent<ViewPointBehaviour>().OnDrawGizmos();
		Assert.Equal("", output.ToString());
		lines.show = true;
		lines.OnDrawGizmos();
		Assert.Equal(2, Printed("DrawLine"));
	}

	[Fact]
	public void ViewPointIsNotMarkedWhenAvoidanceIsOff()
	{
		Load("Level 01");
		// With avoidance off, the second driver's view point is not marked either.
		Get("AICar2").GetComponent<AIDriver>().useObstacleAvoidance = false;
		Example.Command("gizmos");
		Assert.Equal(0, Printed("DrawWireSphere"));
	}

	[Fact]
	public void SplineNeedsTwoNodesAndLoopCloses()
	{
		List<Transform> nodes = Nodes();
		// A single node yields no points.
		Assert.Empty(SplineCalculation.NewCatmullRom(nodes.Take(1).ToList(), 3, false));
		List<Vector3> loop = SplineCalculation.NewCatmullRom(nodes, 3, true);
		// Closing the loop adds a fourth segment back to the first node, so nine points grow to
		// thirteen and the last one equals the first node.
		Assert.Equal(13, loop.Count);
		Assert.Equal(nodes[0].position, loop[12]);
	}
}
