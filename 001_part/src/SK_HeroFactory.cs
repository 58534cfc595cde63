/*
 * Registers Hero with the hero factory and keeps its class id in ID_HERO for creating heroes; each
 * constructor call becomes the stored instance.
 */
using System;

[Serializable]
public class SK_HeroFactory : HeroFactory
{
    [NonSerialized]
    public static int ID_HERO;

    [NonSerialized]
    private static SK_HeroFactory _instance;

    public SK_HeroFactory()
    {
        _instance = this;
    }

    protected override void AddGameClass()
    {
        base.AddGameClass();
        ID_HERO = PushClassLink(typeof(Hero));
    }
}
