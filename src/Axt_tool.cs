namespace Events
{
    /// <summary>
    /// A tool's config: the LangData ids of its name and its description.
    /// </summary>
    public class Axt_tool
    {
        public int Xnamel;
        public int Xtext;
    }
}
