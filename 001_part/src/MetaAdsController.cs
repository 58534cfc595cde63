/// <summary>
/// Pairs an ad controller with an activation flag that starts false. IsNamedIn tests, ignoring
/// case, whether the controller's name occurs anywhere inside a string.
/// </summary>
public class MetaAdsController {
	public IAdsController adController;
	public bool activated;
	public MetaAdsController(IAdsController pAdController){
		adController = pAdController;
		activated = false;
	}
	public virtual bool IsNamedIn(string str){
		string systemName = adController.getnameOfSystem().ToLower();
		string reply = str.ToLower();
		return (reply.IndexOf(systemName) != -1);
	}
}
