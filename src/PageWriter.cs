/// <summary>
/// Passes each operation to code reached at run time instead of doing the work in this class, which
/// declares no fields. Each method builds an object array: the first slot holds this, except in the
/// static ToInt, where it holds the byte. The method's own arguments follow in order. It then takes
/// an Invoker from InvokerFactory.la() and a Stream from InvokerFactory.lb(), and passes the
/// stream, its own string literal and the array to bgw, or to anu when it returns a result. The ref
/// methods read their array slot back afterwards, so the called code can replace the caller's
/// buffer.
/// </summary>
internal sealed class PageWriter
{
    /// <summary>
    /// Only the instance itself is passed. Nothing is returned, and an exception thrown inside bgw
    /// is not caught here.
    /// </summary>
    public void SavePage()
    {
        // The array is allocated on every call, so concurrent calls never share an argument array.
        object[] args = new object[1];
        args[0] = this;
        // Both objects are requested again on every call, and this method keeps no reference to
        // them after bgw returns.
        Invoker invoker = InvokerFactory.la();
        System.IO.Stream stream = InvokerFactory.lb();
        invoker.bgw(stream, ",F+:MNK'![", args);
    }

    /// <summary>
    /// Same shape as SavePage; the string literal is the only difference.
    /// </summary>
    public void SaveEntry()
    {
        object[] args = new object[1];
        args[0] = this;
        Invoker invoker = InvokerFactory.la();
        System.IO.Stream stream = InvokerFactory.lb();
        invoker.bgw(stream, "Od;#gNK'![", args);
    }

    /// <summary>
    /// The caller's array goes into args[1], and the finally block copies args[1] back into the ref
    /// parameter. If the called code stores a different array in that slot, the caller ends up
    /// holding it; if the slot is left alone, the caller keeps its own array.
    /// </summary>
    private void FillBuffer1(ref byte[] array)
    {
        object[] args = new object[2];
        args[0] = this;
        args[1] = array;
        Invoker invoker = InvokerFactory.la();
        System.IO.Stream stream = InvokerFactory.lb();
        // The copy-back sits in finally, so it runs even when bgw throws. If the slot then holds
        // something other than a byte[] or null, the cast throws InvalidCastException, which
        // replaces the exception from bgw.
        try
        {
            invoker.bgw(stream, "rK3,$NK'![", args);
        }
        finally
        {
            array = (byte[])args[1];
        }
    }

    /// <summary>
    /// Identical to FillBuffer1 apart from the string literal, and the same slot-1 copy-back rule
    /// applies to FillBuffer2 through FillBuffer10.
    /// </summary>
    private void FillBuffer2(ref byte[] array)
    {
        object[] args = new object[2];
        args[0] = this;
        args[1] = array;
        Invoker invoker = InvokerFactory.la();
        System.IO.Stream stream = InvokerFactory.lb();
        try
        {
            invoker.bgw(stream, "`K6+@NK'![", args);
        }
        finally
        {
            array = (byte[])args[1];
        }
    }

    private void FillBuffer3(ref byte[] array)
    {
        object[] args = new object[2];
        args[0] = this;
        args[1] = array;
        Invoker invoker = InvokerFactory.la();
        System.IO.Stream stream = InvokerFactory.lb();
        try
        {
            invoker.bgw(stream, "@??M1NK'![", args);
        }
        finally
        {
            array = (byte[])args[1];
        }
    }

    private void FillBuffer4(ref byte[] array)
    {
        object[] args = new object[2];
        args[0] = this;
        args[1] = array;
        Invoker invoker = InvokerFactory.la();
        System.IO.Stream stream = InvokerFactory.lb();
        try
        {
            invoker.bgw(stream, "09_EWNK'![", args);
        }
        finally
        {
            array = (byte[])args[1];
        }
    }

    /// <summary>
    /// For example, if the caller passes null and the called code puts a new 16-byte array into
    /// args[1], the caller's variable holds that 16-byte array when the method returns.
    /// </summary>
    private void FillBuffer5(ref byte[] array)
    {
        object[] args = new object[2];
        args[0] = this;
        args[1] = array;
        Invoker invoker = InvokerFactory.la();
        System.IO.Stream stream = InvokerFactory.lb();
        try
        {
            invoker.bgw(stream, "bE@mHNK'![", args);
        }
        finally
        {
            array = (byte[])args[1];
        }
    }

    private void FillBuffer6(ref byte[] array)
    {
        object[] args = new object[2];
        args[0] = this;
        args[1] = array;
        Invoker invoker = InvokerFactory.la();
        System.IO.Stream stream = InvokerFactory.lb();
        try
        {
            invoker.bgw(stream, "hQ;g!NK'![", args);
        }
        finally
        {
            array = (byte[])args[1];
        }
    }

    private void FillBuffer7(ref byte[] array)
    {
        object[] args = new object[2];
        args[0] = this;
        args[1] = array;
        Invoker invoker = InvokerFactory.la();
        System.IO.Stream stream = InvokerFactory.lb();
        try
        {
            invoker.bgw(stream, "HEE3gNK'![", args);
        }
        finally
        {
            array = (byte[])args[1];
        }
    }

    private void FillBuffer8(ref byte[] array)
    {
        object[] args = new object[2];
        args[0] = this;
        args[1] = array;
        Invoker invoker = InvokerFactory.la();
        System.IO.Stream stream = InvokerFactory.lb();
        try
        {
            invoker.bgw(stream, "/?FkmNK'![", args);
        }
        finally
        {
            array = (byte[])args[1];
        }
    }

    /// <summary>
    /// Because the read-back is an unchecked reference copy, the caller may receive the very array
    /// it passed in, with its contents possibly changed in place.
    /// </summary>
    private void FillBuffer9(ref byte[] array)
    {
        object[] args = new object[2];
        args[0] = this;
        args[1] = array;
        Invoker invoker = InvokerFactory.la();
        System.IO.Stream stream = InvokerFactory.lb();
        try
        {
            invoker.bgw(stream, "p90L;NK'![", args);
        }
        finally
        {
            array = (byte[])args[1];
        }
    }

    private void FillBuffer10(ref byte[] array)
    {
        object[] args = new object[2];
        args[0] = this;
        args[1] = array;
        Invoker invoker = InvokerFactory.la();
        System.IO.Stream stream = InvokerFactory.lb();
        try
        {
            invoker.bgw(stream, "V65i>NK'![", args);
        }
        finally
        {
            array = (byte[])args[1];
        }
    }

    /// <summary>
    /// The index comes first, so the array sits in args[2] and the copy-back reads slot 2. num is
    /// boxed into args[1], and any value the called code writes there is never read back.
    /// </summary>
    private void FillBufferAt1(int num, ref byte[] array)
    {
        object[] args = new object[3];
        args[0] = this;
        args[1] = num;
        args[2] = array;
        Invoker invoker = InvokerFactory.la();
        System.IO.Stream stream = InvokerFactory.lb();
        try
        {
            invoker.bgw(stream, "0WpFsNK'![", args);
        }
        finally
        {
            array = (byte[])args[2];
        }
    }

    /// <summary>
    /// Same layout and slot-2 copy-back as FillBufferAt1; only the literal differs, and this holds
    /// through FillBufferAt10.
    /// </summary>
    private void FillBufferAt2(int num, ref byte[] array)
    {
        object[] args = new object[3];
        args[0] = this;
        args[1] = num;
        args[2] = array;
        Invoker invoker = InvokerFactory.la();
        System.IO.Stream stream = InvokerFactory.lb();
        try
        {
            invoker.bgw(stream, "Yc*SCNK'![", args);
        }
        finally
        {
            array = (byte[])args[2];
        }
    }

    private void FillBufferAt3(int num, ref byte[] array)
    {
        object[] args = new object[3];
        args[0] = this;
        args[1] = num;
        args[2] = array;
        Invoker invoker = InvokerFactory.la();
        System.IO.Stream stream = InvokerFactory.lb();
        try
        {
            invoker.bgw(stream, "@Ao3INK'![", args);
        }
        finally
        {
            array = (byte[])args[2];
        }
    }

    private void FillBufferAt4(int num, ref byte[] array)
    {
        object[] args = new object[3];
        args[0] = this;
        args[1] = num;
        args[2] = array;
        Invoker invoker = InvokerFactory.la();
        System.IO.Stream stream = InvokerFactory.lb();
        try
        {
            invoker.bgw(stream, "HE3'eNK'![", args);
        }
        finally
        {
            array = (byte[])args[2];
        }
    }

    private void FillBufferAt5(int num, ref byte[] array)
    {
        object[] args = new object[3];
        args[0] = this;
        args[1] = num;
        args[2] = array;
        Invoker invoker = InvokerFactory.la();
        System.IO.Stream stream = InvokerFactory.lb();
        try
        {
            invoker.bgw(stream, "Q_f_'NK'![", args);
        }
        finally
        {
            array = (byte[])args[2];
        }
    }

    /// <summary>
    /// num is passed by value, so the caller's int variable cannot change, while its array variable
    /// can.
    /// </summary>
    private void FillBufferAt6(int num, ref byte[] array)
    {
        object[] args = new object[3];
        args[0] = this;
        args[1] = num;
        args[2] = array;
        Invoker invoker = InvokerFactory.la();
        System.IO.Stream stream = InvokerFactory.lb();
        try
        {
            invoker.bgw(stream, "'VpbMNK'![", args);
        }
        finally
        {
            array = (byte[])args[2];
        }
    }

    private void FillBufferAt7(int num, ref byte[] array)
    {
        object[] args = new object[3];
        args[0] = this;
        args[1] = num;
        args[2] = array;
        Invoker invoker = InvokerFactory.la();
        System.IO.Stream stream = InvokerFactory.lb();
        try
        {
            invoker.bgw(stream, "S#24,NK'![", args);
        }
        finally
        {
            array = (byte[])args[2];
        }
    }

    private void FillBufferAt8(int num, ref byte[] array)
    {
        object[] args = new object[3];
        args[0] = this;
        args[1] = num;
        args[2] = array;
        Invoker invoker = InvokerFactory.la();
        System.IO.Stream stream = InvokerFactory.lb();
        try
        {
            invoker.bgw(stream, "*heUTNK'![", args);
        }
        finally
        {
            array = (byte[])args[2];
        }
    }

    private void FillBufferAt9(int num, ref byte[] array)
    {
        object[] args = new object[3];
        args[0] = this;
        args[1] = num;
        args[2] = array;
        Invoker invoker = InvokerFactory.la();
        System.IO.Stream stream = InvokerFactory.lb();
        try
        {
            invoker.bgw(stream, "S\"l\")NK'![", args);
        }
        finally
        {
            array = (byte[])args[2];
        }
    }

    private void FillBufferAt10(int num, ref byte[] array)
    {
        object[] args = new object[3];
        args[0] = this;
        args[1] = num;
        args[2] = array;
        Invoker invoker = InvokerFactory.la();
        System.IO.Stream stream = InvokerFactory.lb();
        try
        {
            invoker.bgw(stream, "'V^VKNK'![", args);
        }
        finally
        {
            array = (byte[])args[2];
        }
    }

    /// <summary>
    /// The decimal is boxed into args[1], and anu's result is cast to byte[]; a null result comes
    /// back as null, and a result of any other type throws InvalidCastException.
    /// </summary>
    private byte[] ToBytes(decimal num)
    {
        object[] args = new object[2];
        args[0] = this;
        args[1] = num;
        return (byte[])InvokerFactory.la().anu(InvokerFactory.lb(), ";S8$NNK'![", args);
    }

    /// <summary>
    /// anu's result is unboxed to byte, which works only for a boxed byte: a boxed int of 5 throws
    /// InvalidCastException, and null throws NullReferenceException.
    /// </summary>
    private byte ToByte(byte[] bytes)
    {
        object[] args = new object[2];
        args[0] = this;
        args[1] = bytes;
        return (byte)InvokerFactory.la().anu(InvokerFactory.lb(), "\"hp\"XNK'![", args);
    }

    /// <summary>
    /// Like SavePage and SaveEntry, it passes nothing but the instance and returns nothing.
    /// </summary>
    public void SaveIndex()
    {
        object[] args = new object[1];
        args[0] = this;
        Invoker invoker = InvokerFactory.la();
        System.IO.Stream stream = InvokerFactory.lb();
        invoker.bgw(stream, "b`RpHNK'![", args);
    }

    /// <summary>
    /// The bool is boxed into args[1]; the called code sees wert only through that slot, and
    /// nothing is read back from it.
    /// </summary>
    public void WriteFlag(bool wert)
    {
        object[] args = new object[2];
        args[0] = this;
        args[1] = wert;
        Invoker invoker = InvokerFactory.la();
        System.IO.Stream stream = InvokerFactory.lb();
        invoker.bgw(stream, "Uq)MHNK'![", args);
    }

    /// <summary>
    /// Unlike the FillBuffer methods, the array is not taken by ref and args[1] is not read back,
    /// so the caller's variable always keeps its array. The called code still receives the same
    /// array object and can write into it.
    /// </summary>
    private void StoreBuffer1(byte[] array)
    {
        object[] args = new object[2];
        args[0] = this;
        args[1] = array;
        Invoker invoker = InvokerFactory.la();
        System.IO.Stream stream = InvokerFactory.lb();
        invoker.bgw(stream, "Ge&iqNK'![", args);
    }

    /// <summary>
    /// Same pattern as StoreBuffer1, with a different literal; StoreBuffer3 through StoreBuffer10
    /// follow it too.
    /// </summary>
    private void StoreBuffer2(byte[] array)
    {
        object[] args = new object[2];
        args[0] = this;
        args[1] = array;
        Invoker invoker = InvokerFactory.la();
        System.IO.Stream stream = InvokerFactory.lb();
        invoker.bgw(stream, ",e/kqNK'![", args);
    }

    private void StoreBuffer3(byte[] array)
    {
        object[] args = new object[2];
        args[0] = this;
        args[1] = array;
        Invoker invoker = InvokerFactory.la();
        System.IO.Stream stream = InvokerFactory.lb();
        invoker.bgw(stream, "W4S(NNK'![", args);
    }

    private void StoreBuffer4(byte[] array)
    {
        object[] args = new object[2];
        args[0] = this;
        args[1] = array;
        Invoker invoker = InvokerFactory.la();
        System.IO.Stream stream = InvokerFactory.lb();
        invoker.bgw(stream, "/A$q'NK'![", args);
    }

    private void StoreBuffer5(byte[] array)
    {
        object[] args = new object[2];
        args[0] = this;
        args[1] = array;
        Invoker invoker = InvokerFactory.la();
        System.IO.Stream stream = InvokerFactory.lb();
        invoker.bgw(stream, "OLgI5NK'![", args);
    }

    private void StoreBuffer6(byte[] array)
    {
        object[] args = new object[2];
        args[0] = this;
        args[1] = array;
        Invoker invoker = InvokerFactory.la();
        System.IO.Stream stream = InvokerFactory.lb();
        invoker.bgw(stream, "A%I\\]NK'![", args);
    }

    private void StoreBuffer7(byte[] array)
    {
        object[] args = new object[2];
        args[0] = this;
        args[1] = array;
        Invoker invoker = InvokerFactory.la();
        System.IO.Stream stream = InvokerFactory.lb();
        invoker.bgw(stream, "kI$>2NK'![", args);
    }

    private void StoreBuffer8(byte[] array)
    {
        object[] args = new object[2];
        args[0] = this;
        args[1] = array;
        Invoker invoker = InvokerFactory.la();
        System.IO.Stream stream = InvokerFactory.lb();
        invoker.bgw(stream, "CUK1`NK'![", args);
    }

    private void StoreBuffer9(byte[] array)
    {
        object[] args = new object[2];
        args[0] = this;
        args[1] = array;
        Invoker invoker = InvokerFactory.la();
        System.IO.Stream stream = InvokerFactory.lb();
        invoker.bgw(stream, "-a\\npNK'![", args);
    }

    private void StoreBuffer10(byte[] array)
    {
        object[] args = new object[2];
        args[0] = this;
        args[1] = array;
        Invoker invoker = InvokerFactory.la();
        System.IO.Stream stream = InvokerFactory.lb();
        invoker.bgw(stream, "fZ&l2NK'![", args);
    }

    /// <summary>
    /// Uses the same argument order as the FillBufferAt methods: args[1] holds num and args[2]
    /// holds the array, with no read-back.
    /// </summary>
    private void StoreBufferAt1(int num, byte[] array)
    {
        object[] args = new object[3];
        args[0] = this;
        args[1] = num;
        args[2] = array;
        Invoker invoker = InvokerFactory.la();
        System.IO.Stream stream = InvokerFactory.lb();
        invoker.bgw(stream, "=iQD]NK'![", args);
    }

    /// <summary>
    /// This overload of StoreBufferAt1 adds a fourth slot for wert. C# selects it by argument
    /// count: a call with three arguments lands here, and one with two lands on the other overload.
    /// </summary>
    private void StoreBufferAt1(int num, byte[] array, bool wert)
    {
        object[] args = new object[4];
        args[0] = this;
        args[1] = num;
        args[2] = array;
        args[3] = wert;
        Invoker invoker = InvokerFactory.la();
        System.IO.Stream stream = InvokerFactory.lb();
        invoker.bgw(stream, "`7Ks/NK'![", args);
    }

    /// <summary>
    /// StoreBufferAt2 through StoreBufferAt11 keep the same three-slot layout and differ only in
    /// the literal passed to bgw.
    /// </summary>
    private void StoreBufferAt2(int num, byte[] array)
    {
        object[] args = new object[3];
        args[0] = this;
        args[1] = num;
        args[2] = array;
        Invoker invoker = InvokerFactory.la();
        System.IO.Stream stream = InvokerFactory.lb();
        invoker.bgw(stream, "R)+`BNK'![", args);
    }

    private void StoreBufferAt3(int num, byte[] array)
    {
        object[] args = new object[3];
        args[0] = this;
        args[1] = num;
        args[2] = array;
        Invoker invoker = InvokerFactory.la();
        System.IO.Stream stream = InvokerFactory.lb();
        invoker.bgw(stream, "Do%BnNK'![", args);
    }

    private void StoreBufferAt4(int num, byte[] array)
    {
        object[] args = new object[3];
        args[0] = this;
        args[1] = num;
        args[2] = array;
        Invoker invoker = InvokerFactory.la();
        System.IO.Stream stream = InvokerFactory.lb();
        invoker.bgw(stream, "Wl'dVNK'![", args);
    }

    private void StoreBufferAt5(int num, byte[] array)
    {
        object[] args = new object[3];
        args[0] = this;
        args[1] = num;
        args[2] = array;
        Invoker invoker = InvokerFactory.la();
        System.IO.Stream stream = InvokerFactory.lb();
        invoker.bgw(stream, "8]$FINK'![", args);
    }

    private void StoreBufferAt6(int num, byte[] array)
    {
        object[] args = new object[3];
        args[0] = this;
        args[1] = num;
        args[2] = array;
        Invoker invoker = InvokerFactory.la();
        System.IO.Stream stream = InvokerFactory.lb();
        invoker.bgw(stream, "@,6d&NK'![", args);
    }

    private void StoreBufferAt7(int num, byte[] array)
    {
        object[] args = new object[3];
        args[0] = this;
        args[1] = num;
        args[2] = array;
        Invoker invoker = InvokerFactory.la();
        System.IO.Stream stream = InvokerFactory.lb();
        invoker.bgw(stream, "s5/crNK'![", args);
    }

    private void StoreBufferAt8(int num, byte[] array)
    {
        object[] args = new object[3];
        args[0] = this;
        args[1] = num;
        args[2] = array;
        Invoker invoker = InvokerFactory.la();
        System.IO.Stream stream = InvokerFactory.lb();
        invoker.bgw(stream, "N7j/NNK'![", args);
    }

    private void StoreBufferAt9(int num, byte[] array)
    {
        object[] args = new object[3];
        args[0] = this;
        args[1] = num;
        args[2] = array;
        Invoker invoker = InvokerFactory.la();
        System.IO.Stream stream = InvokerFactory.lb();
        invoker.bgw(stream, "*nZF4NK'![", args);
    }

    private void StoreBufferAt10(int num, byte[] array)
    {
        object[] args = new object[3];
        args[0] = this;
        args[1] = num;
        args[2] = array;
        Invoker invoker = InvokerFactory.la();
        System.IO.Stream stream = InvokerFactory.lb();
        invoker.bgw(stream, "W7m2kNK'![", args);
    }

    private void StoreBufferAt11(int num, byte[] array)
    {
        object[] args = new object[3];
        args[0] = this;
        args[1] = num;
        args[2] = array;
        Invoker invoker = InvokerFactory.la();
        System.IO.Stream stream = InvokerFactory.lb();
        invoker.bgw(stream, "3n91MNK'![", args);
    }

    /// <summary>
    /// The result is unboxed to decimal, so anu must return a boxed decimal; a boxed double or null
    /// throws instead of being converted.
    /// </summary>
    private decimal ToDecimal(int num, byte[] array)
    {
        object[] args = new object[3];
        args[0] = this;
        args[1] = num;
        args[2] = array;
        return (decimal)InvokerFactory.la().anu(InvokerFactory.lb(), "'\\85(NK'![", args);
    }

    /// <summary>
    /// Because the method is static there is no this slot, and the byte sits alone in args[0]. The
    /// result must be a boxed int: a boxed long or byte throws InvalidCastException.
    /// </summary>
    public static int ToInt(byte num)
    {
        object[] args = new object[1];
        args[0] = num;
        return (int)InvokerFactory.la().anu(InvokerFactory.lb(), "^<hh\"NK'![", args);
    }
}
