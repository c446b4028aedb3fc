// Stand-in for Unity's Java bridge: finds a class by its Java name among the .NET stand-ins for
// the Android side (stubs/Android.cs) and calls methods and reads fields on them by reflection.
using System;

namespace UnityEngine {
	public class AndroidJavaObject : IDisposable {
		object obj;
		Type type;
		internal AndroidJavaObject(object obj, Type type) {
			this.obj = obj;
			this.type = type;
		}
		public T Call<T>(string methodName, params object[] args) => wrap<T>(type.GetMethod(methodName).Invoke(obj, args));
		public T Get<T>(string fieldName) => wrap<T>(type.GetField(fieldName).GetValue(obj));
		public T GetStatic<T>(string fieldName) => wrap<T>(type.GetField(fieldName).GetValue(null));
		public void Dispose() { obj = null; type = null; }
		static T wrap<T>(object o) {
			if (typeof(T) == typeof(AndroidJavaObject)) return (T)(object)new AndroidJavaObject(o, o.GetType());
			return (T)o;
		}
	}

	public class AndroidJavaClass : AndroidJavaObject {
		public AndroidJavaClass(string className) : base(null, Type.GetType(className, true)) {}
	}
}
