/*
 * Exercises the Edit Variables dialog and Variable Input Box groups. The tests check the four
 * default variables, editing and adding rows in the grid, and the values written by Save As. They
 * check that groups and variables stay in step both ways: deleting a variable row removes its
 * group, and deleting a group removes its variable. Save, New and Open must bring groups back
 * while New leaves only the defaults.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace invoke_AMTGuiEditor.Tests
{
    public class VariablesTests
    {
        /// <summary>
        /// The default names, in the order the editor is expected to list them.
        /// </summary>
        static readonly string[] Defaults = { "3PDSEnterprise", "3PDSVendor", "3PDSApplication", "3PDSBlock" };

        /// <summary>
        /// Opens Edit Variables from the menu, lets use work in its grid, then closes it with OK.
        /// </summary>
        static void EditVariables(Editor editor, Action<DataGridView, formEditVariables> use)
        {
            // The use action runs inside the open dialog before it is closed with OK.
            Dialogs.Answer("OK", null, () => editor.Menu("editVariablesToolStripMenuItem_Click"),
                dialog => use(Editor.Field<DataGridView>(dialog, "dgvVariables"), (formEditVariables)dialog));
        }

        static void Type(DataGridView grid, int row, int column, string text)
        {
            // Making the cell current comes before BeginEdit, because BeginEdit edits the current
            // cell. EndEdit then commits the typed text to the row.
            grid.CurrentCell = grid.Rows[row].Cells[column];
            grid.BeginEdit(true);
            grid.EditingControl.Text = text;
            grid.EndEdit();
        }

        static void DeleteRow(DataGridView grid, formEditVariables dialog, string name)
        {
            // Single throws unless exactly one row has the given name, so a missing or duplicated
            // variable fails the test here.
            grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells[0].Value == name).Cells[0];
            Editor.Field<Button>(dialog, "btnDelete").PerformClick();
        }

        static string[] Listed(DataGridView grid)
        {
            // Each row becomes name=value. A null value concatenates as empty, so a row with no
            // value reads as "name=".
            return grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + "=" + r.Cells[1].Value).ToArray();
        }

        [Fact]
        public void EditVariablesListsTheDefaultsAndSaveWritesTheChanges()
        {
            using (Editor editor = new Editor())
            {
                string file = Path.Combine(editor.Folder, "variables.xml");
                string[] listed = null;
                EditVariables(editor, (grid, dialog) =>
                {
                    listed = Listed(grid);
                    // Row 1, column 1 is the value of 3PDSVendor.
                    Type(grid, 1, 1, "Acme");
                    Editor.Field<Button>(dialog, "btnAdd").PerformClick();
                    // After btnAdd, the new row sits at index 4, following the four defaults.
                    Type(grid, 4, 0, "Site");
                    Type(grid, 4, 1, "Lab2");
                });
                Dialogs.Answer("No", file, () => editor.Menu("saveAsToolStripMenuItem_Click"));

                // The list was captured before any edits, so it shows the untouched defaults.
                Assert.Equal(new[] { "3PDSEnterprise=Intel", "3PDSVendor=Intel", "3PDSApplication=vProDemo", "3PDSBlock=vProDemo" }, listed);
                string saved = File.ReadAllText(file);
                // Carriage returns are stripped so that the check holds for either line ending in
                // the saved XML.
                Assert.Contains("<VariableName>3PDSVendor</VariableName>\n    <VariableValue>Acme</VariableValue>", saved.Replace("\r", ""));
                Assert.Contains("<VariableName>Site</VariableName>\n    <VariableValue>Lab2</VariableValue>", saved.Replace("\r", ""));
            }
        }

        [Fact]
        public void TwoVariableInputBoxesTakeDifferentNamesAndAreListed()
        {
            using (Editor editor = new Editor())
            {
                formVariableInputGroup first = (formVariableInputGroup)editor.Drop("Variable Input Box", 100, 100);
                formVariableInputGroup second = (formVariableInputGroup)editor.Drop("Variable Input Box", 100, 300);
                string[] listed = null;
                EditVariables(editor, (grid, dialog) => listed = Listed(grid));

                // Two boxes dropped one after the other must get different variable names, and
                // each group's first child shows its name.
                Assert.NotEqual(first.VariableName, second.VariableName);
                Assert.Equal(first.VariableName, first.Controls[0].Text);
                Assert.Equal(second.VariableName, second.Controls[0].Text);
                // New variables follow the defaults in drop order.
                Assert.Equal(Defaults.Concat(new[] { first.VariableName, second.VariableName }), listed.Select(l => l.Split('=')[0]));
            }
        }

        [Fact]
        public void DeletingAVariableRemovesItsGroupAndDeletingAGroupRemovesItsVariable()
        {
            using (Editor editor = new Editor())
            {
                formVariableInputGroup first = (formVariableInputGroup)editor.Drop("Variable Input Box", 100, 100);
                formVariableInputGroup second = (formVariableInputGroup)editor.Drop("Variable Input Box", 100, 300);

                // Deleting the first group's variable in the dialog must also remove that group
                // from the canvas.
                EditVariables(editor, (grid, dialog) => DeleteRow(grid, dialog, first.VariableName));
                Assert.Equal(new[] { second }, editor.Placed);

                // Clicking the group's first child selects the group, and Delete then removes both
                // the group and its variable.
                Editor.Click(second.Controls[0]);
                editor.PressDelete();
                Assert.Empty(editor.Placed);
                Assert.Equal(Defaults, editor.VariableNames);
            }
        }

        [Fact]
        public void SaveNewOpenBringsTheGroupsBackAndNewOnlyTheDefaults()
        {
            using (Editor editor = new Editor())
            {
                string file = Path.Combine(editor.Folder, "groups.xml");
                editor.Drop("Variable Input Box");
                // VariableName, VariableValue and Text are set through the property grid as a user
                // would set them.
                editor.Edit("VariableName", "Server");
                editor.Edit("VariableValue", "host1");
                editor.Edit("Text", "Server name");

                Dialogs.Answer("No", file, () => editor.Menu("saveAsToolStripMenuItem_Click"));
                Dialogs.Answer("No", null, () => editor.Menu("newToolStripMenuItem_Click"));
                // New must drop Server and keep only the defaults.
                Assert.Equal(Defaults, editor.VariableNames);
                Dialogs.Answer("No", file, () => editor.Menu("loadToolStripMenuItem_Click"));

                formVariableInputGroup group = (formVariableInputGroup)editor.Placed.Single();
                Assert.Equal("Server", group.VariableName);
                Assert.Equal("Server name", group.Controls[0].Text);
                // The text goes on the group's first child, and the value on that child's own
                // first child.
                Assert.Equal("host1", group.Controls[0].Controls[0].Text);
                Assert.Equal(Defaults.Concat(new[] { "Server" }), editor.VariableNames);

                // Deleting a default variable must leave a group bound to another variable in
                // place.
                EditVariables(editor, (grid, dialog) => DeleteRow(grid, dialog, "3PDSBlock"));
                Assert.Equal(new[] { group }, editor.Placed);
            }
        }
    }
}
