/*
 * Holds static helpers for web and platform tasks: uploading a JPEG to an image host, sending form
 * posts, checking connectivity, looking up IP addresses, opening share pages in the browser, and
 * calling Java methods on the current Android activity. An upload is split in two. uploadImage
 * stores the request and both callbacks in static fields and sets uploading.
 * call_in_Update_function_uploadImage must then be called every frame to poll that request and
 * report the link or the error once. Only one upload can be tracked at a time.
 */
using System;
using System.Collections;
using System.Net;
using UnityEngine;
using System.IO;
using Boo.Lang;

public static class WebUtility{
	
	public static bool uploading = false;
	//Upload file to URL
	public static WWW UploadFile_www;
	public static ICallable onFinish_func;
	public static ICallable onError_func;
	
	/// <summary>
	/// Does nothing until uploadImage has set uploading. On each call it polls the shared request
	/// and clears uploading once the request succeeds or fails, so each callback fires at most once
	/// per upload.
	/// </summary>
	public static void call_in_Update_function_uploadImage()
	{
		if (uploading) {
			if (UploadFile_www.isDone == true && UploadFile_www.error == null) {
				uploading = false;
				string result;
				result = UploadFile_www.text;
				// The reply is a page of text. The image link is cut out from between the bracket
				// markers that follow the first occurrence of this marker string.
				if (result.Contains("[/IMG][/URL]\" />"))
				{
					try{
					result = result.Substring(result.IndexOf("[/IMG][/URL]\" />")+15);
					int start = result.IndexOf("[IMG]http://")+5;
					result = result.Substring(start,result.IndexOf("[/IMG][/URL]\" />")-start);
					Debug.Log("upload done:"+result);
					if(onFinish_func != null)
						onFinish_func.Call(new object[] { result });
						}
						catch(Exception)
						{
						if(onError_func != null)
						onError_func.Call(new object[] { "Ошибка: результат загрузки на хостинг не содержит ссылки на картинку..." });
						}
					}
					else
					{
					if(onError_func != null)
						onError_func.Call(new object[] { "Ошибка: результат загрузки на хостинг не содержит ссылки на картинку." });
					}
			}
			// This check runs on every poll, whether or not the request is done, so a network
			// error ends the upload through onError.
			if (UploadFile_www.error != null) {
				Debug.Log("Error during upload: "+UploadFile_www.error);
				if(onError_func != null)
					onError_func.Call(new object[] { UploadFile_www.error });
				uploading = false;
			}
		}
	}
	
	
	/// <summary>
	/// Encodes the texture as JPEG at quality 90 and starts the upload, but returns before it
	/// completes. Only what_hosting 0 sets a URL and form fields. The new request and callbacks
	/// replace any upload still running.
	/// </summary>
	public static void uploadImage (Texture2D tex, int what_hosting, ICallable onFinish_func1, ICallable onError_func1 ){
		byte[] bytes = tex.EncodeToJPG(90);
		var form = new WWWForm();
		WebUtility.onFinish_func = onFinish_func1;
		WebUtility.onError_func=onError_func1;
		string URL = null;
		if(what_hosting == 0)
		{
				URL = "http://hostingkartinok.com/process.php";
				form.AddBinaryData("image_1",bytes, "HousePlan3D.jpg", "text/plain");
				form.AddField( "watermark", "0");
				form.AddField( "tojpeg", "0" );
				form.AddField( "jpeg_quality", "90" );
				
				form.AddField( "resize", "0");
				form.AddField( "resize_to", "600");
				form.AddField( "upload_type", "standard");
		}
		
		WebUtility.UploadFile_www = new WWW( URL, form );
		// Set only after the request exists, so the polling method never reads a null request
		// while uploading is true.
		WebUtility.uploading = true;
	}
	
	
	/// <summary>
	/// Pairs names[i] with values[i]. values needs at least as many entries as names, and any extra
	/// values are ignored. The returned request is not awaited here.
	/// </summary>
	public static WWW send_POST_Request_WithoutReturn(string URL, string[] names, string[] values){
				var form = new WWWForm();
				for(int i = 0; i < names.Length;i++)
				form.AddField(names[i], values[i]);
					return new WWW( URL, form );
	}
	
	//ФУНКЦИЯ ОПРЕДЕЛЯЮЩАЯ ПОДКЛЮЧЕННОСТЬ
	public static bool checkInternetConnection() {
	    // Makes a blocking request on the calling thread. It returns true only when the reply
	    // carries at least one header. Any exception, such as no network or a timeout, gives
	    // false, and the finally block disposes whatever was opened.
	    WebClient client = null;
	    Stream stream = null;
	    try{
	        client = new WebClient();
	        stream = client.OpenRead("http://www.google.com");
	        return (client.ResponseHeaders != null && client.ResponseHeaders.Count > 0);
	    } catch(Exception){
	        return false;
	    } finally {
	        if (client != null)
	            client.Dispose();
	        if (stream != null)
	            stream.Dispose();
	    }
	}
	
	
	/// <summary>
	/// Same as the four-argument overload with an empty image URL, so no image parameter is added.
	/// </summary>
	public static void smartSharing (string service_name, string url_Or_Text, string title) {
		smartSharing(service_name,url_Or_Text, title, "");
	}

	public static void smartSharing (string service_name, string url_Or_Text, string title, string image_url) {
		// An empty image_url adds nothing to the query. Any other value becomes an escaped
		// "&image=" parameter.
		if(image_url != "")
			image_url="&image="+WWW.EscapeURL(image_url);
		Application.OpenURL("http://share.yandex.ru/go.xml?service="+service_name+"&url="+WWW.EscapeURL(url_Or_Text)+"&title="+WWW.EscapeURL(title)+image_url);
	}
	
	
	//Функция для автоматической публикации ссылки без предварительного сохранинея в буфер обмена
	public static void shareLinkOnFacebook(object link) {
	Application.OpenURL("https://www.facebook.com/sharer/sharer.php?u=" + Uri.EscapeUriString((string)link));
	}
	//Функция для автоматической публикации ссылки без предварительного сохранинея в буфер обмена
	public static void shareLinkOnTwitter(object link) {
	Application.OpenURL("http://twitter.com/intent/tweet?text=" + Uri.EscapeUriString((string)link));
	}
	//Функция для автоматической публикации ссылки без предварительного сохранинея в буфер обмена
	public static void shareLinkOnTwitterAsStatus(object link) {
	Application.OpenURL("http://twitter.com/home?status=" + Uri.EscapeUriString((string)link));
}
	
	//Функция для автоматической публикации ссылки без предварительного сохранинея в буфер обмена
	public static void shareLinkOnGooglePlus(object link) {
		Application.OpenURL("https://plus.google.com/share?url=" + Uri.EscapeUriString((string)link));
		}
	//Функция для автоматической публикации ссылки без предварительного сохранинея в буфер обмена
	public static void sharePostOnTwitter(string textToDisplay) {
	Application.OpenURL("http://twitter.com/intent/tweet?text=" + WWW.EscapeURL(textToDisplay));
	}
	
	
	//Открыть приложение гугл плей со страницы приложения
	public static void gotoApplicationGooglePlayPage(string packageName) {
	// Opens the Play Store page through the market scheme, so this works only where that scheme
	// has a handler.
	Application.OpenURL("market://details?id=" + packageName + "/");
	}
	
	
	//Выгрузить картинку на фэйсбук
	public static void ShareToFacebookApp(string linkParameter, string nameParameter, string captionParameter, string descriptionParameter, string pictureParameter, string redirectParameter){
			string app_id;
			app_id = "YOUR_FACEBOOK_APP_ID";
			string url;
			url = "http://www.facebook.com/dialog/feed";
			Application.OpenURL(url+
			        "?app_id=" + app_id +
			        "&link=" + WWW.EscapeURL(linkParameter) +
			        "&name=" + WWW.EscapeURL(nameParameter) +
			        "&caption=" + WWW.EscapeURL(captionParameter) +
			        "&description=" + WWW.EscapeURL(descriptionParameter) +
			        "&picture=" + WWW.EscapeURL(pictureParameter) +
			        "&redirect_uri=" + WWW.EscapeURL(redirectParameter));
        }
	

	//Получить IP-адрес текущей машины
	//function to get local ip-address without use of Unity Functions.
	//might be useful because Unity's Network.player.ip is still not working
	public static string getIpAddress(){
  // Stays loopback if the DNS lookup throws or returns no addresses. Otherwise the loop keeps
  // overwriting it, so the last address in the list is returned.
  IPAddress ipAddress = IPAddress.Loopback; //default is used
  try{
    var hostName = Dns.GetHostName();
    IPHostEntry ipHostInfo = Dns.GetHostEntry (hostName);
    foreach (IPAddress address in ipHostInfo.AddressList)
      ipAddress = address;
   }
    catch(Exception e){
      Console.WriteLine("TNTools.LocalAddress: " + e.Message);
    }
    return ipAddress != null ? ipAddress.ToString() : null;
  }


	/// <summary>
	/// Holds mixed types: three IPAddress objects, then the host's addresses as strings.
	/// </summary>
	public static ArrayList getAllIpAddresses(){
  		var ipAddressesInTheSystem = new ArrayList();
		ipAddressesInTheSystem.Add(IPAddress.Loopback);
		ipAddressesInTheSystem.Add(IPAddress.Broadcast);
		ipAddressesInTheSystem.Add(IPAddress.Any);
  		// If the lookup fails, the list still holds the three fixed addresses.
  		try{
    	var hostName = Dns.GetHostName();
    	IPHostEntry ipHostInfo = Dns.GetHostEntry (hostName);
    	foreach (IPAddress ipAddress in ipHostInfo.AddressList)
       		ipAddressesInTheSystem.Add(ipAddress.ToString());
   		}
    		catch(Exception e){
      Console.WriteLine("TNTools.LocalAddress: " + e.Message);
    		}
    return ipAddressesInTheSystem;
}
		
/// <summary>
/// Coroutine, so it must go through StartCoroutine. Takes the text after the first colon up to the
/// next "&lt;", leading space included; a reply without "&lt;" (a failed request too) calls nothing.
/// </summary>
public static IEnumerator checkInternetIP(ICallable func) {
  Debug.Log("checkInternetIP");
  
  WWW myExtIPWWW = new WWW ("http://checkip.dyndns.org");
  if (myExtIPWWW == null) yield break;
  yield return myExtIPWWW;
  Debug.Log("myExtIPWWW.data:"+myExtIPWWW.data);
  Debug.Log("myExtIPWWW.error:"+myExtIPWWW.error);
  string myExtIP = myExtIPWWW.data;
  myExtIP = myExtIP.Substring(myExtIP.IndexOf(":")+1);
  if (myExtIP.IndexOf("<") < 0) yield break;
  myExtIP = myExtIP.Substring(0,myExtIP.IndexOf("<"));
  func.Call(new object[] { myExtIP });
}
	
	//Открытие ссылки стандартными андроидными средствами
	static public void openURLAndroidNative(string url) {
	// Each Android helper fetches the current Unity activity and calls a Java method by name on
	// it. The activity's class must define that method with matching parameters.
	AndroidJavaClass unityPlayer 
 = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
    AndroidJavaObject activity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
    activity.Call("openURL",url);
	}
	static public void sendEmailIntentAndroidNative(string emailaddress, string message, string subject, string[] urls) {
	AndroidJavaClass unityPlayer 
 = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
    AndroidJavaObject activity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
    // urls is passed as a Java string array, in the same order as the other arguments.
    activity.Call("sendEmailIntent",emailaddress, message, subject, urls);
	}
	//Проверить, есть ли на компьютере программа Gmail
	static public bool androidHasGmailApp() {
	AndroidJavaClass unityPlayer 
 = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
    AndroidJavaObject activity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
    // Returns the boolean result of the activity's Java method of the same name.
    return activity.Call<bool>("androidHasGmailApp");
	}
	
	
	static public void androidInAppBillingPurchase(string item_to_buy_id, string gameObjectName, string funcName){
	AndroidJavaClass unityPlayer 
 = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
    AndroidJavaObject activity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
    // gameObjectName and funcName are handed to the Java side, presumably so it can report the
    // purchase result back to that object and method.
    activity.Call("inapp_billing_purchase",item_to_buy_id, gameObjectName, funcName);
	
	}
	//This function should be called in OnCreate function
	static public void android_inapp_billing_oncreate(){
	AndroidJavaClass unityPlayer 
 = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
    AndroidJavaObject activity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
    activity.Call("inapp_billing_oncreate");
	}
}
