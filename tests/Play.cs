using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The scripts share static state (Runner_Attribute, PlayerPrefs, the live objects): one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test launches the game as example/ does, with a PlayerPrefs file of its own, and plays it by typed taps.</summary>
public abstract class Play : IDisposable {
	protected Play () {
		PlayerPrefs.FilePath = Path.Combine(Path.GetTempPath(), "prefs-" + Guid.NewGuid() + ".txt");
	}

	public void Dispose () {
		File.Delete(PlayerPrefs.FilePath);
	}

	/// <summary>A launch reads the saved PlayerPrefs anew.</summary>
	protected static void Launch (int width = 1280, int height = 720) {
		PlayerPrefs.FilePath = PlayerPrefs.FilePath;
		Program.Start(width, height);
	}

	/// <summary>Starts a game from the menu, every track section on its flat layout 1.</summary>
	protected static void StartGame (int width = 1280, int height = 720) {
		Launch(width, height);
		Do("click Start");
		Do("wait 4.1");
		for (int plan = 1; plan <= 5; plan++)
			Layout(plan, 1);
	}

	protected static string Do (string command) {
		return Program.Command(command);
	}

	protected static void Save (string key, int value) {
		PlayerPrefs.SetInt(key, value);
		PlayerPrefs.Save();
	}

	protected static GameObject Obj (string name) {
		return Host.Objects.First(go => go.name == name);
	}

	protected static T Get<T> (string name) where T : Component {
		return Obj(name).GetComponent<T>();
	}

	protected static Transform Runner { get { return Obj("run_0").transform; } }

	protected static Transform Camera { get { return Obj("Box_AddCamera").transform; } }

	/// <summary>Shows layout v of that track section and hides its others.</summary>
	protected static void Layout (int plan, int v) {
		GameObject[] layouts = Get<plan2_random>("plan" + plan).thisPlan_child;
		for (int i = 0; i < layouts.Length; i++)
			layouts[i].SetActive(i == v - 1);
	}

	/// <summary>The enemy of that section's layout 3, put on the ground just ahead of the runner.</summary>
	protected static GameObject Enemy (int plan, float ahead) {
		Layout(plan, 3);
		GameObject enemy = Obj("plan" + plan + "map_03").transform.FindChild("enemy").gameObject;
		enemy.transform.position = new Vector3(Runner.position.x + ahead, 0.4f, 0);
		return enemy;
	}

	/// <summary>The runner falls below the track.</summary>
	protected static void Die () {
		Runner.position = new Vector3(Runner.position.x, -4, 0);
		Do("wait 0.1");
		Assert.True(Runner_Attribute.Runner_is_dealth);
	}
}
