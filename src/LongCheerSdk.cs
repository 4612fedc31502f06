/*
 * Connects a Unity component to an Android Java singleton that init fetches. init must run before
 * Login, Upgrade or payShop, because they call through sdkObject. setPayShop stores order details
 * in public fields and then passes them to payShop. setLoginLongCheer and
 * sendBuySuccessedLongCheer receive string results, and getBuySuccessed returns the last stored
 * purchase result.
 */
using UnityEngine;

public class LongCheerSdk : MonoBehaviour {

	private AndroidJavaClass cls_SdkActivity=null;  
	private AndroidJavaObject sdkObject;
	public long buyID;
	public string productId;
	public int productPrice;
	public string isSuccess =string.Empty;
	public string strString=string.Empty;
	public string url=string.Empty;
	public string productName=string.Empty;

	public void init()
	{
		// The using block disposes only the class handle, while the fetched instance stays in
		// sdkObject.
		using (cls_SdkActivity = new AndroidJavaClass("com.miob.dream.finger.UnityInterFaceActivity"))
		{
			sdkObject=cls_SdkActivity.CallStatic<AndroidJavaObject>("getInstance");
			if (sdkObject==null) 
			{
				Debug.Log("空了，执行个毛啊");
			}
		}
	}
	//调用登陆
	public void Login()
	{
		Debug.Log("调用登陆方法");
		sdkObject.Call("MioSdkLogin");
		Debug.Log("执行了登陆");
	}  

	public void Upgrade(int nType)
	{
		sdkObject.Call("MioSdkCheckUpgrade",nType);
		Debug.Log("执行更新检查");
	} 


	public void setLoginLongCheer(string code)
	{

		Debug.Log("返回登陆结果:"+code);
		// int.Parse throws on non-numeric text; only a code of 0 logs the stored order fields.
		if(int.Parse(code)==0)
		{
			Debug.Log("执行购买"+strString+":"+productPrice+":"+url); 
		}
	}

	public void setPayShop(string orderId , int pPrice ,string url, string productName)
	{
		strString=orderId;
		productPrice = pPrice;
		this.url=url;
		this.productName=productName;
		payShop(strString, this.url, productPrice,productName);
	}
	public  void payShop(string orderId,string url, int pPrice,string productName)
	{
       Debug.Log("支付购买咯:"+url+"订单号:"+orderId);
		// The Java call takes price before url, which is not this method's parameter order.
		sdkObject.Call("MioSdkPay", orderId,pPrice, url,productName);
	}

	public void sendBuySuccessedLongCheer(string s)
	{
		isSuccess=s;
		Debug.Log("sdk购买成功");
	}
	
	public string getBuySuccessed()
	{
		return isSuccess; 
	}
	
}
