/*
 * Helper methods for a 720×1280 screen: coordinate conversion, alpha, scale and anchored-position
 * access for UI elements, recursive child lookup by name, Unix-time conversion and reading the app
 * version name. The UI helpers look up the component they need on the passed GameObject at every
 * call and keep no state. The version lookup calls into Android Java only when running on Android.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System;

public class MyBehaviour : MonoBehaviour {
	public const float SCREEN_W = 720;
	public const float SCREEN_H = 1280;
	/// <summary>
	/// Set to nine hours past midnight UTC yet marked Utc, so every FromUnixTime result carries
	/// that fixed offset.
	/// </summary>
	public static readonly DateTime UnixEpoch = new DateTime(1970, 1, 1, 9, 0, 0, DateTimeKind.Utc);


    public static DateTime FromUnixTime(long unixTime)
    {
        return UnixEpoch.AddSeconds(unixTime);
    }
	/// <summary>
	/// Coroutine that sets the spinner style, starts the platform activity indicator, then yields
	/// once before ending.
	/// </summary>
	IEnumerator NetworkLoad(){
		Handheld.SetActivityIndicatorStyle (AndroidActivityIndicatorStyle.InversedLarge);
		Handheld.StartActivityIndicator ();
		yield return new WaitForSeconds (0);
	}


	// デバッグログ
	public void println(string _str){
		Debug.Log(_str);
	}


	/// <summary>
	/// Turns a centre-origin x into a left-origin x, e.g. -360 gives 0 and 0 gives 360.
	/// </summary>
	public float P2TX(float _x){
		return _x + 360;
	}

	/// <summary>
	/// Turns a centre-origin, upward y into a top-origin, downward y: 0 gives 1280-640=640, and 100
	/// gives 540.
	/// </summary>
	public float P2TY(float _y){
		return SCREEN_H - (_y + 640);
	}

	public void alpha(GameObject obj, float alpha){
		Image image = obj.GetComponent<Image>();
		// Color is a struct, so the edited copy must be assigned back for the change to take
		// effect.
		Color color = image.color;
		color.a = alpha;
		image.color = color;
	}

	public float alpha(GameObject obj){
		Image image = obj.GetComponent<Image>();
		return image.color.a;
	}

	public void scale(GameObject obj, Vector3 sc){
		Image image = obj.GetComponent<Image>();
		image.rectTransform.localScale = sc;
	}

	public void scale_rect(GameObject obj, float sc){
		RectTransform r = obj.GetComponent<RectTransform>();
		Vector3 rs = r.localScale;
		rs.x = sc;
		rs.y = sc;
		rs.z = sc;
		r.localScale = rs;
	}
	public void scale_rect(GameObject obj, float scx,float scy){
		RectTransform r = obj.GetComponent<RectTransform>();
		Vector3 rs = r.localScale;
		rs.x = scx;
		rs.y = scy;
		// z takes the x factor, so (2, 3) yields (2, 3, 2).
		rs.z = scx;
		r.localScale = rs;
	}
	public void scale(GameObject obj, float sc){
		Image image = obj.GetComponent<Image>();
		Vector3 t = image.rectTransform.localScale;
		t.x = sc;
		t.y = sc;
		t.z = sc;
		image.rectTransform.localScale = t;
	}

	public Vector3 scale(GameObject obj){
		Image image = obj.GetComponent<Image>();
		return image.rectTransform.localScale;
	}

	public void position(GameObject obj, float x,float y){
		Image image = obj.GetComponent<Image>();
		// Objects without an Image are left untouched; the getter below returns Vector2.zero in
		// that case.
		if(image) {
			RectTransform transform = image.rectTransform;
			Vector2 pos = transform.anchoredPosition;
			pos.x = x;
			pos.y = y;
			transform.anchoredPosition = pos;
		}
	}
	public void position_rect(GameObject obj, float x,float y){
		RectTransform transform = obj.GetComponent<RectTransform>();
		Vector2 pos = transform.anchoredPosition;
		pos.x = x;
		pos.y = y;
		transform.anchoredPosition = pos;
	}
	public void positionRaw(GameObject obj, float x,float y){
		RawImage image = obj.GetComponent<RawImage>();
		if(image) {
			RectTransform transform = image.rectTransform;
			Vector2 pos = transform.anchoredPosition;
			pos.x = x;
			pos.y = y;
			transform.anchoredPosition = pos;
		}
	}
	public Vector2 position(GameObject obj){
		Image image = obj.GetComponent<Image>();
		if(image) {
			return image.rectTransform.anchoredPosition;
		}
		return Vector2.zero;
	}
	/// <summary>
	/// Depth-first, pre-order search of descendants, not t itself; returns the first match or null
	/// when none is found.
	/// </summary>
	protected Transform GetTransformFromName(Transform t, string name = "") {
		var transform = default(Transform);
		var parent = t;
		if (parent.childCount > 0) {
			// 子を調査
			foreach (Transform c in parent) {
		      if (c.name == name) {
				Debug.Log("発見:" + c.name);
		        return c;
		      }
		      // 子に探しているオブジェクトがいたら、その子を返す。
		      transform = GetTransformFromName(c, name);
		      if (transform) {
		        return transform;
		      }
		    }
		}
		return transform;
	}

    public string GetAppVersionName()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            using AndroidJavaObject info = GetPackageInfo();
            return info.Get<string>("versionName");
        }

        // On every non-Android platform this fixed string is returned.
        return "16";
    }

    private AndroidJavaObject GetPackageInfo()
    {
        using AndroidJavaClass jUnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        // アプリケーションコンテキスト取得
        using AndroidJavaObject currentActivity = jUnityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
        using AndroidJavaObject currentApplicationContext = currentActivity.Call<AndroidJavaObject>("getApplicationContext");
        // パッケージマネージャー取得
        using AndroidJavaObject packageManager = currentApplicationContext.Call<AndroidJavaObject>("getPackageManager");
        // パッケージ情報取得
        return packageManager.Call<AndroidJavaObject>("getPackageInfo", currentApplicationContext.Call<string>("getPackageName"), packageManager.GetStatic<int>("GET_ACTIVITIES"));
    }


}
