using System;
using System.Collections.Generic;

/// <summary>
/// The state of the talks with the companion: the numbers of the requests she may make.
/// </summary>
[Serializable]
public class ChatInfo
{
    public List<string> okNum = new List<string>();
}
