/// <summary>
/// Behavior manager that adds nothing of its own and passes the game and factory straight to the
/// base constructor.
/// </summary>
[System.Serializable]
public class SK_BehaviorManager : BehaviorManager {
    public SK_BehaviorManager(Game context, BehaviorFactory behaviorFactory) : base(context, behaviorFactory) {
    }
}
