/*
 * Wraps an Android Java activity object fetched by init, which must run first because every other
 * call goes through sdkObject. Login state is kept in isLogined as the string "0" or "1".
 * setPlaySessionID and setLogined set it, and exit resets it along with sessionID "-1" and isSend
 * true. Payments use the productId field and an order id sent through setPayID. Purchase results
 * arrive as strings and are read back with getBuySuccessed.
 */
using UnityEngine;

public class SDKManager : MonoBehaviour {

	private AndroidJavaClass cls_SdkActivity=null;  
	private AndroidJavaObject sdkObject;
	public string type;
	public long buyID;
	public string productId;
	public string sessionID="-1";
	public bool isSend=true;
	public string isSuccess =string.Empty;
	public string isLogined="0";
	private const int appID=0;
	private const string appKey = "YOUR_APP_KEY";

	public void init()
	{
		using (cls_SdkActivity = new AndroidJavaClass("com.dreamwork.unity3d_androidapi.SdkManagerActivity"))
		{
			sdkObject=cls_SdkActivity.CallStatic<AndroidJavaObject>("getSdkActivity");
			if (sdkObject==null) 
			{
				Debug.Log("空了，执行个毛啊");
			}
		}
	}
	public void exit(int type)
	{
		sdkObject.Call("exit",type);
		isLogined="0";
		isSend=true;
		sessionID="-1";
	}

	//调用登陆
	public void Login()
	{
		// Once isLogined is "1", a repeated Login makes no SDK call until exit resets it.
		if(!isLogined.Equals("1"))
		{
		Debug.Log("调用登陆方法");
		sdkObject.Call("Login");
		Debug.Log("执行了登陆");
		}
	}  
	public void setLogined(string logined)
	{
		isLogined=logined;
		Debug.Log("登陆了的哦");
	}
	//调用是否登陆
	public void testLogin()
	{
		sdkObject.Call("isLogin");
	}
	//设置玩家类型
	public void setPlayType(string type)
	{
		// Stores the type without surrounding whitespace; a null argument throws here.
		this.type=type.Trim();
	}
	//设置玩家的id

	public void setPlaySessionID(string sessionID)
	{
		this.sessionID = sessionID;
		isLogined="1";
		Debug.Log("获得平台sessionID:"+sessionID);
	}
	public  string getPlaySessionID()
	{
		return sessionID;
	}

	public void setPayID(long buyID)
	{
		Debug.Log("设置订单号");
		this.buyID = buyID;
		// Concatenating an empty string sends the id as text, so 42 becomes "42".
		sdkObject.Call("setPayId" ,buyID+string.Empty);
	}
	public void payShop(string productName,int productPrice,int productOriginalPrice,string productDescription)
	{
		Debug.Log("支付购买咯");
		// productId comes from the public field, not a parameter, so it must be set beforehand.
		sdkObject.Call("payCenter", productId,productName,productPrice,productOriginalPrice,productDescription);
	}

	public void sendBuySuccessed(string s)
	{
		isSuccess=s;
		Debug.Log("sdk购买成功");
	}
	
	public string getBuySuccessed()
	{
		return isSuccess; 
	}
	
}
