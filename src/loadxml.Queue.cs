using System.Collections.Generic;

/// <summary>
/// Messages queued by name for the game's server, sent when a channel sends its queue.
/// </summary>
public partial class loadxml
{
    public List<KeyValuePair<string, QHashtable>> queue = new List<KeyValuePair<string, QHashtable>>();

    public ImChannel im2 = new ImChannel(2);

    public ImChannel im15 = new ImChannel(15);

    public void add_queue(string name, QHashtable table)
    {
        this.queue.Add(new KeyValuePair<string, QHashtable>(name, table));
    }
}
