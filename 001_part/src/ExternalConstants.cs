/// <summary>
/// Holds two private string fields and has only an empty constructor.
/// </summary>
[System.Serializable]
public class ExternalConstants {
    private string _shortClassName;
    private string _longClassName;
    public ExternalConstants() {
    }
}
