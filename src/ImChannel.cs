using System.Collections.Generic;

/// <summary>
/// A channel to the game's server: sending posts every queued message (loadxml's) with the
/// channel's number and empties the queue.
/// </summary>
public class ImChannel
{
    public int channel;

    public ImChannel(int channel)
    {
        this.channel = channel;
    }

    public void sendqueue()
    {
        foreach (KeyValuePair<string, QHashtable> message in loadxml.load.queue)
        {
            ClientMgr.Instance.Post("send_queue", "channel", this.channel.ToString(), "name", message.Key, "data", LitJson.JsonMapper.ToJson(message.Value));
        }
        loadxml.load.queue.Clear();
    }
}
