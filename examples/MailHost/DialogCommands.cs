// The example's way for a person to use the add-in's dialogs from the console: the open dialog's
// named controls are listed, typed into and clicked, as a person does with the mouse.
using System;
using System.Linq;
using System.Windows.Forms;

namespace MailHost
{
    /// <summary>
    /// Acts on whichever modal dialog is on top at each call and keeps no state between commands,
    /// so every command finds its control again by name or caption.
    /// </summary>
    internal static class DialogCommands
    {
        /// <summary>
        /// The command picks the action and the argument is its text. An unknown command, or a
        /// control of the wrong kind, falls out of the switch to the "can't" message.
        /// </summary>
        public static void Run(string command, string argument)
        {
            Form dialog = TopDialog();
            if (dialog == null) { Console.WriteLine("no dialog is open (type 'help')"); return; }

            // Split into at most two parts: the control name and, for set, the text, which may
            // itself contain spaces.
            string[] words = argument.Split(new[] { ' ' }, 2);
            // Found first by Name anywhere in the dialog, then as a button whose caption, with &
            // markers removed, equals the whole argument, so "click Sign In" finds a button
            // captioned "&Sign In". An empty first word gives null.
            Control control = words[0].Length == 0 ? null : dialog.Controls.Find(words[0], true).FirstOrDefault()
                              ?? All(dialog).FirstOrDefault(c => c is ButtonBase && c.Text.Replace("&", "") == argument);
            switch (command)
            {
                case "dialog":
                    Console.WriteLine(dialog.Text + ":");
                    // A message box draws its text itself (Mono keeps it in msgbox_text).
                    var message = dialog.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                    // On a dialog without that field GetField gives null, and only the controls
                    // are listed.
                    if (message != null) { Console.WriteLine("  " + message.GetValue(dialog)); }
                    // Panels are skipped, and labels are listed only when they have no Name.
                    foreach (var c in All(dialog).Where(c => c.Visible && !(c is Panel) && (!(c is Label) || c.Name.Length == 0)))
                    {
                        Console.WriteLine("  {0,-28} {1,-10} {2}", c.Name, c.GetType().Name, Describe(c));
                    }
                    return;
                case "click":
                    // Controls that are not IButtonControl fall through to the "can't" message.
                    if (control is IButtonControl) { ((IButtonControl)control).PerformClick(); return; }
                    break;
                case "check":
                    // As a person's click: a check box toggles, an option is chosen, and Click is raised.
                    if (control is CheckBox || control is RadioButton)
                    {
                        if (!control.Enabled) { Console.WriteLine(words[0] + " is disabled"); return; }
                        // OnClick is protected, so Raise calls it by reflection; with AutoCheck
                        // set, CheckBox toggles itself in OnClick and RadioButton becomes checked.
                        Raise(control, "OnClick", EventArgs.Empty);
                        return;
                    }
                    break;
                case "set":
                    // Everything after the control name is the text; when there is none, the box
                    // is emptied or the list's choice is cleared.
                    string text = words.Length > 1 ? words[1] : string.Empty;
                    if (control is ComboBox)
                    {
                        var combo = (ComboBox)control;
                        // Items are matched by ToString; with no match SelectedItem is set to
                        // null, which leaves nothing chosen.
                        combo.SelectedItem = combo.Items.Cast<object>().FirstOrDefault(i => i.ToString() == text);
                        return;
                    }
                    if (control is TextBoxBase) { control.Text = text; return; }
                    break;
                case "node":
                    // Only the dialog's first tree is used.
                    var tree = All(dialog).OfType<TreeView>().FirstOrDefault();
                    if (tree == null) { break; }
                    TreeNodeCollection nodes = tree.Nodes;
                    TreeNode node = null;
                    // The path is walked from the roots, one level for each "/"-separated part,
                    // matching node text exactly and expanding each node on the way, so "a/b"
                    // expands a and selects its child b.
                    foreach (string part in argument.Split('/'))
                    {
                        node = nodes.Cast<TreeNode>().FirstOrDefault(n => n.Text == part);
                        // The walk stops at the first part not found, and the tree's selection is
                        // left as it was.
                        if (node == null) { Console.WriteLine("no node " + part); return; }
                        node.Expand();
                        nodes = node.Nodes;
                    }
                    tree.SelectedNode = node;
                    return;
                case "row":
                    var list = All(dialog).OfType<ListView>().FirstOrDefault();
                    if (list == null) { break; }
                    // Earlier selected rows are cleared first, so exactly one row ends up
                    // selected.
                    list.SelectedItems.Clear();
                    // The row number counts from 1; 0, a number past the end or text that is not a
                    // number throws, and Program's caller prints it as an error.
                    list.Items[int.Parse(argument) - 1].Selected = true;
                    return;
            }
            Console.WriteLine("can't " + command + " " + argument + " in " + dialog.Text);
        }

        /// <summary>A click, key or mouse button that the person gives the control.</summary>
        public static void Raise(Control control, string method, EventArgs e)
        {
            // The method is looked up by name on Control itself, so it must be declared there,
            // like OnClick; an override in the control's own class still runs, because Invoke
            // dispatches virtually.
            typeof(Control).GetMethod(method, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(control, new object[] { e });
        }

        /// <summary>The dialog on top, the one a person can use.</summary>
        public static Form TopDialog()
        {
            // OpenForms lists forms in the order they opened, so the last visible modal form is
            // the innermost one; a form whose DialogResult is already set is closing and is passed
            // over.
            return System.Windows.Forms.Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Visible && f.Modal && f.DialogResult == DialogResult.None);
        }

        /// <summary>
        /// Depth first: each control comes before its children.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<Control> All(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (var child in All(c)) { yield return child; }
            }
        }

        private static string Describe(Control c)
        {
            if (c is CheckBox) { return (((CheckBox)c).Checked ? "[x] " : "[ ] ") + c.Text + (c.Enabled ? "" : " (disabled)"); }
            if (c is RadioButton) { return ((RadioButton)c).Checked ? "(o) " + c.Text : "( ) " + c.Text; }
            // A password box's text is never printed.
            if (c is TextBox) { return ((TextBox)c).UseSystemPasswordChar ? "(password)" : "\"" + c.Text + "\""; }
            if (c is ComboBox) { var combo = (ComboBox)c; return "= " + combo.SelectedItem + "  of: " + string.Join(", ", combo.Items.Cast<object>()); }
            if (c is TreeView) { return string.Join(", ", Nodes(((TreeView)c).Nodes, "")) + (((TreeView)c).SelectedNode == null ? "" : "  selected: " + ((TreeView)c).SelectedNode.FullPath); }
            // Each row shows its first two columns: subitems a, b, c print as "a -> b".
            if (c is ListView) { return string.Join("; ", ((ListView)c).Items.Cast<ListViewItem>().Select(i => string.Join(" -> ", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Take(2).Select(s => s.Text)))); }
            return c.Enabled ? c.Text : c.Text + " (disabled)";
        }

        /// <summary>
        /// Full paths, each parent before its children, so root A with child B gives A and A/B, the
        /// form that "node" takes.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<string> Nodes(TreeNodeCollection nodes, string prefix)
        {
            foreach (TreeNode n in nodes)
            {
                yield return prefix + n.Text;
                foreach (var child in Nodes(n.Nodes, prefix + n.Text + "/")) { yield return child; }
            }
        }
    }
}
