/// <summary>
/// The story's native scenes, as commands: the zither's look at the seventh hall and the grave's
/// ghost going into a body.
/// </summary>
public class NativeXEntityPresentation : XEntityPresentation
{
    public class ChaoXiGuan7_KanJian : PBCommand
    {
        public ChaoXiGuan7_KanJian()
        {
            this.command = "ChaoXiGuan7_KanJian";
        }
    }

    public class FengmuFushenEvent : PBCommand
    {
        public FengmuFushenEvent()
        {
            this.command = "FengmuFushenEvent";
        }
    }
}
