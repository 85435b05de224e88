// Stand-in for the Unity engine's Android bridge (UnityEngine.AndroidJavaClass/Object): the device
// is not here. Application.platform is never Android, so these are never reached; they only compile.
using System;

namespace UnityEngine
{
    public class AndroidJavaObject : IDisposable
    {
        public AndroidJavaObject(string className, params object[] args) => throw new PlatformNotSupportedException();
        public T Call<T>(string method, params object[] args) => throw new PlatformNotSupportedException();
        public void Call(string method, params object[] args) => throw new PlatformNotSupportedException();
        public T GetStatic<T>(string field) => throw new PlatformNotSupportedException();
        public T CallStatic<T>(string method, params object[] args) => throw new PlatformNotSupportedException();
        public void CallStatic(string method, params object[] args) => throw new PlatformNotSupportedException();
        public void Dispose() { }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }
}
