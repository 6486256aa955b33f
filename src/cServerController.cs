using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

/// <summary>
/// Reports to the game's server: purchases to gConstants' IAP URL and bad data to the error queue.
/// Each report is posted as a form in the background; a failed post is logged.
/// </summary>
public class cServerController
{
	/// <summary>
	/// Where bad data is posted; gConstants names the live error queue.
	/// </summary>
	public static string badDataUrl = gConstants.SEND_BAD_PREFS_URL;

	private static readonly HttpClient client = new HttpClient();
	private static cServerController instance;

	public static cServerController Instance
	{
		get
		{
			if (instance == null)
			{
				instance = new cServerController();
			}
			return instance;
		}
	}

	public void SendBadData(gConstants.ErrorCodes errorCode, string message)
	{
		Post(badDataUrl, new Dictionary<string, string>
		{
			{ gConstants.KEY_ERROR_CODE, ((int)errorCode).ToString() },
			{ gConstants.KEY_ERROR, message },
			{ gConstants.KEY_PLATFORM, gSimulation.platform.ToString() }
		});
	}

	public void SetIAPData(string productId)
	{
		Post(gConstants.SERVER_URL_IAP, new Dictionary<string, string>
		{
			{ gConstants.KEY_PID, productId },
			{ gConstants.KEY_PLATFORM, gSimulation.platform.ToString() },
			{ gConstants.KEY_ENVIRONMENT_ID, gConstants.BUILD_ENVIRONMENT_ID.ToString() },
			{ gConstants.KEY_IAP_SDK_VERSION, gConstants.IAP_SDK_VERSION.ToString() }
		});
	}

	private static void Post(string url, Dictionary<string, string> fields)
	{
		Task.Run(async () =>
		{
			try
			{
				using (HttpResponseMessage response = await client.PostAsync(url, new FormUrlEncodedContent(fields)))
				{
				}
			}
			catch (System.Exception e)
			{
				UnityEngine.Debug.LogWarning("Server post to " + url + " failed: " + e.Message);
			}
		});
	}
}
