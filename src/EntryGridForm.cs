/*
 * Defines a Windows Forms entry form with five buttons, a numeric box and a grid of text and
 * combo-box columns, a Metrics holder of ten integer settings, an integer value type that converts
 * from many other value kinds, and the program entry point. Most methods in EntryGridForm and
 * Metrics do no work of their own. They box this and their arguments into an object array and pass
 * it, with the stream from InvokerFactory.lb() and a per-method string key, to the Invoker
 * returned by InvokerFactory.la(). Methods that return a value cast the object they get back, and
 * methods with ref parameters copy array slots back in a finally block. IntegerDatum, the Metrics
 * accessors and the Has checks are ordinary inline code.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

public sealed class EntryGridForm : Form
{
    private int TopluBarkodSayisi;
    private int AnaHataKodu;
    private string AciklamaMetni;
    private string MenuMetni;
    /// <summary>
    /// These nine strings and sonHomog are assigned in the constructor through InitializeDefaults.
    /// Until then they hold their defaults: null for each string and 0 for the int.
    /// </summary>
    private string HurdaSebebi;
    private string LokasyonBilgisi;
    private string GecikmeNedeni;
    private string SetLabelDurum;
    private string AktifDurum;
    private string Stok;
    private string Hurda;
    private string kasaKodu;
    private string kasaAdi;
    private bool IstastikGonderildimi;
    private TextBox HurdaMiktari;
    private ComboBox cboStokKodu;
    private string onStokKod;
    private string onKasaKod;
    private int sonHomog;
    private System.ComponentModel.IContainer components;
    private TableLayoutPanel tableLayoutPanel1;
    private Button cmdAra;
    private Button cmdSil;
    private Button cmdKaydet;
    private Button cmdMenu;
    private Button cmdHurda;
    private TableLayoutPanel tableLayoutPanel2;
    private Label lblMenu;
    private Label lblBarkod;
    private NumericUpDown numHataKodu;
    private DataGridView dgwBantdizaynTecrube;
    /// <summary>
    /// The eleven column fields of dgwBantdizaynTecrube are three text columns followed by eight
    /// combo-box columns.
    /// </summary>
    private DataGridViewTextBoxColumn Barkod;
    private DataGridViewTextBoxColumn msDatetime;
    private DataGridViewTextBoxColumn msMessage;
    private DataGridViewComboBoxColumn msDurumu;
    private DataGridViewComboBoxColumn msSetupGecikmeNedeni;
    private DataGridViewComboBoxColumn msLokasyon;
    private DataGridViewComboBoxColumn msHurdaSebebi;
    private DataGridViewComboBoxColumn msYeniDurum;
    private DataGridViewComboBoxColumn msGecikmeNedeni;
    private DataGridViewComboBoxColumn msHataKodu;
    private DataGridViewComboBoxColumn msKasaKodu;
    public EntryGridForm()
    {
        // Order matters here. The defaults are written into the fields through ref before
        // InitializeComponent runs, so any code reached from InitializeComponent that reads these
        // fields finds the values InitializeDefaults produced rather than null and 0.
        InitializeDefaults(ref HurdaSebebi, ref LokasyonBilgisi, ref GecikmeNedeni, ref SetLabelDurum, ref AktifDurum, ref Stok, ref Hurda, ref kasaKodu, ref kasaAdi, ref sonHomog);
        InitializeComponent();
    }
    private void EntryGridForm_Load(object sender, EventArgs e)
    {
        // Event handlers in this class use this shape. this, sender and e are boxed into one
        // array, so the invoker gets the form together with the event data. Nothing is returned
        // and nothing is read back from the array.
        object[] args = new object[]
        {
            this,
            sender,
            e
        };
        InvokerFactory.la().bgw(InvokerFactory.lb(), ";DjMrNK'![", args);
    }
    private void LoadLookups()
    {
        // Helpers without parameters send only this. Any effect they have must come through the
        // form instance itself.
        object[] args = new object[]
        {
            this
        };
        InvokerFactory.la().bgw(InvokerFactory.lb(), "0?B38NK'![", args);
    }
    private void ClearEntries()
    {
        object[] args = new object[]
        {
            this
        };
        InvokerFactory.la().bgw(InvokerFactory.lb(), "0u8p3NK'![", args);
    }
    private void SaveEntries()
    {
        object[] args = new object[]
        {
            this
        };
        InvokerFactory.la().bgw(InvokerFactory.lb(), "A)E?.NK'![", args);
    }
    private void RefreshGrid()
    {
        object[] args = new object[]
        {
            this
        };
        InvokerFactory.la().bgw(InvokerFactory.lb(), "pt(RfNK'![", args);
    }
    private void UpdateLabels()
    {
        object[] args = new object[]
        {
            this
        };
        InvokerFactory.la().bgw(InvokerFactory.lb(), "rmQphNK'![", args);
    }
    private int LookupNumber(int value)
    {
        object[] args = new object[]
        {
            this,
            value
        };
        // The returned object is unboxed straight to int. A null result throws
        // NullReferenceException, and a boxed value of another type, such as a long, throws
        // InvalidCastException.
        return (int)InvokerFactory.la().anu(InvokerFactory.lb(), "", args);
    }
    private void ResetForm()
    {
        object[] args = new object[]
        {
            this
        };
        InvokerFactory.la().bgw(InvokerFactory.lb(), "S*c8tNK'![", args);
    }
    private void ApplyLayout()
    {
        object[] args = new object[]
        {
            this
        };
        InvokerFactory.la().bgw(InvokerFactory.lb(), "Yi_\"-NK'![", args);
    }
    private void FocusBarcode()
    {
        object[] args = new object[]
        {
            this
        };
        InvokerFactory.la().bgw(InvokerFactory.lb(), "T(7r'NK'![", args);
    }
    /// <summary>
    /// The five button handlers forward exactly like Load, each with its own key, passing the
    /// clicked button as sender.
    /// </summary>
    private void cmdAra_Click(object sender, EventArgs e)
    {
        object[] args = new object[]
        {
            this,
            sender,
            e
        };
        InvokerFactory.la().bgw(InvokerFactory.lb(), "kqnH^NK'![", args);
    }
    private void cmdSil_Click(object sender, EventArgs e)
    {
        object[] args = new object[]
        {
            this,
            sender,
            e
        };
        InvokerFactory.la().bgw(InvokerFactory.lb(), "oJ_hlNK'![", args);
    }
    private void cmdKaydet_Click(object sender, EventArgs e)
    {
        object[] args = new object[]
        {
            this,
            sender,
            e
        };
        InvokerFactory.la().bgw(InvokerFactory.lb(), "6T1!dNK'![", args);
    }
    private void cmdMenu_Click(object sender, EventArgs e)
    {
        object[] args = new object[]
        {
            this,
            sender,
            e
        };
        InvokerFactory.la().bgw(InvokerFactory.lb(), "^+bV/NK'![", args);
    }
    private void cmdHurda_Click(object sender, EventArgs e)
    {
        object[] args = new object[]
        {
            this,
            sender,
            e
        };
        InvokerFactory.la().bgw(InvokerFactory.lb(), "#;_F%NK'![", args);
    }
    private void EntryGridForm_FormClosed(object sender, FormClosedEventArgs e)
    {
        object[] args = new object[]
        {
            this,
            sender,
            e
        };
        InvokerFactory.la().bgw(InvokerFactory.lb(), "Pu!I%NK'![", args);
    }
    /// <summary>
    /// The grid handlers for end-edit, data error, editing-control showing, value changed,
    /// validating and row leave forward the grid and its event args unchanged. Any cancel flag or
    /// handled state on e can only be set by the invoked code.
    /// </summary>
    private void dgwBantdizaynTecrube_CellEndEdit(object sender, DataGridViewCellEventArgs e)
    {
        object[] args = new object[]
        {
            this,
            sender,
            e
        };
        InvokerFactory.la().bgw(InvokerFactory.lb(), "GYaB]NK'![", args);
    }
    private void dgwBantdizaynTecrube_DataError(object sender, DataGridViewDataErrorEventArgs e)
    {
        object[] args = new object[]
        {
            this,
            sender,
            e
        };
        InvokerFactory.la().bgw(InvokerFactory.lb(), "5?X&.NK'![", args);
    }
    protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
    {
        // Message is a struct, so args[1] holds a boxed copy of msg. keyData is boxed too, but
        // since it is not ref it is never read back.
        object[] args = new object[]
        {
            this,
            msg,
            keyData
        };
        Invoker invoker = InvokerFactory.la();
        Stream stream = InvokerFactory.lb();
        try
        {
            // The result is unboxed to bool, so a null or non-bool result throws here. The finally
            // block below still runs.
            return (bool)invoker.anu(stream, "H<-)fNK'![", args);
        }
        finally
        {
            // Copying the boxed message back lets changes made through args[1] reach the caller's
            // ref parameter. Because this sits in finally, the copy happens even when anu throws.
            // Without it, any edit to the message would be lost.
            msg = (Message)args[1];
        }
    }
    private string NormalizeText(string text)
    {
        object[] args = new object[]
        {
            this,
            text
        };
        // A plain reference cast: a null result comes back as null, and an object that is not a
        // string throws InvalidCastException.
        return (string)InvokerFactory.la().anu(InvokerFactory.lb(), "", args);
    }
    private void ApplyCount(int count)
    {
        object[] args = new object[]
        {
            this,
            count
        };
        // count is boxed as an int after this. A caller's value such as 0 or a negative number is
        // passed along unchecked.
        InvokerFactory.la().bgw(InvokerFactory.lb(), "h.;Y.NK'![", args);
    }
    private void dgwBantdizaynTecrube_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
    {
        object[] args = new object[]
        {
            this,
            sender,
            e
        };
        InvokerFactory.la().bgw(InvokerFactory.lb(), "O)pACNK'![", args);
    }
    private void dgwBantdizaynTecrube_CellValueChanged(object sender, DataGridViewCellEventArgs e)
    {
        object[] args = new object[]
        {
            this,
            sender,
            e
        };
        InvokerFactory.la().bgw(InvokerFactory.lb(), "gI[HeNK'![", args);
    }
    private void dgwBantdizaynTecrube_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
    {
        object[] args = new object[]
        {
            this,
            sender,
            e
        };
        InvokerFactory.la().bgw(InvokerFactory.lb(), "99\"smNK'![", args);
    }
    private void dgwBantdizaynTecrube_RowLeave(object sender, DataGridViewCellEventArgs e)
    {
        object[] args = new object[]
        {
            this,
            sender,
            e
        };
        InvokerFactory.la().bgw(InvokerFactory.lb(), "^e0ZKNK'![", args);
    }
    private void SelectRow(int index)
    {
        object[] args = new object[]
        {
            this,
            index
        };
        InvokerFactory.la().bgw(InvokerFactory.lb(), "rHjTdNK'![", args);
    }
    protected override void Dispose(bool disposing)
    {
        object[] args = new object[]
        {
            this,
            disposing
        };
        // Disposal is forwarded with the disposing flag boxed next to this.
        InvokerFactory.la().bgw(InvokerFactory.lb(), "15LsONK'![", args);
    }
    private void InitializeGrid()
    {
        object[] args = new object[]
        {
            this
        };
        InvokerFactory.la().bgw(InvokerFactory.lb(), "NYIP8NK'![", args);
    }
    private static void InitializeDefaults(ref string hurdaSebebi, ref string lokasyonBilgisi, ref string gecikmeNedeni, ref string setLabelDurum, ref string aktifDurum, ref string stok, ref string hurda, ref string kasaKodu, ref string kasaAdi, ref int sonHomog)
    {
        // The ten ref values are boxed in parameter order, with the strings at indexes 0 to 8 and
        // sonHomog at 9. The finally block reads them back by the same indexes, so the two orders
        // must change together.
        object[] array = new object[]
        {
            hurdaSebebi,
            lokasyonBilgisi,
            gecikmeNedeni,
            setLabelDurum,
            aktifDurum,
            stok,
            hurda,
            kasaKodu,
            kasaAdi,
            sonHomog
        };
        Invoker invoker = InvokerFactory.la();
        Stream stream = InvokerFactory.lb();
        try
        {
            invoker.bgw(stream, "U<em]NK'![", array);
        }
        finally
        {
            // The copy-back runs even if bgw throws. The caller's fields then get whatever the
            // array holds at that point, which is the original values for slots nothing replaced.
            hurdaSebebi = (string)array[0];
            lokasyonBilgisi = (string)array[1];
            gecikmeNedeni = (string)array[2];
            setLabelDurum = (string)array[3];
            aktifDurum = (string)array[4];
            stok = (string)array[5];
            hurda = (string)array[6];
            kasaKodu = (string)array[7];
            kasaAdi = (string)array[8];
            // Unboxing index 9 needs a boxed int. A null or another numeric type throws here, and
            // because this is the last step, the nine strings are already assigned when that
            // happens.
            sonHomog = (int)array[9];
        }
    }
    /// <summary>
    /// Runs second in the constructor, after the defaults are in place.
    /// </summary>
    private void InitializeComponent()
    {
        object[] args = new object[]
        {
            this
        };
        InvokerFactory.la().bgw(InvokerFactory.lb(), "p<J_[NK'![", args);
    }
}
/// <summary>
/// Holds ten integer settings in private fields. Each one has a getter and a setter method sharing
/// its name rather than a property. The public static createdCount is not touched by any code in
/// this class.
/// </summary>
internal sealed class Metrics
{
    public static int createdCount;
    private int row;
    private int column;
    private int width;
    private int height;
    private int line;
    private int offset;
    private int depth;
    private int margin;
    private int spacing;
    private int padding;
    public Metrics()
    {
        // Each constructor delegates to the Initialize overload with the same number of arguments.
        Initialize();
    }
    public Metrics(int first, int second, int third, int fourth)
    {
        Initialize(first, second, third, fourth);
    }
    public Metrics(int first, int second, int third, int fourth, int fifth)
    {
        Initialize(first, second, third, fourth, fifth);
    }
    public Metrics(int first, int second, int third, int fourth, bool flag, int fifth)
    {
        // The bool changes position here. This constructor takes it fifth but passes it to
        // Initialize fourth, between third and fourth. The seven-int overload below does the same,
        // while the eight-int one keeps it fifth.
        Initialize(first, second, third, flag, fourth, fifth);
    }
    public Metrics(int first, int second, int third, int fourth, bool flag, int fifth, int sixth)
    {
        Initialize(first, second, third, flag, fourth, fifth, sixth);
    }
    public Metrics(int first, int second, int third, int fourth, bool flag, int fifth, int sixth, int seventh)
    {
        Initialize(first, second, third, fourth, flag, fifth, sixth, seventh);
    }
    static Metrics()
    {
        // The static constructor runs once before Metrics is first used. It passes null rather
        // than an array because there is no instance to send.
        InvokerFactory.la().bgw(InvokerFactory.lb(), "OV*P5NK'![", null);
    }
    /// <summary>
    /// Row() reads and Row(int) writes the field. The nine pairs below follow the same get/set
    /// scheme.
    /// </summary>
    public int Row()
    {
        return row;
    }
    public void Row(int value)
    {
        row = value;
    }
    public int Column()
    {
        return column;
    }
    public void Column(int value)
    {
        column = value;
    }
    public int Width()
    {
        return width;
    }
    public void Width(int value)
    {
        width = value;
    }
    public int Height()
    {
        return height;
    }
    public void Height(int value)
    {
        height = value;
    }
    public int Line()
    {
        return line;
    }
    public void Line(int value)
    {
        line = value;
    }
    public int Offset()
    {
        return offset;
    }
    public void Offset(int value)
    {
        offset = value;
    }
    public int Depth()
    {
        return depth;
    }
    public void Depth(int value)
    {
        depth = value;
    }
    public int Margin()
    {
        return margin;
    }
    public void Margin(int value)
    {
        margin = value;
    }
    public int Spacing()
    {
        return spacing;
    }
    public void Spacing(int value)
    {
        spacing = value;
    }
    public int Padding()
    {
        return padding;
    }
    public void Padding(int value)
    {
        padding = value;
    }
    public bool HasRow()
    {
        // The Has checks count any non-negative value as present. For example, Row(0) makes HasRow
        // true and Row(-1) makes it false. Fields start at 0 before any Initialize overload runs.
        return Row() >= 0;
    }
    public bool HasColumn()
    {
        return Column() >= 0;
    }
    public bool HasWidth()
    {
        return Width() >= 0;
    }
    public bool HasHeight()
    {
        return Height() >= 0;
    }
    public bool HasLine()
    {
        return Line() >= 0;
    }
    public bool HasOffset()
    {
        return Offset() >= 0;
    }
    public bool HasDepth()
    {
        return Depth() >= 0;
    }
    public bool HasMargin()
    {
        return Margin() >= 0;
    }
    public bool HasSpacing()
    {
        return Spacing() >= 0;
    }
    public bool HasPadding()
    {
        return Padding() >= 0;
    }
    private void ResetValues()
    {
        object[] args = new object[]
        {
            this
        };
        // The reset is forwarded with only this. The fields it may change are the private ones
        // above.
        InvokerFactory.la().bgw(InvokerFactory.lb(), "IiF?-NK'![", args);
    }
    private void Initialize()
    {
        object[] args = new object[]
        {
            this
        };
        InvokerFactory.la().bgw(InvokerFactory.lb(), "`Z'ktNK'![", args);
    }
    private void Initialize(int first, int second, int third, int fourth)
    {
        // The instance goes first, then the four ints in the order the caller gave them.
        object[] args = new object[]
        {
            this,
            first,
            second,
            third,
            fourth
        };
        InvokerFactory.la().bgw(InvokerFactory.lb(), "<#U^VNK'![", args);
    }
    private void Initialize(int first, int second, int third, int fourth, int fifth)
    {
        object[] args = new object[]
        {
            this,
            first,
            second,
            third,
            fourth,
            fifth
        };
        InvokerFactory.la().bgw(InvokerFactory.lb(), "r=t9PNK'![", args);
    }
    private void Initialize(int first, int second, int third, bool flag, int fourth, int fifth)
    {
        object[] args = new object[]
        {
            this,
            first,
            second,
            third,
            flag,
            fourth,
            fifth
        };
        InvokerFactory.la().bgw(InvokerFactory.lb(), "XV?_TNK'![", args);
    }
    private void Initialize(int first, int second, int third, bool flag, int fourth, int fifth, int sixth)
    {
        object[] args = new object[]
        {
            this,
            first,
            second,
            third,
            flag,
            fourth,
            fifth,
            sixth
        };
        InvokerFactory.la().bgw(InvokerFactory.lb(), "EYOInNK'![", args);
    }
    private void Initialize(int first, int second, int third, int fourth, bool flag, int fifth, int sixth, int seventh)
    {
        object[] args = new object[]
        {
            this,
            first,
            second,
            third,
            fourth,
            flag,
            fifth,
            sixth,
            seventh
        };
        InvokerFactory.la().bgw(InvokerFactory.lb(), "H5DO$NK'![", args);
    }
}
/// <summary>
/// Wraps a single int and reports ValueKind.Integer. Setting Value converts many boxed numeric
/// types, and CopyFrom converts from other Datum kinds.
/// </summary>
internal sealed class IntegerDatum
    : Datum
{
    private int value;
    public int IntegerValue()
    {
        return value;
    }
    public void IntegerValue(int newValue)
    {
        value = newValue;
    }
    public override object Value
    {
        get
        {
            return IntegerValue();
        }
        set
        {
            if (value is long)
            {
                // In an unchecked context an explicit long-to-int cast keeps only the low 32 bits,
                // so 4294967297L becomes 1.
                IntegerValue((int)(long)value);
                return;
            }
            if (value is ushort)
            {
                // A ushort widens without loss, so 65535 stays 65535.
                IntegerValue((ushort)value);
                return;
            }
            if (value is uint)
            {
                // A uint above int.MaxValue wraps to a negative number in an unchecked context, so
                // 4294967295u gives -1. A ulong cast below drops high bits the same way.
                IntegerValue((int)(uint)value);
                return;
            }
            if (value is ulong)
            {
                IntegerValue((int)(ulong)value);
                return;
            }
            if (value is float)
            {
                // The float and double casts truncate toward zero: 2.9 gives 2 and -2.9 gives -2.
                // Convert.ToInt32 at the end rounds instead.
                IntegerValue((int)(float)value);
                return;
            }
            if (value is double)
            {
                IntegerValue((int)(double)value);
                return;
            }
            // Everything else goes through Convert.ToInt32. int and smaller types pass through, a
            // string such as "42" is parsed, null gives 0, decimal 2.5m rounds to even and gives
            // 2, and out-of-range values throw OverflowException instead of wrapping.
            IntegerValue(Convert.ToInt32(value));
        }
    }
    public override Datum Clone()
    {
        // The copy gets both the number and the Tag, so a clone compares equal in value and
        // carries the same tag.
        IntegerDatum copy = new IntegerDatum();
        copy.IntegerValue(value);
        copy.Tag(Tag());
        return copy;
    }
    public override ValueKind Kind
    {
        get
        {
            return ValueKind.Integer;
        }
    }
    public override Datum CopyFrom(Datum source)
    {
        // The tag is copied before the switch. Even when an unlisted kind throws below, this
        // instance already holds the source's tag.
        Tag(source.Tag());
        switch (source.Kind)
        {
            case ValueKind.Bool:
                // Convert.ToByte on a bool gives 1 for true and 0 for false, which then widens to
                // int.
                IntegerValue(Convert.ToByte(((BoolVariant)source).BoolValue()));
                break;
            case ValueKind.Byte:
                IntegerValue(((ByteValue)source).GetByte());
                break;
            case ValueKind.Short:
                IntegerValue(((ShortVariant)source).ShortValue());
                break;
            case ValueKind.Integer:
                IntegerValue(((IntegerDatum)source).IntegerValue());
                break;
            case ValueKind.BoxedByte:
                IntegerValue((int)((ByteBox)source).GetValue());
                break;
            case ValueKind.Double:
                // A double is truncated toward zero, so 3.7 becomes 3.
                IntegerValue((int)((DoubleVariant)source).DoubleValue());
                break;
            case ValueKind.Long:
                IntegerValue((int)((LongVariant)source).GetValue());
                break;
            case ValueKind.Date:
                IntegerValue(Convert.ToInt32(((DateDatum)source).DateValue()));
                break;
            case ValueKind.DateTime:
                IntegerValue(Convert.ToInt32(((DateTimeVariant)source).DateTimeValue()));
                break;
            case ValueKind.IntPtr:
                IntegerValue((int)((IntPtrBox)source).GetValue());
                break;
            case ValueKind.UIntPtr:
                // The value is narrowed to uint first and then to int, so values above
                // int.MaxValue come out negative in an unchecked context.
                IntegerValue((int)(uint)((UIntPtrBox)source).GetValue());
                break;
            case ValueKind.BoxedBool:
                IntegerValue((int)((BoolBox)source).GetValue());
                break;
            case ValueKind.Empty:
                IntegerValue((int)((EmptyBox)source).GetValue());
                break;
            case ValueKind.UnsignedLong:
                IntegerValue((int)((UnsignedLongValue)source).GetUnsignedValue());
                break;
            case ValueKind.Decimal:
                // An explicit decimal-to-int conversion truncates toward zero, so 7.9m gives 7. It
                // throws OverflowException when out of range, even in an unchecked context.
                IntegerValue((int)((DecimalVariant)source).DecimalValue());
                break;
            default:
                // Any kind not listed, such as one added to ValueKind later, throws instead of
                // leaving the old value in place.
                throw new ArgumentOutOfRangeException();
        }
        // Returns this so the call can be chained or assigned directly.
        return this;
    }
}
internal static class Program
{
    /// <summary>
    /// Windows Forms needs a single-threaded apartment on the UI thread for features such as the
    /// clipboard, drag and drop, and common dialogs.
    /// </summary>
    [STAThread]
    internal static void Main()
    {
        // Startup is forwarded with a null argument array, since Main has no instance or
        // parameters to pass.
        InvokerFactory.la().bgw(InvokerFactory.lb(), "GQj+gNK'![", null);
    }
}
