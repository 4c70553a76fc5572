// Stand-in for IdeaBlade DevForce Classic: IdeaBlade.UI.WinForms control binding (display only, via each control's EditValue).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace IdeaBlade.UI.WinForms
{
    public interface IControlBindingDescriptor { Control Control { get; } string PropertyPath { get; } }

    public class ControlBindingDescriptor : IControlBindingDescriptor
    {
        public ControlBindingDescriptor(Control control, Type boundType, string propertyPath) { Control = control; PropertyPath = propertyPath; }
        public Control Control { get; }
        public string PropertyPath { get; }
    }

    /// <summary>Shows the dotted property path of the BindingSource's current item in each control's EditValue (or Text).</summary>
    public class ControlBindingManager : Component, ISupportInitialize
    {
        BindingSource source;
        bool initializing;

        public ControlBindingManager(IContainer container) { container?.Add(this); }

        public List<IControlBindingDescriptor> Descriptors { get; } = new List<IControlBindingDescriptor>();
        public Type BoundType { set { } } // accepted for the designer code; the bound type is not needed

        public BindingSource BindingSource
        {
            get => source;
            set {
                if (source != null) { source.CurrentChanged -= Changed; source.ListChanged -= Changed; }
                source = value;
                if (source != null) { source.CurrentChanged += Changed; source.ListChanged += Changed; }
                Refresh();
            }
        }

        public void BeginInit() { initializing = true; }
        public void EndInit() { initializing = false; Refresh(); }

        void Changed(object sender, EventArgs e) => Refresh();

        void Refresh()
        {
            if (initializing || source == null) return;
            object item = null;
            try { item = source.Count > 0 ? source.Current : null; } catch (Exception) { }
            foreach (var d in Descriptors) {
                object v = item;
                foreach (var name in d.PropertyPath.Split('.')) {
                    if (v == null) break;
                    var p = v.GetType().GetProperty(name);
                    v = p == null ? null : p.GetValue(v, null);
                    if (v is IdeaBlade.Persistence.Entity en && en.IsNullEntity) v = null;
                }
                var target = d.Control.GetType().GetProperty("EditValue");
                if (target != null && target.CanWrite) target.SetValue(d.Control, v, null);
                else d.Control.Text = v?.ToString() ?? "";
            }
        }
    }
}
