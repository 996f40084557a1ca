namespace Events
{
    /// <summary>
    /// An ability's config: the LangData ids of its name and its description.
    /// </summary>
    public class Axt_tineng
    {
        public int Xnamel;
        public int Xtext;
    }
}
