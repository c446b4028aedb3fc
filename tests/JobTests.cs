using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Some tests change the console or the platform.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JobTests {
	class Screen : MyBehaviour {
		public Transform find(Transform t, string name) { return GetTransformFromName(t, name); }
	}

	/// <summary>
	/// xUnit builds a new JobTests for each test, so each test gets its own Screen.
	/// </summary>
	Screen screen = new GameObject("screen").AddComponent<Screen>();

	/// <summary>
	/// RectTransform goes in before T and replaces the plain Transform, so the Graphic's
	/// rectTransform cast succeeds.
	/// </summary>
	static GameObject ui<T>() where T : Component, new() {
		GameObject obj = new GameObject("ui");
		obj.AddComponent<RectTransform>();
		obj.AddComponent<T>();
		return obj;
	}

	[Fact]
	public void CameraTakesTheHeadOfItsTarget() {
		BindingFlags hidden = BindingFlags.NonPublic | BindingFlags.Instance;
		// Runs once with a CardboardHead on the target and once without, where Start must leave
		// head null.
		foreach (bool withHead in new[] { true, false }) {
			GameObject target = new GameObject("head");
			CardboardHead head = withHead ? target.AddComponent<CardboardHead>() : null;
			camera cam = new GameObject("camera").AddComponent<camera>();
			cam.tt = target;
			typeof(camera).GetMethod("Start", hidden).Invoke(cam, null);
			Assert.Same(head, typeof(camera).GetField("head", hidden).GetValue(cam));
		}
	}

	[Fact]
	public void FromUnixTime() {
		DateTime t = MyBehaviour.FromUnixTime(86400);
		// One day past the epoch is expected to read 09:00 on 2 January, still marked Utc.
		Assert.Equal(new DateTime(1970, 1, 2, 9, 0, 0), t);
		Assert.Equal(DateTimeKind.Utc, t.Kind);
		// About 9.2e15 seconds lies far beyond year 9999, so the conversion must throw.
		Assert.Throws<ArgumentOutOfRangeException>(() => MyBehaviour.FromUnixTime(long.MaxValue / 1000));
	}

	[Fact]
	public void PrintlnLogsALine() {
		TextWriter was = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		screen.println("hello");
		Console.SetOut(was);
		Assert.Equal("hello" + Environment.NewLine, output.ToString());
	}

	[Fact]
	public void CentreOriginToTopLeft() {
		// Positions are measured from the centre: x -360 maps to 0 and y -640 maps to 1280.
		Assert.Equal(0, screen.P2TX(-360));
		Assert.Equal(1280, screen.P2TY(-640));
	}

	[Fact]
	public void AlphaKeepsTheOtherChannels() {
		GameObject obj = ui<Image>();
		screen.alpha(obj, 0.5f);
		Assert.Equal(0.5f, screen.alpha(obj));
		Assert.Equal(new Color(1, 1, 1, 0.5f), obj.GetComponent<Image>().color);
	}

	[Fact]
	public void ScaleAndScaleRect() {
		GameObject obj = ui<Image>();
		screen.scale(obj, new Vector3(1, 2, 3));
		Assert.Equal(new Vector3(1, 2, 3), screen.scale(obj));
		screen.scale(obj, 4);
		Assert.Equal(new Vector3(4, 4, 4), screen.scale(obj));
		screen.scale_rect(obj, 2);
		Assert.Equal(new Vector3(2, 2, 2), obj.transform.localScale);
		screen.scale_rect(obj, 3, 4);
		// z comes out as 3, not the 2 left by the previous call.
		Assert.Equal(new Vector3(3, 4, 3), obj.transform.localScale);
	}

	[Fact]
	public void PositionSkipsWithoutAnImage() {
		GameObject image = ui<Image>(), raw = ui<RawImage>();
		screen.position(image, 10, 20);
		Assert.Equal(new Vector2(10, 20), screen.position(image));
		screen.position_rect(image, 50, 60);
		Assert.Equal(new Vector2(50, 60), screen.position(image));
		screen.positionRaw(raw, 30, 40);
		// raw has no Image, so position leaves the anchoredPosition that positionRaw set, and
		// reading it back gives zero.
		screen.position(raw, 10, 20);
		Assert.Equal(new Vector2(30, 40), raw.GetComponent<RectTransform>().anchoredPosition);
		Assert.Equal(Vector2.zero, screen.position(raw));
	}

	[Fact]
	public void GetTransformFromNameSearchesDepthFirst() {
		Transform root = new GameObject("x").transform, a = new GameObject("a").transform;
		Transform deep = new GameObject("x").transform, late = new GameObject("x").transform;
		a.SetParent(root);
		deep.SetParent(a);
		late.SetParent(root);
		// root is named x but is never matched; deep, under the earlier child a, is found before
		// late.
		Assert.Same(deep, screen.find(root, "x"));
		Assert.Null(screen.find(root, "none"));
		Assert.Null(screen.find(a, "a"));
	}

	[Fact]
	public void VersionNameOnAndroidAndElsewhere() {
		Assert.Equal("16", screen.GetAppVersionName());
		var activity = com.unity3d.player.UnityPlayer.currentActivity;
		activity.packageName = "com.example.test";
		activity.packageManager.installed["com.example.test"] = new android.content.pm.PackageInfo { versionName = "2.0.1" };
		Application.platform = RuntimePlatform.Android;
		try {
			Assert.Equal("2.0.1", screen.GetAppVersionName());
		} finally {
			// Reset in finally, so a failed assertion can't leave later tests on the Android
			// branch.
			Application.platform = default(RuntimePlatform);
		}
	}
}
