/*
 * Wraps a Java-side Android object and forwards game requests to it by method name through
 * AndroidJavaObject.Call. These requests cover SDK setup, location and nearby search, device
 * identifiers, clipboard copy, photo picking, yaya room and mic control, and app metadata. A
 * lazily created singleton holds the one plugin reference that every method shares. Where a method
 * checks for a missing plugin, it returns early, or returns string.Empty when it has a string
 * result.
 */
using UnityEngine;

public class AndroidUtil : MonoBehaviour
{
	/// <summary>
	/// Java object returned by the static Instance call. The guarded methods do nothing or return
	/// string.Empty while this is null.
	/// </summary>
	private AndroidJavaObject plugin;

	/// <summary>
	/// Looks up the Java class by name and calls its static Instance method to get the plugin. The
	/// AndroidJavaClass handle is disposed by the using block, while the returned object is kept.
	/// </summary>
	private AndroidUtil ()
	{
		using (AndroidJavaClass jc = new AndroidJavaClass ("com.daltelor.xxgjs.MainWWActivity")) {
			plugin = jc.CallStatic<AndroidJavaObject> ("Instance");
		}
	}

	private static AndroidUtil instance;

	/// <summary>
	/// Builds the wrapper on the first call and hands back that same object on every later call.
	/// </summary>
	public static AndroidUtil Instance ()
	{
		if (instance == null) {
			instance = new AndroidUtil ();
		}
		return instance;
	}

	public void initOtherSdk ()
	{     
		if (plugin == null) {
			return;
		}

		plugin.Call ("initOtherSdk");
	}

	/// <summary>
	/// Makes two Java calls in order. The first sets up location with the mock flag, a GameObject
	/// name and the uid. The second sets up nearby search with the radius, time range, its own
	/// GameObject name, the same uid and the limit count.
	/// </summary>
	public void initAMAP (bool bMockEnable, string locationGameObject, int nearbyRadius, int nearbyTimeRange, string nearbyGameObject, string uid, int limitcount)
	{
		Debug.Log ("=======plugin===" + plugin);     
		if (plugin == null) {
			return;
		}

		// 定位
		plugin.Call ("initLocation", bMockEnable, locationGameObject, uid);

		// 附近坐标
		plugin.Call ("initNearby", nearbyRadius, nearbyTimeRange, nearbyGameObject, uid, limitcount);
	}

	// 获取客户端标识
	public string getIMEI ()
	{
		if (plugin == null) {
			return string.Empty;
		}

		// The string must match the Java method name exactly. The result is logged before it is
		// returned.
		string jstrResult = plugin.Call<string> ("getIMEI");
		Debug.Log ("imei " + jstrResult);
		return jstrResult;
	}

	// 双卡
	public string getIMEI2 ()
	{
		if (plugin == null) {
			return string.Empty;
		}

		string jstrResult = plugin.Call<string> ("getIMEI2");
		Debug.Log ("imei2 " + jstrResult);
		return jstrResult;
	}

	// 获取手机品牌
	public string getPhoneBrand ()
	{
		if (plugin == null) {
			return string.Empty;
		}

		string jstrResult = plugin.Call<string> ("getPhoneBrand");
		Debug.Log ("Brand " + jstrResult);
		return jstrResult;
	}

	// 开始定位
	public void startLocation ()
	{     
		if (plugin == null) {
			return;
		}

		plugin.Call ("startLocation");
	}

	// 复制UID
	public void CopyMyUid (string _text)
	{     
		if (plugin == null) {
			return;
		}

		// The Java method is named CopyMyUidTo, not CopyMyUid.
		plugin.Call ("CopyMyUidTo", _text);
	}

	// 搜索附近
	public void startSearchNearby ()
	{
		Debug.Log ("startSearchNearby======");     
		if (plugin == null) {
			return;
		}

		plugin.Call ("startSearchNearby");
	}

	// 获取地址
	public string getAddress ()
	{
		if (plugin == null) {
			return string.Empty;
		}

		// The Java getters carry a Str prefix, so getAddress maps to getStrAddress.
		return plugin.Call<string> ("getStrAddress");
	}

	// 获取国家
	public string getCountry ()
	{
		if (plugin == null) {
			return string.Empty;
		}

		return plugin.Call<string> ("getStrCountry");
	}

	// 获取省份
	public string getProvince ()
	{
		if (plugin == null) {
			return string.Empty;
		}

		return plugin.Call<string> ("getStrProvince");
	}

	// 获取城市
	public string getCity ()
	{
		if (plugin == null) {
			return string.Empty;
		}

		return plugin.Call<string> ("getStrCity");
	}

	// 获取邮编
	public string getCityCode ()
	{
		if (plugin == null) {
			return string.Empty;
		}

		return plugin.Call<string> ("getStrCityCode");
	}

	// 搜索回调
	public void nearbyCallback (string strNearbyInfo)
	{     
		if (plugin == null) {
			return;
		}
	}

	// 设置回调，拍照发送
	public void setTakePhoto (string _str, string _sign)
	{ 
		plugin.Call ("TakePhotoChoose", _str, _sign);
	}

	// 设置回调，相册发送
	public void setTakePick (string _str, string _sign)
	{ 
		plugin.Call ("TakePickChoose", _str, _sign);
	}

	//登录房间
	public void yaya_loginRoom (string roomId, string objName)
	{ 
		plugin.Call ("yayaLoginRoom", roomId, objName); 
	}

	//关闭房间
	public void yaya_quitRoom (string roomId)
	{ 
		plugin.Call ("yayaQuitRoom", roomId);
	}

	//打开麦克
	public void yaya_micUp ()
	{
		plugin.Call ("yayaMicUp");
	}

	//关闭麦克
	public void yaya_micDown ()
	{
		plugin.Call ("yayaMicDown");
	}

	//禁言麦克
	public void yaya_jinyan (string uid)
	{
		plugin.Call ("yayaJinyan", uid);
	}

	/// <summary>
	/// 获取设备信息
	/// </summary>
	public string getPhoneInfo ()
	{
		string jstrResult = plugin.Call<string> ("getPhoneInfo");
		Debug.Log ("设备信息：" + jstrResult);
		return jstrResult;
	}

	/// <summary>
	/// 获取应用版本
	/// </summary>
	public string getVersionName ()
	{
		string jstrResult = plugin.Call<string> ("getVersionName");
		Debug.Log ("版本号：" + jstrResult);
		return jstrResult;
	}

	/// <summary>
	/// 获取渠道标识
	/// </summary>
	public string getMetaData (string key)
	{
		// The key is passed through to Java, and the log line pairs the key with its value.
		string jstrResult = plugin.Call<string> ("getMetaData", key);
		Debug.Log (key + "：" + jstrResult);
		return jstrResult;
	}
}
