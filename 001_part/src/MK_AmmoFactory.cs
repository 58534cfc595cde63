/// <summary>
/// Registers HeroAmmo and BigShockWave with the factory on construction and stores the returned ids
/// in static fields.
/// </summary>
[System.Serializable]
public class MK_AmmoFactory : AmmoFactory {
    [System.NonSerialized]
    public static int ID_SHOCKWAVE;
    [System.NonSerialized]
    public static int ID_BIGSHOCKWAVE;
    public MK_AmmoFactory() {
        ID_SHOCKWAVE = this.PushClassLink(typeof(HeroAmmo));
        ID_BIGSHOCKWAVE = this.PushClassLink(typeof(BigShockWave));
    }
}
