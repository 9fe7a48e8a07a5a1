/*
 * SettingsForm is a Windows Forms dialog whose fields hold a table layout with nine combo boxes,
 * ten labels, a numeric up-down and an OK button, plus a setting name and a list of records. The
 * constructor sets up the controls through InitializeComponent. Every other method, including the
 * load, OK and combo-box change handlers, forwards to the invoker from InvokerFactory, with this
 * form as the first argument and any sender and event arguments after it. ProcessCmdKey is the one
 * method that copies a value back out of its argument array, so its by-reference Message reflects
 * whatever the invoked code left there.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using BFDX.Windows.Forms;

public sealed class SettingsForm : Form {
    string settingName;
    List<Record> records;
    IContainer components;
    Button okButton;
    TableLayoutPanel tableLayoutPanel;
    Label label1;
    Label label2;
    ComboBox comboBox1;
    ComboBox comboBox2;
    Label label3;
    ComboBox comboBox3;
    Label label4;
    ComboBox comboBox4;
    ComboBox comboBox5;
    Label label5;
    ExNumericUpDown numericUpDown;
    Label label6;
    Label label7;
    ComboBox comboBox6;
    Label label8;
    ComboBox comboBox7;
    Label label9;
    ComboBox comboBox8;
    ComboBox comboBox9;
    Label label10;

    public SettingsForm() {
        // Control setup happens inside the invoked InitializeComponent, so the control fields hold
        // whatever that call assigns.
        InitializeComponent();
    }

    void LoadOptions() {
        InvokerFactory.GetInvoker().Invoke(InvokerFactory.GetStream(), "kBW&JNK'![", new object[] { this });
    }

    void SaveOptions() {
        InvokerFactory.GetInvoker().Invoke(InvokerFactory.GetStream(), "%uH7+NK'![", new object[] { this });
    }

    void HandleLoad(object sender, EventArgs e) {
        InvokerFactory.GetInvoker().Invoke(InvokerFactory.GetStream(), "/YS,aNK'![", new object[] { this, sender, e });
    }

    void HandleOkButtonClick(object sender, EventArgs e) {
        InvokerFactory.GetInvoker().Invoke(InvokerFactory.GetStream(), "=J:\\7NK'![", new object[] { this, sender, e });
    }

    /// <summary>
    /// Each of the nine combo boxes has its own handler; the handlers differ only in the key they
    /// pass.
    /// </summary>
    void HandleComboBox1Changed(object sender, EventArgs e) {
        InvokerFactory.GetInvoker().Invoke(InvokerFactory.GetStream(), "Q_9:uNK'![", new object[] { this, sender, e });
    }

    void HandleComboBox2Changed(object sender, EventArgs e) {
        InvokerFactory.GetInvoker().Invoke(InvokerFactory.GetStream(), "d\\)P[NK'![", new object[] { this, sender, e });
    }

    void HandleComboBox3Changed(object sender, EventArgs e) {
        InvokerFactory.GetInvoker().Invoke(InvokerFactory.GetStream(), "D4liKNK'![", new object[] { this, sender, e });
    }

    void HandleComboBox4Changed(object sender, EventArgs e) {
        InvokerFactory.GetInvoker().Invoke(InvokerFactory.GetStream(), "W2#<4NK'![", new object[] { this, sender, e });
    }

    void HandleComboBox5Changed(object sender, EventArgs e) {
        InvokerFactory.GetInvoker().Invoke(InvokerFactory.GetStream(), "s.bO6NK'![", new object[] { this, sender, e });
    }

    void HandleComboBox6Changed(object sender, EventArgs e) {
        InvokerFactory.GetInvoker().Invoke(InvokerFactory.GetStream(), "3hqXpNK'![", new object[] { this, sender, e });
    }

    void HandleComboBox7Changed(object sender, EventArgs e) {
        InvokerFactory.GetInvoker().Invoke(InvokerFactory.GetStream(), "EheSSNK'![", new object[] { this, sender, e });
    }

    void HandleComboBox8Changed(object sender, EventArgs e) {
        InvokerFactory.GetInvoker().Invoke(InvokerFactory.GetStream(), "b+aiUNK'![", new object[] { this, sender, e });
    }

    void HandleComboBox9Changed(object sender, EventArgs e) {
        InvokerFactory.GetInvoker().Invoke(InvokerFactory.GetStream(), "!htX7NK'![", new object[] { this, sender, e });
    }

    protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
        // Message is a struct, so msg is copied into the array by value; only the array slot can
        // be changed by the invoked code.
        object[] args = new object[] { this, msg, keyData };
        Invoker invoker = InvokerFactory.GetInvoker();
        Stream stream = InvokerFactory.GetStream();
        try {
            // Unboxing the result throws if the invoker returns null or a non-bool.
            return (bool)invoker.InvokeWithResult(stream, "PJ)p9NK'![", args);
        }
        finally {
            // The finally block writes the array's Message back to the ref parameter even when the
            // call throws, so the caller always receives that copy.
            msg = (Message)args[1];
        }
    }

    protected override void Dispose(bool disposing) {
        // disposing is passed along so the invoked code can tell an explicit Dispose call from
        // finalization.
        InvokerFactory.GetInvoker().Invoke(InvokerFactory.GetStream(), "0\"m4)NK'![", new object[] { this, disposing });
    }

    void UpdateControls() {
        InvokerFactory.GetInvoker().Invoke(InvokerFactory.GetStream(), "UkaniNK'![", new object[] { this });
    }

    void InitializeComponent() {
        InvokerFactory.GetInvoker().Invoke(InvokerFactory.GetStream(), "pO%s]NK'![", new object[] { this });
    }
}
