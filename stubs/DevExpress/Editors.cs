// Stand-in for DevExpress.XtraEditors: the label, panel and button editor that the form lays out.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Svg;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Glyph, Ellipsis, Combo, OK, Close, Search }

    public class EditorButtonImageOptions
    {
        public SvgImage SvgImage { get; set; }
        public Size SvgImageSize { get; set; }
    }

    public class EditorButton
    {
        public EditorButton() : this(ButtonPredefines.Ellipsis) { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        /// <summary>
        /// This stub keeps only kind, caption, enabled and visible; width, side, image options,
        /// shortcut, appearances, tooltip and tag are dropped, though DevExpress applies them.
        /// </summary>
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
            EditorButtonImageOptions imageOptions, KeyShortcut shortcut, SerializableAppearanceObject appearance,
            SerializableAppearanceObject appearanceHovered, SerializableAppearanceObject appearancePressed,
            SerializableAppearanceObject appearanceDisabled, string toolTip, object tag, object superTip, ToolTipAnchor toolTipAnchor)
            : this(kind)
        {
            Caption = caption;
            Visible = visible;
            Enabled = enabled;
        }
        public ButtonPredefines Kind { get; }
        public string Caption { get; set; } = "";
        public bool Visible { get; set; } = true;
        public bool Enabled { get; set; } = true;
    }

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; }
    }

    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : Component, ISupportInitialize
    {
        public string Name { get; set; }
        public bool AutoHeight { get; set; } = true;
        public event EventHandler Initialized;
        public void BeginInit() { }
        public void EndInit() { Initialized?.Invoke(this, EventArgs.Empty); }
    }

    public class RepositoryItemButtonEdit : RepositoryItem
    {
        public List<EditorButton> Buttons { get; } = new List<EditorButton>();
    }

    public class RepositoryItemProgressBar : RepositoryItem { }
}

namespace DevExpress.XtraEditors
{
    public class FormIconOptions
    {
        private readonly Form owner;
        public FormIconOptions(Form owner) { this.owner = owner; }
        /// <summary>The form's icon; a missing one leaves the default.</summary>
        public Icon Icon
        {
            get { return owner.Icon; }
            set { if (value != null) owner.Icon = value; }
        }
    }

    public class LabelControl : Label
    {
        public LabelControl() { AutoSize = true; }
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A text box with a button for each visible button of its Properties.</summary>
    public class ButtonEdit : Panel
    {
        private readonly TextBox text = new TextBox { Dock = DockStyle.Fill };
        private object editValue;
        private bool setting;

        public ButtonEdit()
        {
            Controls.Add(text);
            text.TextChanged += (s, e) => { if (!setting) editValue = text.Text; };
            // Buttons are made once, when Properties.EndInit raises Initialized, so buttons added
            // or changed afterwards never show, while a DevExpress ButtonEdit follows its Buttons
            // collection as it changes.
            Properties.Initialized += (s, e) => CreateButtons();
        }

        public RepositoryItemButtonEdit Properties { get; } = new RepositoryItemButtonEdit();
        public object MenuManager { get; set; }
        public event ButtonPressedEventHandler ButtonClick;

        /// <summary>What was set, or the text typed since.</summary>
        public object EditValue
        {
            get { return editValue; }
            set
            {
                editValue = value;
                setting = true;
                text.Text = Convert.ToString(value);
                setting = false;
            }
        }

        public override string Text { get { return text.Text; } set { text.Text = value; } }

        public void PerformClick(EditorButton button) { ButtonClick?.Invoke(this, new ButtonPressedEventArgs(button)); }

        private void CreateButtons()
        {
            foreach (var button in Properties.Buttons)
            {
                if (!button.Visible) continue;
                var b = new Button { Dock = DockStyle.Right, Width = 24, Text = button.Caption == "" ? "..." : button.Caption, Enabled = button.Enabled };
                b.Click += (s, e) => PerformClick(button);
                Controls.Add(b);
            }
        }
    }
}
