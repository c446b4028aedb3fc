// Does the engine's part: builds a small screen on the stand-ins, starts the scripts and calls the
// helpers as a screen would.
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using com.unity3d.player;
using android.content.pm;

/// <summary>
/// Subclasses MyBehaviour only to give Main a way to call GetTransformFromName from outside the
/// class.
/// </summary>
class Screen : MyBehaviour {
	public Transform find(Transform t, string name) { return GetTransformFromName(t, name); }
}

static class Program {
	/// <summary>
	/// The RectTransform takes the place of the plain Transform, so Image and RawImage can cast to
	/// it, and parenting puts the object where find can reach it.
	/// </summary>
	static GameObject ui(string name, GameObject parent) {
		GameObject obj = new GameObject(name);
		obj.AddComponent<RectTransform>();
		obj.transform.SetParent(parent.transform);
		return obj;
	}

	static void Main() {
		GameObject head = new GameObject("head");
		head.AddComponent<CardboardHead>();
		camera cam = new GameObject("camera").AddComponent<camera>();
		cam.tt = head;
		BindingFlags hidden = BindingFlags.NonPublic | BindingFlags.Instance;
		// Start isn't public and no player loop runs, so it is invoked by reflection, after tt is
		// set.
		typeof(camera).GetMethod("Start", hidden).Invoke(cam, null);

		GameObject canvas = new GameObject("canvas");
		Screen screen = canvas.AddComponent<Screen>();
		GameObject image = ui("image", canvas);
		image.AddComponent<Image>();
		GameObject raw = ui("raw", canvas);
		raw.AddComponent<RawImage>();

		screen.println("camera's head: " + typeof(camera).GetField("head", hidden).GetValue(cam));
		screen.println("FromUnixTime(0): " + MyBehaviour.FromUnixTime(0).ToString("o") + ", P2TY(-640): " + screen.P2TY(-640));
		screen.alpha(image, 0.5f);
		screen.scale(image, new Vector3(1, 2, 3));
		// One number sets all three axes and overrides the (1, 2, 3) set above, so y prints 2.
		screen.scale(image, 2);
		screen.println("alpha, scale: " + screen.alpha(image) + " " + screen.scale(image).y);
		screen.scale_rect(image, 5);
		screen.scale_rect(raw, 3, 4);
		screen.position_rect(image, 1, 2);
		screen.position(image, 10, 20);
		screen.positionRaw(raw, 30, 40);
		screen.println("scale_rect z, position y: " + raw.transform.localScale.z + " " + screen.position(image).y);
		screen.println("found: " + screen.find(canvas.transform, "raw").name);

		// Platform still holds its default, LinuxPlayer, so this call takes the non-Android
		// branch.
		screen.println("version name: " + screen.GetAppVersionName());
		Application.platform = RuntimePlatform.Android;
		// getPackageInfo indexes the installed dictionary, so this package name must also be
		// registered below, or the next call throws KeyNotFoundException.
		UnityPlayer.currentActivity.packageName = "com.example.screen";
		UnityPlayer.currentActivity.packageManager.installed["com.example.screen"] = new PackageInfo { versionName = "1.2.3" };
		screen.println("version name on Android: " + screen.GetAppVersionName());
	}
}
