/// <summary>
/// Declares a class with no fields or methods, so an instance holds no state.
/// </summary>
public class IS_GameGunValue {
}
