/// <summary>
/// Declares a type with no fields and an empty parameterless constructor, so it holds no state.
/// </summary>
class Trigger527Config
{
    public Trigger527Config()
    {
        
    }
}
