/// <summary>
/// Static fields, as in IS_GameGetSet, so every instance shares the slider values.
/// </summary>
public class IS_GameSliderGetSet {

    private static int damage;
    private static int maxZoom;

    public int Damage
    {
        get { return damage; }
        set { damage = value; }
    }
    public int MaxZoom
    {
        get { return maxZoom; }
        set { maxZoom = value; }
    }
}
