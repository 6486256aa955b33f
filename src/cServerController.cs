/// <summary>
/// Reports to the game's server.
/// </summary>
public class cServerController
{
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
		throw new System.NotImplementedException("issue #4");
	}

	public void SetIAPData(string productId)
	{
		throw new System.NotImplementedException("issue #4");
	}
}
