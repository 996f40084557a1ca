/// <summary>
/// The layers an attack marks.
/// </summary>
public enum MarkLayer
{
    LayerJ
}
