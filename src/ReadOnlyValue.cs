/*
 * Abstract base for Datum kinds that expose no value: reading or writing Value throws
 * InvalidOperationException, and IsReadOnly reports true.
 */
using System;

abstract class ReadOnlyValue : Datum {
    public override object Value {
        get {
            throw new InvalidOperationException();
        }
        set {
            throw new InvalidOperationException();
        }
    }

    public override bool IsReadOnly {
        get {
            return true;
        }
    }
}
