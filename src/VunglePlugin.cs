/*
 * Static bridge from Unity to Java methods on the current Android activity, which is looked up
 * from com.unity3d.player.UnityPlayer afresh on every call. Each method forwards its arguments to
 * a named method on that activity, and the activity's own code does the work. Every name used here
 * must exist on the activity with matching parameter types. VungleInit sends only the GameObject's
 * name, not the object itself.
 */
using UnityEngine;

public class VunglePlugin : MonoBehaviour
{
	public static void VungleInit(string ID , GameObject gameobjectname)
	{
		// These lookups need an Android player with a running JVM; AndroidJavaClass does not reach
		// Java on other platforms.
		AndroidJavaClass androidJavaClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject androidJavaObject = androidJavaClass.GetStatic<AndroidJavaObject>("currentActivity");
		// Only the name string crosses to Java, packed with the ID into an object array in this
		// order.
		androidJavaObject.Call("ADInit",new object[]{ ID ,gameobjectname.name});
	}
	
	
	public static void VungleShow()
	{
		AndroidJavaClass androidJavaClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject androidJavaObject = androidJavaClass.GetStatic<AndroidJavaObject>("currentActivity");
		androidJavaObject.Call("ADShow");
	}
	
	
	public static void VungleShowIncentivized(bool ShowCloseButton, string Username)
	{
		AndroidJavaClass androidJavaClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject androidJavaObject = androidJavaClass.GetStatic<AndroidJavaObject>("currentActivity");
		// The boxed bool and string become Java Boolean and String, and the activity method's
		// signature must match them or the call fails at runtime.
		androidJavaObject.Call("ADIncentivized",new object[]{ ShowCloseButton,Username});
	}
	
	
	public static void VungleShowIncentivized2(bool ShowCloseButton)
	{
		AndroidJavaClass androidJavaClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject androidJavaObject = androidJavaClass.GetStatic<AndroidJavaObject>("currentActivity");
		androidJavaObject.Call("ADIncentivized2",new object[]{ ShowCloseButton});
	}
	
	
	public static void Toast(string Message)
	{
		AndroidJavaClass androidJavaClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject androidJavaObject = androidJavaClass.GetStatic<AndroidJavaObject>("currentActivity");
		androidJavaObject.Call("DoToast",new object[]{ Message});
	}
	
	
	public static void SetSoundEnabled(bool TrueOrFalse)
	{
		AndroidJavaClass androidJavaClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject androidJavaObject = androidJavaClass.GetStatic<AndroidJavaObject>("currentActivity");
		androidJavaObject.Call("SetSound",new object[]{ TrueOrFalse});
	}
	
	
	public static void setAutoRotation(bool shouldAutoRotate)
	{
		AndroidJavaClass androidJavaClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject androidJavaObject = androidJavaClass.GetStatic<AndroidJavaObject>("currentActivity");
		androidJavaObject.Call("setAutoRotation",new object[]{shouldAutoRotate});
	}
	
	
	public static bool isAdAvailable()
	{
		AndroidJavaClass androidJavaClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject androidJavaObject = androidJavaClass.GetStatic<AndroidJavaObject>("currentActivity");
		// CallStatic on the activity instance resolves against the activity's class, so
		// isAdAvailable must be declared static there; its bool is returned unchanged.
		return androidJavaObject.CallStatic<bool>("isAdAvailable");
	}
}
