/// <summary>
/// Registers each behavior class with the base factory when constructed and keeps the returned ids
/// in static fields. ENEMY_3, ENEMY_4 and ENEMY_5 all map to BehaviorEnemy3, and BOSS_1 and BOSS_2
/// both map to BehaviorBoss1, so each of those groups creates the same behavior type. BEHAVIOR_NULL
/// is a plain Behavior that SK_Actor shares across every actor without a meta behavior.
/// </summary>
[System.Serializable]
public class SK_BehaviorFactory : BehaviorFactory {
    [System.NonSerialized]
    public static int ID_BEHAVIOR_NULL;
    [System.NonSerialized]
    public static int ID_BEHAVIOR_PLAYER;
    [System.NonSerialized]
    public static int ID_BEHAVIOR_ENEMY_1;
    [System.NonSerialized]
    public static int ID_BEHAVIOR_ENEMY_2;
    [System.NonSerialized]
    public static int ID_BEHAVIOR_ENEMY_3;
    [System.NonSerialized]
    public static int ID_BEHAVIOR_ENEMY_4;
    [System.NonSerialized]
    public static int ID_BEHAVIOR_ENEMY_5;
    [System.NonSerialized]
    public static Behavior BEHAVIOR_NULL = new Behavior();
    [System.NonSerialized]
    public static int ID_BEHAVIOR_BOSS_1;
    [System.NonSerialized]
    public static int ID_BEHAVIOR_BOSS_2;
    [System.NonSerialized]
    public static int ID_BEHAVIOR_BOSS_3;
    [System.NonSerialized]
    public static int ID_BEHAVIOR_BOSS_4;
    /// <summary>
    /// Every construction registers the classes again and overwrites the static ids.
    /// </summary>
    public SK_BehaviorFactory() {
        ID_BEHAVIOR_PLAYER = this.PushClassLink(typeof(PlayerControl));
        ID_BEHAVIOR_ENEMY_1 = this.PushClassLink(typeof(BehaviorEnemy1));
        ID_BEHAVIOR_ENEMY_2 = this.PushClassLink(typeof(BehaviorEnemy2));
        ID_BEHAVIOR_ENEMY_3 = this.PushClassLink(typeof(BehaviorEnemy3));
        ID_BEHAVIOR_ENEMY_4 = this.PushClassLink(typeof(BehaviorEnemy3));
        ID_BEHAVIOR_ENEMY_5 = this.PushClassLink(typeof(BehaviorEnemy3));
        ID_BEHAVIOR_BOSS_1 = this.PushClassLink(typeof(BehaviorBoss1));
        ID_BEHAVIOR_BOSS_2 = this.PushClassLink(typeof(BehaviorBoss1));
        ID_BEHAVIOR_BOSS_3 = this.PushClassLink(typeof(BehaviorBoss3));
        ID_BEHAVIOR_BOSS_4 = this.PushClassLink(typeof(BehaviorBoss4));
    }
}
