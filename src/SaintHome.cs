/// <summary>
/// Twelve members, numbered 0 to 11 in declaration order.
/// </summary>
public enum SaintHome
{
    Baiyang,
    Jinniu,
    Shuangzi,
    Juxie,
    Shizi,
    Chunv,
    Tiancheng,
    Tianxie,
    Sheshou,
    Mojie,
    Shuiping,
    Shuangyu
}
