/*
 * User control wrapping one drop-down-list ComboBox. The DataSource setter copies the given rows
 * into the combo, which shows each by ToString. The combo's SelectedIndexChanged is republished as
 * SelectionChanged, whose RevisionSelectionDropDownControlEventArgs carries the selected row.
 * SelectDataSourceByIndex changes the selection in code and so raises the event as well.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Connectivity.Common.SharedLibCSharp
{
    /// <summary>
    /// A drop-down list of the revisions of a file to choose from, each a row of DataSource shown
    /// by its text. Choosing one raises SelectionChanged with the chosen row.
    /// </summary>
    public class RevisionSelectionDropDownControl : UserControl
    {
        /// <summary>A row of the list.</summary>
        public interface IDataRow
        {
        }

        /// <summary>A version of the file: its revision and lifecycle state.</summary>
        public class FileVersionsDataRow : IDataRow
        {
            public FileVersionsDataRow(Connectivity.Services.Document.FileVersion fileVersion, string revision, string lifeCycleState)
            {
                FileVersion = fileVersion;
                Revision = revision;
                LifeCycleState = lifeCycleState;
            }

            public Connectivity.Services.Document.FileVersion FileVersion { get; private set; }
            public string Revision { get; private set; }
            public string LifeCycleState { get; private set; }

            public override string ToString()
            {
                // For example, revision "B", version 3, state "Released" and name "part.ipt" give
                // "B (3, Released) - part.ipt". FileVersion must not be null.
                return string.Format("{0} ({1}, {2}) - {3}", Revision, FileVersion.VersionNumber, LifeCycleState, FileVersion.Name);
            }
        }

        public class RevisionSelectionDropDownControlEventArgs : EventArgs
        {
            public RevisionSelectionDropDownControlEventArgs(IDataRow selectionValue)
            {
                SelectionValue = selectionValue;
            }

            public IDataRow SelectionValue { get; private set; }
        }

        /// <summary>
        /// DropDownList lets the user only pick a row, never type text.
        /// </summary>
        private readonly ComboBox m_comboBox = new ComboBox { Name = "m_revisionComboBox", DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Top };
        private List<IDataRow> m_dataSource;

        public event EventHandler SelectionChanged;

        public RevisionSelectionDropDownControl()
        {
            Controls.Add(m_comboBox);
            // Matches the control's height to the combo's, so it takes no extra space.
            Height = m_comboBox.Height;
            m_comboBox.SelectedIndexChanged += (sender, e) =>
            {
                // SelectedItem is null when no row is selected, so the args can carry null. The
                // cast holds because items come only from DataSource.
                if (SelectionChanged != null) { SelectionChanged(this, new RevisionSelectionDropDownControlEventArgs((IDataRow)m_comboBox.SelectedItem)); }
            };
        }

        public List<IDataRow> DataSource
        {
            get { return m_dataSource; }
            set
            {
                // The combo gets a copy of the rows (ToArray), so later changes to this list do
                // not reach it until DataSource is set again.
                m_dataSource = value;
                m_comboBox.Items.Clear();
                // Assigning null leaves the list empty.
                if (value != null) { m_comboBox.Items.AddRange(value.ToArray()); }
            }
        }

        public void SelectDataSourceByIndex(int index)
        {
            // The index must be -1 or within the item count, or ComboBox throws
            // ArgumentOutOfRangeException.
            m_comboBox.SelectedIndex = index;
        }
    }
}
