// Stand-in for the Android device that Unity's Java bridge reaches: the current activity (its own
// application context), its package manager and the packages a caller installs.
using System.Collections.Generic;

namespace com.unity3d.player {
	public class UnityPlayer {
		public static android.app.Activity currentActivity = new android.app.Activity();
	}
}

namespace android.app {
	public class Activity {
		public string packageName;
		public content.pm.PackageManager packageManager = new content.pm.PackageManager();
		public Activity getApplicationContext() => this;
		public content.pm.PackageManager getPackageManager() => packageManager;
		public string getPackageName() => packageName;
	}
}

namespace android.content.pm {
	public class PackageManager {
		public static int GET_ACTIVITIES = 1;
		public Dictionary<string, PackageInfo> installed = new Dictionary<string, PackageInfo>();
		public PackageInfo getPackageInfo(string packageName, int flags) => installed[packageName];
	}
	public class PackageInfo {
		public string versionName;
	}
}
