public class MetaAdsController {
	public IAdsController adController;
	public bool activated;
	public MetaAdsController(IAdsController pAdController){
		adController = pAdController;
		activated = false;
	}
	/// <summary>
	/// Case-insensitive substring test, so one reply naming several networks enables each of them.
	/// </summary>
	public virtual bool IsEquals(string str){
		string n = adController.getnameOfSystem().ToLower();
		string n2 = str.ToLower();
		return (n2.IndexOf(n) != -1);
	}
}
