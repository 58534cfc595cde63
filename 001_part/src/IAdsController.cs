/// <summary>
/// Connects to an ad system with callbacks, reports connection, shows interstitials and names the
/// system.
/// </summary>
public interface IAdsController
{
	void Connect(MovieClip root, Callback success, Callback error);
	
	bool getconnected();
	
	void Showinterstitial(Callback success, Callback error);
	
	string getnameOfSystem();
}
