/// <summary>
/// Pairs an integer id with a name, readable through ID and Name, whose setters are private. The
/// constructor hands both values to Initialize, which forwards them with the instance to bgw.
/// Nothing shown assigns the fields directly, so they stay 0 and null unless that call sets them.
/// </summary>
internal sealed class Record
{
    private int id;

    private string name;

    public Record(int id, string name)
    {
        this.Initialize(id, name);
    }

    public int ID
    {
        get
        {
            return this.id;
        }
        private set
        {
            this.id = value;
        }
    }

    public string Name
    {
        get
        {
            return this.name;
        }
        private set
        {
            this.name = value;
        }
    }

    private void Initialize(int num, string nam)
    {
        object[] args = new object[3];
        args[0] = this;
        args[1] = num;
        args[2] = nam;
        Invoker invoker = InvokerFactory.la();
        System.IO.Stream stream = InvokerFactory.lb();
        invoker.bgw(stream, "(+G3'NK'![", args);
    }
}
