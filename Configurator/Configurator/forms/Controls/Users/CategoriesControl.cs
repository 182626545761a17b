/*
 * Shows the user categories as a table with one row each for administrator, regular user and
 * arming only: a name box plus arming and disarming check boxes. It draws its own cell borders and
 * moves focus between cells with the keyboard through a FocusChanger. The category names are
 * tracked across language changes, so a name the user has not edited follows the new language and
 * an edited one is kept. GetCatrgories reads the names straight from the text boxes and hands them
 * out as CategoryModel lists.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Configurator.Common;
using Configurator.Logic.Device;
using Configurator.Resources;
using Memory;
using Device = Memory.Device;

namespace Configurator.Forms.Controls.Users
{
    public partial class CategoriesControl : UserControl
    {
        /// <summary>
        /// Controls per table row handed to FocusChanger; it matches the name box and two check
        /// boxes listed per category in InitFocusChanger.
        /// </summary>
        private readonly int ControlInLine = 3;
        private FocusChanger focusChanger;
        /// <summary>
        /// One 1-pixel black pen shared by every border line drawn in CellPaint and the Draw
        /// helpers.
        /// </summary>
        private readonly Pen Pen = new Pen(Color.Black, 1);
        /// <summary>
        /// Default name last applied to each box; SetLocale compares box text against it to tell an
        /// untouched name from one the user typed.
        /// </summary>
        private string DefaultNameAdministrator;
        private string DefaultNameRegularUser;
        private string DefaultNameArmingOnly;

        public CategoriesControl()
        {
            this.InitializeComponent();
            this.InitFocusChanger();

            // Defaults are read with the en-GB culture, not the current UI culture, so the first
            // SetLocale compares the boxes against the en-GB resource strings.
            DefaultNameAdministrator = Configurator.Resources.LocalResource.ResourceManager.GetString("Admin",
                new System.Globalization.CultureInfo("en-GB"));
            DefaultNameRegularUser = Configurator.Resources.LocalResource.ResourceManager.GetString("RegularUser",
                new System.Globalization.CultureInfo("en-GB"));
            DefaultNameArmingOnly = Configurator.Resources.LocalResource.ResourceManager.GetString("ArmingOnly",
                new System.Globalization.CultureInfo("en-GB"));
        }

        public void SetLocale()
        {
            this.lblUsersCategory.Text = LocalResource.UsersCategory;
            this.lblUserHasAccessTo.Text = LocalResource.UserHasAccessTo;
            this.lblArming.Text = LocalResource.Arming;
            this.lblDisarming.Text = LocalResource.Disarming;


            // The box is replaced only while it still holds the remembered default. For example,
            // if it holds the en-GB admin name and the language changes, it gets the new
            // language's admin name; if the user typed a custom name, the text stays.
            if (txtAdministrator.Text == DefaultNameAdministrator)
            {
                txtAdministrator.Text = LocalResource.Admin;
            }
            // The remembered default is updated even when the box was not replaced, so the next
            // language change compares against the current language's string.
            DefaultNameAdministrator = LocalResource.Admin;

            if (txtRegularUser.Text == DefaultNameRegularUser)
            {
                txtRegularUser.Text = LocalResource.RegularUser;
            }
            DefaultNameRegularUser = LocalResource.RegularUser;

            if (txtArmingOnly.Text == DefaultNameArmingOnly)
            {
                txtArmingOnly.Text = LocalResource.ArmingOnly;
            }
            DefaultNameArmingOnly = LocalResource.ArmingOnly;
        }

        public void PopulateGUI(Device device)
        {

        }

        public void CreateMemory(Device deviceRet)
        {

        }

        /// <summary>
        /// Returns a new list on each call with names taken live from the text boxes: one
        /// Administrator entry when isAdmin is true, otherwise Regular and NoDisarm entries in that
        /// order.
        /// </summary>
        public System.Collections.Generic.ICollection<Configurator.Model.UserModels.CategoryModel> GetCatrgories(bool isAdmin)
        {
            if (isAdmin)
            {
                return new List<Configurator.Model.UserModels.CategoryModel>
                {
                    new Configurator.Model.UserModels.CategoryModel { Type = Domain.Device.Users.UserCategoryType.Administrator, Name = txtAdministrator.Text }
                };
            }

            return new List<Configurator.Model.UserModels.CategoryModel> {
                new Configurator.Model.UserModels.CategoryModel { Type = Domain.Device.Users.UserCategoryType.Regular, Name = txtRegularUser.Text },
                new Configurator.Model.UserModels.CategoryModel { Type = Domain.Device.Users.UserCategoryType.NoDisarm, Name = txtArmingOnly.Text }
            };
        }

        private void InitFocusChanger()
        {
            // Listed row by row, three per row, in the order the table shows them in rows 2 to 4,
            // so FocusChanger can work out the neighbour for each arrow direction from a position
            // and ControlInLine.
            var ControlsList = new List<Control>
            {
                txtAdministrator,
                chkAdministratorArming,
                chkAdministratorDisarming,
                txtRegularUser,
                chkRegularUserArming,
                chkRegularUserDisarming,
                txtArmingOnly,
                chkArmingOnlyArming,
                chkArmingOnlyDisarming
            };

            this.focusChanger = new FocusChanger(ControlsList, ControlInLine);
        }

        /// <summary>
        /// Marks the key handled only when FocusChanger treats it as a move for this control and
        /// focus really changed, so the text box or check box does not also act on the key.
        /// </summary>
        private void KeyDownTable(object sender, KeyEventArgs e)
        {
            if(focusChanger.IfMove(e, sender))
                if (focusChanger.ChangeFocus((sender as Control), e.KeyCode))
                    e.Handled = true;
        }

        /// <summary>
        /// Check boxes do not raise KeyDown for navigation keys by default; flagging the keys
        /// FocusChanger.OwnCheckBoxMove accepts as input keys lets KeyDownTable receive them.
        /// </summary>
        private void PreviewKeyDownTable(object sender, PreviewKeyDownEventArgs e)
        {
            if (focusChanger.OwnCheckBoxMove(e.KeyCode))
                e.IsInputKey = true;
        }

        /// <summary>
        /// Each cell draws only some of its edges so the grid matches the spans. Column 0 rows 0
        /// and 1 hold the row-spanning category header, columns 1 and 2 of row 0 hold the spanning
        /// header, and rows 2 to 4 have vertical dividers but no lines between category rows.
        /// </summary>
        private void CellPaint(object sender, TableLayoutCellPaintEventArgs e)
        {
            // Only a top line here, so no divider cuts through the header spanning columns 1 and
            // 2.
            if (e.Column == 1 && e.Row == 0)
            {
                DrawTop(e);
                return;
            }
            if (e.Column == 2 && e.Row == 0)
            {
                DrawTop(e);
                DrawRight(e);
                return;
            }
            if (e.Column == 0 && e.Row == 0)
            {
                DrawTop(e);
                DrawLeft(e);
                DrawRight(e);
                return;
            }
            // No top line, because the category header spans rows 0 and 1 of this column.
            if (e.Column == 0 && e.Row == 1)
            {
                DrawLeft(e);
                return;
            }
            // The top line on row 2 closes off the header area above the category rows.
            if (e.Column == 0 && e.Row == 2)
            {
                DrawTop(e);
                DrawLeft(e);
                return;
            }
            if (e.Column == 0 && e.Row == 3)
            {
                DrawLeft(e);
                return;
            }
            if (e.Column == 0 && e.Row == 4)
            {
                DrawLeft(e);
                DrawBottom(e);
                return;
            }
            if (e.Column == 1 && e.Row == 2)
            {
                DrawTop(e);
                DrawLeft(e);
                return;
            }
            if (e.Column == 1 && e.Row == 3)
            {
                DrawLeft(e);
                return;
            }
            if (e.Column == 1 && e.Row == 4)
            {
                DrawLeft(e);
                DrawBottom(e);
                return;
            }
            if (e.Column == 2 && e.Row == 2)
            {
                DrawTop(e);
                DrawLeft(e);
                DrawRight(e);
                return;
            }
            if (e.Column == 2 && e.Row == 3)
            {
                DrawLeft(e);
                DrawRight(e);
                return;
            }
            if (e.Column == 2 && e.Row == 4)
            {
                DrawLeft(e);
                DrawBottom(e);
                DrawRight(e);
                return;
            }
            // The remaining cells of the 5 by 3 table, row 1 columns 1 and 2 with the Arming and
            // Disarming labels, get a full rectangle.
            e.Graphics.DrawRectangle(this.Pen, e.CellBounds);
        }

        private void DrawLeft(TableLayoutCellPaintEventArgs e)
        {
            e.Graphics.DrawLine(this.Pen, e.CellBounds.Left, e.CellBounds.Top, e.CellBounds.Left, e.CellBounds.Bottom);
        }

        private void DrawRight(TableLayoutCellPaintEventArgs e)
        {
            e.Graphics.DrawLine(this.Pen, e.CellBounds.Right, e.CellBounds.Top, e.CellBounds.Right, e.CellBounds.Bottom);
        }

        private void DrawTop(TableLayoutCellPaintEventArgs e)
        {
            e.Graphics.DrawLine(this.Pen, e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Right, e.CellBounds.Y);
        }

        private void DrawBottom(TableLayoutCellPaintEventArgs e)
        {
            e.Graphics.DrawLine(this.Pen, e.CellBounds.X, e.CellBounds.Bottom, e.CellBounds.Right, e.CellBounds.Bottom);
        }
    }
}
