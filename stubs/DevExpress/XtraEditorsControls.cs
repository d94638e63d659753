// Stand-in for DevExpress: editor buttons and related types.
using System;
using System.Collections.Generic;

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines
    {
        Combo,
        Right
    }

    public enum TextEditStyles
    {
        Standard,
        DisableTextEditor
    }

    public enum BorderStyles
    {
        Default,
        Flat
    }

    public class EditorButton
    {
        public EditorButton(ButtonPredefines kind)
        {
            Kind = kind;
        }

        internal ButtonPredefines Kind { get; private set; }

        // Text shown on the button face.
        internal string DisplayText
        {
            get { return Kind == ButtonPredefines.Combo ? "\u25BE" : "\u25B8"; }
        }
    }

    /// <summary>
    /// This is a plain list that raises no change, so an open ButtonEdit shows added buttons only
    /// after another setting changes.
    /// </summary>
    public class EditorButtonCollection : List<EditorButton>
    {
    }

    public class ButtonPressedEventArgs : EventArgs
    {
        internal ButtonPressedEventArgs(EditorButton button)
        {
            Button = button;
        }

        internal EditorButton Button { get; private set; }
    }

    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);
}
