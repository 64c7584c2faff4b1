using UnityEngine;

//The answer of the phone's side to a request.
public delegate void ExternalInterfaceCallBack(eEXTERNAL_REQ_TYPE requestType, string requestedID, string result);

//Hands the game's requests to the phone's native side.
public class ExternalInterfaceHandler 
{
	public static ExternalInterfaceHandler Instance = new ExternalInterfaceHandler();
	
	public void SendRequest(eEXTERNAL_REQ_TYPE requestType, string data, ExternalInterfaceCallBack callBack)
	{
		string result = NativeServices.Request("" + requestType, data);
		if(callBack != null)
			callBack(requestType, data, result);
	}
}
