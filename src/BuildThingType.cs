/// <summary>
/// What a build thing is: a fire, a tool, a trap that stands in the world, a box or a dish.
/// </summary>
public enum BuildThingType
{
    Fire,
    Tool,
    ProverbyTrap,
    Box,
    Food
}
