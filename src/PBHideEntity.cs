/// <summary>
/// A hidden entity's event as the server takes it: the entity and what happened to it.
/// </summary>
public class PBHideEntity
{
    public class Builder
    {
        public string entityType = "";

        public int actionType;
    }
}
