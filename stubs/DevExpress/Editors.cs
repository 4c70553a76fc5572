// Stand-in for DevExpress WinForms (XtraEditors): forms, message box, labels, buttons and editors over WinForms controls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }
    public enum DropDownArrowStyle { Default, Show, SplitButton, Hide }

    /// <summary>An editor whose value is read and written as an object.</summary>
    public interface IEditValueEditor
    {
        object EditValue { get; set; }
    }

    public class XtraForm : Form
    {
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public Image BackgroundImageStore { get { return BackgroundImage; } set { BackgroundImage = value; } }
        public ImageLayout BackgroundImageLayoutStore { get { return BackgroundImageLayout; } set { BackgroundImageLayout = value; } }
    }

    public class XtraUserControl : UserControl
    {
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
    }

    public static class XtraMessageBox
    {
        public static DialogResult Show(string text) { return MessageBox.Show(text); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons) { return MessageBox.Show(text, caption, buttons); }
    }

    /// <summary>A label; it sizes itself to its text unless AutoSizeMode is None, and Appearance sets its font and alignment.</summary>
    public class LabelControl : Label
    {
        private LabelAutoSizeMode autoSizeMode = LabelAutoSizeMode.Default;

        public LabelControl()
        {
            AutoSize = true;
            Appearance.Changed += (s, e) => { if (Appearance.Font != null) Font = Appearance.Font; };
        }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public LabelAutoSizeMode AutoSizeMode
        {
            get { return autoSizeMode; }
            // Horizontal and Vertical both only turn on WinForms AutoSize, which widens the label
            // to fit one line; DevExpress's Vertical mode keeps the width, wraps the text and
            // grows the height instead.
            set { autoSizeMode = value; AutoSize = value != LabelAutoSizeMode.None; }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            var h = Appearance.TextOptions.HAlignment;
            var align = h == HorzAlignment.Center ? ContentAlignment.TopCenter : h == HorzAlignment.Far ? ContentAlignment.TopRight : ContentAlignment.TopLeft;
            if (TextAlign != align) TextAlign = align;
            base.OnPaint(e);
        }
    }

    public class SimpleButton : Button
    {
        public SimpleButton() { Appearance.Changed += (s, e) => { if (Appearance.Font != null) Font = Appearance.Font; }; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    /// <summary>A button that opens its PopupMenu below itself when clicked (and still raises Click).</summary>
    public class DropDownButton : SimpleButton
    {
        public XtraBars.PopupMenu DropDownControl { get; set; }
        public DropDownArrowStyle DropDownArrowStyle { get; set; }
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            // Any click on the button opens the menu here, and DropDownArrowStyle is never read;
            // DevExpress opens the menu only from the arrow part unless ActAsDropDown is set.
            DropDownControl?.ShowPopup(PointToScreen(new Point(0, Height)));
        }
    }

    public class GroupControl : GroupBox, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class PictureEdit : PictureBox
    {
        public PictureEdit() { SizeMode = PictureBoxSizeMode.Zoom; }
    }

    public class TextEdit : TextBox
    {
        public TextEdit()
        {
            Properties = new RepositoryItemTextEdit { Changed = ApplyProperties };
        }
        public RepositoryItemTextEdit Properties { get; }
        /// <summary>
        /// EditValue is the Text here, so a number written to it reads back as a string; DevExpress
        /// keeps the object that was assigned.
        /// </summary>
        public object EditValue { get { return Text; } set { Text = value == null ? "" : Convert.ToString(value); } }
        public event EventHandler EditValueChanged;
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            EditValueChanged?.Invoke(this, EventArgs.Empty);
        }
        /// <summary>
        /// Mask is never applied by this stub, so any text can be typed; DevExpress restricts input
        /// to a mask set in Properties.Mask.
        /// </summary>
        private void ApplyProperties()
        {
            PasswordChar = Properties.PasswordChar;
            ReadOnly = Properties.ReadOnly;
            if (Properties.Appearance.Font != null) Font = Properties.Appearance.Font;
        }
    }

    /// <summary>A check box; with CheckStyle Radio it unchecks the sibling CheckEdits of the same RadioGroupIndex.</summary>
    public class CheckEdit : CheckBox
    {
        public CheckEdit()
        {
            Properties = new RepositoryItemCheckEdit { Changed = ApplyProperties };
        }
        public RepositoryItemCheckEdit Properties { get; }
        public string ToolTip { get; set; }
        public event EventHandler EditValueChanged;
        public object EditValue
        {
            get { return Checked ? Properties.ValueChecked : Properties.ValueUnchecked; }
            set { Checked = Equals(value, Properties.ValueChecked); }
        }
        private bool IsRadio { get { return Properties.CheckStyle == CheckStyles.Radio; } }
        protected override void OnClick(EventArgs e)
        {
            if (IsRadio && Checked) return;
            base.OnClick(e);
        }
        protected override void OnCheckedChanged(EventArgs e)
        {
            if (IsRadio && Checked && Parent != null)
                foreach (var other in Parent.Controls.OfType<CheckEdit>())
                    if (other != this && other.IsRadio && other.Properties.RadioGroupIndex == Properties.RadioGroupIndex) other.Checked = false;
            base.OnCheckedChanged(e);
            EditValueChanged?.Invoke(this, EventArgs.Empty);
        }
        private void ApplyProperties()
        {
            Text = Properties.Caption;
            AutoCheck = !Properties.ReadOnly;
            if (Properties.Appearance.Font != null) Font = Properties.Appearance.Font;
        }
    }

    /// <summary>A spin box over decimals; without MinValue/MaxValue (both 0) it has no limit.</summary>
    public class SpinEdit : NumericUpDown
    {
        public SpinEdit()
        {
            Minimum = decimal.MinValue;
            Maximum = decimal.MaxValue;
            Properties = new RepositoryItemSpinEdit { Changed = ApplyProperties };
        }
        public RepositoryItemSpinEdit Properties { get; }
        public event EventHandler EditValueChanged;
        /// <summary>
        /// A null EditValue becomes 0 here and reads back as 0m, while DevExpress keeps null and
        /// shows an empty box.
        /// </summary>
        public object EditValue { get { return Value; } set { Value = value == null ? 0m : Convert.ToDecimal(value); } }
        public new decimal Value
        {
            get { return base.Value; }
            set { base.Value = Math.Max(Minimum, Math.Min(Maximum, value)); }
        }
        public override string Text
        {
            get { return base.Text; }
            set { if (decimal.TryParse(value, out decimal d) && d != Value) Value = d; else base.Text = value; }
        }
        protected override void OnValueChanged(EventArgs e)
        {
            base.OnValueChanged(e);
            EditValueChanged?.Invoke(this, EventArgs.Empty);
        }
        private void ApplyProperties()
        {
            ReadOnly = Properties.ReadOnly;
            bool limited = Properties.MinValue != 0 || Properties.MaxValue != 0;
            Maximum = limited ? Math.Max(Properties.MinValue, Properties.MaxValue) : decimal.MaxValue;
            Minimum = limited ? Properties.MinValue : decimal.MinValue;
            string mask = Properties.Mask.EditMask ?? "";
            // Only the digit count of an f or n mask reaches DecimalPlaces, 2 for a bare letter;
            // the group separators of n and every other mask are not applied here, while
            // DevExpress formats the value with the whole mask.
            if (mask.Length > 0 && "fFnN".IndexOf(mask[0]) >= 0)
                DecimalPlaces = mask.Length > 1 && int.TryParse(mask.Substring(1), out int p) ? p : 2;
        }
    }

    public class ComboBoxEdit : ComboBox
    {
        public ComboBoxEdit()
        {
            Properties = new RepositoryItemComboBox(this) { Changed = ApplyProperties };
        }
        public RepositoryItemComboBox Properties { get; }
        /// <summary>
        /// EditValue is the combo's text here, so an item that is not a string reads back as its
        /// text; DevExpress returns the item object itself.
        /// </summary>
        public object EditValue { get { return Text; } set { Text = Convert.ToString(value); } }
        public override string Text
        {
            get { return base.Text; }
            set
            {
                int i = FindStringExact(value ?? "");
                if (i >= 0) SelectedIndex = i;
                else if (DropDownStyle != ComboBoxStyle.DropDownList) base.Text = value;
            }
        }
        /// <summary>Mono raises no TextChanged when a DropDownList's selection changes; a changed text raises it once.</summary>
        private string raisedText;
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            OnTextChanged(e);
        }
        protected override void OnTextChanged(EventArgs e)
        {
            if (Text == raisedText) return;
            raisedText = Text;
            base.OnTextChanged(e);
        }
        private void ApplyProperties()
        {
            DropDownStyle = Properties.TextEditStyle == TextEditStyles.DisableTextEditor ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
        }
    }

    /// <summary>
    /// A drop-down list of the rows of Properties.DataSource (kept in step with its ListChanged, without moving its position).
    /// EditValue is the ValueMember value of the chosen row (the row itself without a ValueMember), null when nothing is chosen.
    /// </summary>
    public class LookUpEdit : ComboBox
    {
        private object editValue;
        private bool syncing;
        private System.Collections.IList rows;
        private IBindingList boundRows;

        public LookUpEdit()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            Properties = new RepositoryItemLookUpEdit { Changed = ApplyProperties };
        }

        public RepositoryItemLookUpEdit Properties { get; }
        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;

        public object EditValue
        {
            get { return editValue; }
            set { ChangeValue(value); SelectEditValue(); }
        }

        private object ValueOfItem(object item)
        {
            if (item == null || string.IsNullOrEmpty(Properties.ValueMember)) return item;
            return TypeDescriptor.GetProperties(item).Find(Properties.ValueMember, true)?.GetValue(item);
        }

        private bool ChangeValue(object value)
        {
            if (Equals(value, editValue)) return true;
            var args = new ChangingEventArgs(editValue, value);
            EditValueChanging?.Invoke(this, args);
            // A handler that replaces args.NewValue has no effect here, since the value passed in
            // is the one stored; DevExpress assigns the changed NewValue.
            if (args.Cancel) return false;
            editValue = value;
            EditValueChanged?.Invoke(this, EventArgs.Empty);
            return true;
        }

        private void SelectEditValue()
        {
            syncing = true;
            try
            {
                int index = -1;
                for (int i = 0; i < Items.Count && editValue != null && index < 0; i++)
                    if (Equals(ValueOfItem(Items[i]), editValue)) index = i;
                SelectedIndex = index;
            }
            finally { syncing = false; }
        }

        private void FillItems()
        {
            syncing = true;
            try
            {
                BeginUpdate();
                Items.Clear();
                if (rows != null) foreach (object row in rows) Items.Add(row);
                EndUpdate();
            }
            finally { syncing = false; }
            SelectEditValue();
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (!syncing && !ChangeValue(ValueOfItem(SelectedItem))) SelectEditValue();
        }

        private void ApplyProperties()
        {
            object source = Properties.DataSource;
            var list = ListBindingHelper.GetList(source) as System.Collections.IList;
            if (list != rows)
            {
                if (boundRows != null) boundRows.ListChanged -= OnRowsChanged;
                rows = list;
                boundRows = list as IBindingList;
                if (boundRows != null) boundRows.ListChanged += OnRowsChanged;
            }
            DisplayMember = Properties.DisplayMember ?? "";
            if (Properties.Appearance.Font != null) Font = Properties.Appearance.Font;
            FillItems();
        }

        private void OnRowsChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemChanged) Invalidate(); else FillItems();
        }
    }

    /// <summary>A date picker whose EditValue may be null (then it shows blank until a date is picked).</summary>
    public class DateEdit : DateTimePicker
    {
        private bool isNull;
        private bool syncing;
        public DateEdit()
        {
            Format = DateTimePickerFormat.Short;
            // No Changed handler is attached to these Properties, so nothing set on them
            // (ReadOnly, Appearance, Mask) reaches this picker; DevExpress applies these settings.
            Properties = new RepositoryItemDateEdit();
        }
        public RepositoryItemDateEdit Properties { get; }
        public object MenuManager { get; set; }
        public event EventHandler EditValueChanged;
        public DateTime DateTime { get { return Value; } set { EditValue = value; } }
        public object EditValue
        {
            get { return isNull ? null : (object)Value; }
            set
            {
                syncing = true;
                try
                {
                    isNull = value == null || value is DBNull;
                    if (!isNull) Value = Convert.ToDateTime(value);
                    Format = isNull ? DateTimePickerFormat.Custom : DateTimePickerFormat.Short;
                    CustomFormat = " ";
                }
                finally { syncing = false; }
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }
        protected override void OnValueChanged(EventArgs e)
        {
            base.OnValueChanged(e);
            if (syncing) return;
            if (isNull) { isNull = false; Format = DateTimePickerFormat.Short; }
            EditValueChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines { Glyph, Combo, Ellipsis, DropDown }
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
    public enum CheckStyles { Standard, Radio }

    public class EditorButton
    {
        public EditorButton() { }
        /// <summary>
        /// The kind is ignored here; DevExpress stores it as the button's Kind and draws the
        /// matching predefined glyph.
        /// </summary>
        public EditorButton(ButtonPredefines kind) { }
    }

    public class EditorButtonCollection : System.Collections.ObjectModel.Collection<EditorButton>
    {
        public void AddRange(EditorButton[] buttons) { foreach (var b in buttons) Add(b); }
    }

    /// <summary>A column of a lookup's drop-down list (stored only: the stand-in list shows DisplayMember).</summary>
    public class LookUpColumnInfo
    {
        public LookUpColumnInfo(string fieldName) { FieldName = fieldName; Caption = fieldName; }
        public LookUpColumnInfo(string fieldName, string caption) : this(fieldName) { Caption = caption; }
        public LookUpColumnInfo(string fieldName, int width, string caption) : this(fieldName, caption) { Width = width; }
        public LookUpColumnInfo(string fieldName, string caption, int width, FormatType formatType, string formatString, bool visible, HorzAlignment alignment)
            : this(fieldName, width, caption) { Visible = visible; }
        public string FieldName { get; set; }
        public string Caption { get; set; }
        public int Width { get; set; }
        public bool Visible { get; set; } = true;
    }

    public class LookUpColumnInfoCollection : System.Collections.ObjectModel.Collection<LookUpColumnInfo>
    {
        public void AddRange(LookUpColumnInfo[] columns) { foreach (var c in columns) Add(c); }
    }

    public class ChangingEventArgs : CancelEventArgs
    {
        public ChangingEventArgs(object oldValue, object newValue) { OldValue = oldValue; NewValue = newValue; }
        public object OldValue { get; }
        public object NewValue { get; set; }
    }
    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);

    public class BaseContainerValidateEditorEventArgs : EventArgs
    {
        public BaseContainerValidateEditorEventArgs(object value) { Value = value; }
        public object Value { get; set; }
    }
    public delegate void BaseContainerValidateEditorEventHandler(object sender, BaseContainerValidateEditorEventArgs e);
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Settings of an editor (its Properties) or of a grid/pivot cell editor. Setters call Changed so an owning editor re-applies them.</summary>
    public abstract class RepositoryItem : Component, ISupportInitialize
    {
        private bool readOnly;
        internal Action Changed;
        protected void OnChanged() { Changed?.Invoke(); }
        public string Name { get; set; }
        public bool AutoHeight { get; set; } = true;
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public bool ReadOnly { get { return readOnly; } set { readOnly = value; OnChanged(); } }
        public void BeginInit() { }
        public void EndInit() { OnChanged(); }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        private char passwordChar;
        public char PasswordChar { get { return passwordChar; } set { passwordChar = value; OnChanged(); } }
        public EditMaskInfo Mask { get; } = new EditMaskInfo();
    }

    public class EditMaskInfo
    {
        public string EditMask { get; set; }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private string caption = "";
        private CheckStyles checkStyle;
        public string Caption { get { return caption; } set { caption = value; OnChanged(); } }
        public CheckStyles CheckStyle { get { return checkStyle; } set { checkStyle = value; OnChanged(); } }
        public int RadioGroupIndex { get; set; } = -1;
        public object ValueChecked { get; set; } = true;
        public object ValueUnchecked { get; set; } = false;
    }

    public class RepositoryItemSpinEdit : RepositoryItemTextEdit
    {
        private decimal minValue, maxValue;
        public decimal MinValue { get { return minValue; } set { minValue = value; OnChanged(); } }
        public decimal MaxValue { get { return maxValue; } set { maxValue = value; OnChanged(); } }
    }

    public class RepositoryItemComboBox : RepositoryItemTextEdit
    {
        private readonly ComboBox owner;
        private TextEditStyles textEditStyle;
        public RepositoryItemComboBox(ComboBox owner) { this.owner = owner; }
        /// <summary>
        /// Items is the owning combo's own list, so this item works only with an owner;
        /// DevExpress's RepositoryItemComboBox holds its own Items and has a parameterless
        /// constructor.
        /// </summary>
        public ComboBox.ObjectCollection Items { get { return owner.Items; } }
        public TextEditStyles TextEditStyle { get { return textEditStyle; } set { textEditStyle = value; OnChanged(); } }
    }

    public class RepositoryItemLookUpEdit : RepositoryItemTextEdit
    {
        private object dataSource;
        private string displayMember, valueMember;
        public object DataSource { get { return dataSource; } set { dataSource = value; OnChanged(); } }
        public string DisplayMember { get { return displayMember; } set { displayMember = value; OnChanged(); } }
        public string ValueMember { get { return valueMember; } set { valueMember = value; OnChanged(); } }
        /// <summary>
        /// NullText is only stored here; DevExpress shows it in the box while EditValue is null.
        /// </summary>
        public string NullText { get; set; }
        public LookUpColumnInfoCollection Columns { get; } = new LookUpColumnInfoCollection();
        public Size PopupFormMinSize { get; set; }
    }

    public class RepositoryItemDateEdit : RepositoryItemTextEdit
    {
        public RepositoryItemTimeEdit CalendarTimeProperties { get; } = new RepositoryItemTimeEdit();
        public RepositoryItemTimeEdit VistaTimeProperties { get; } = new RepositoryItemTimeEdit();
    }

    public class RepositoryItemTimeEdit : RepositoryItemTextEdit { }

    public class RepositoryItemFontEdit : RepositoryItemTextEdit { }
}
