/*
 * Defines grid rows for expanders and routers, plus a menu item for a user manual. Each row class
 * fetches its device's descriptive data once and builds six cells: icon, name with number, RF
 * address, description, programming-state icon and comment. It also subscribes to the device's
 * PropertyChanged event. A change to NeedProgramming or Comment reruns RefreshUI, which reselects
 * the icons and row height from the small-icon setting and copies the comment. Events raised off
 * the UI thread are forwarded to it through the grid's Invoke, and the menu item only labels
 * itself from the manual's device name and language.
 */
using System;
using GalraDor.WirelEx_Fire.Extension;
using GalraDor.WirelEx_Fire.Extension.API;
using GalraDor.WirelEx_Fire.Extension.SystemMap;
using System.Windows.Forms;
using GalraDor.WirelEx_Fire.Data;
using System.ComponentModel;
using GalraDor.WirelEx_Fire.Images;

namespace GalraDor.WirelEx_Fire.Pages.SystemConfiguration.SubsystemTableRows
{
    public class ExpanderTableRow : DataGridViewRow
    {
        /// <summary>
        /// Lookup result for this expander, kept for the name, description and icon set.
        /// </summary>
        ExpanderData ExpanderData;

        public Expander Expander { get; private set; }
        public String Name { get; private set; }


        public ExpanderTableRow(Expander expander)
        {
            Expander = expander;
            ExpanderData = ExpanderUtils.GetData(expander);

            Name = ExpanderData.Name;

            DataGridViewCell cell = new DataGridViewImageCell();
            Cells.Add(cell);
            cell = new DataGridViewTextBoxCell();
            // Shows the stored number as-is; for example, name X with number 3 becomes "X #3"
            // followed by three spaces.
            cell.Value = string.Format("{0} #{1}   ", ExpanderData.Name, Expander.Number);
            Cells.Add(cell);
            cell = new DataGridViewTextBoxCell();
            cell.Value = expander.RFAddress;
            Cells.Add(cell);
            cell = new DataGridViewTextBoxCell();
            cell.Value = ExpanderData.Description;
            Cells.Add(cell);
            // Cell 4 is given the programming-state icon by RefreshUI, and cell 5 holds the
            // comment.
            cell = new DataGridViewImageCell();
            Cells.Add(cell);
            cell = new DataGridViewTextBoxCell();
            Cells.Add(cell);

            // RefreshUI runs once here, so the icons, comment and height are set before the row is
            // first shown.
            Expander.PropertyChanged += new PropertyChangedEventHandler(Expander_PropertyChanged);
            RefreshUI();
        }

        /// <summary>
        /// Ignores changes while the row is not in a grid. Otherwise it re-posts itself onto the
        /// grid's thread when needed, because cell values must be set on the UI thread, and Invoke
        /// blocks the raising thread until that call finishes.
        /// </summary>
        void Expander_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (DataGridView == null)
                return;

            if (DataGridView.InvokeRequired)
            {
                PropertyChangedEventHandler handler = new PropertyChangedEventHandler(Expander_PropertyChanged);
                DataGridView.Invoke(handler, new object[] { sender, e });
                return;
            }

            // Only these two properties affect the displayed cells; any other notification is
            // ignored.
            switch (e.PropertyName)
            {
                case "NeedProgramming":
                case "Comment":
                    RefreshUI();
                    break;
            }
        }

        /// <summary>
        /// Relies on the cell layout from the constructor: index 0 is the main icon, 4 the
        /// programming icon and 5 the comment. Small icons give 20-pixel rows and large ones 36.
        /// The black-and-white icon variant is chosen while NeedProgramming is true.
        /// </summary>
        private void RefreshUI()
        {
            DataGridViewCell iconCell = Cells[0];
            if (Settings.UseSmallIcons)
            {
                Height = 20;
                if (Expander.NeedProgramming)
                    iconCell.Value = ExpanderData.Images.SmallIcon_BW;
                else
                    iconCell.Value = ExpanderData.Images.SmallIcon;
            }
            else
            {
                Height = 36;
                if (Expander.NeedProgramming)
                    iconCell.Value = ExpanderData.Images.LargeIcon_BW;
                else
                    iconCell.Value = ExpanderData.Images.LargeIcon;
            }

            DataGridViewCell npCell = Cells[4];
            if (Expander.NeedProgramming)
                npCell.Value = ResourcesEP.Instance.GetNeedProgrammingIcon("NeedProgramming16");
            else
                npCell.Value = ResourcesEP.Instance.GetNeedProgrammingIcon("Programmed16");

            DataGridViewCell cellComment = Cells[5];
            cellComment.Value = Expander.Comment;
        }

    }


    public class RouterTableRow : DataGridViewRow
    {
        RouterData RouterData;

        public Router Router { get; private set; }
        public String Name { get; private set; }


        public RouterTableRow(Router router)
        {
            Router = router;
            RouterData = RouterUtils.GetData(router);

            Name = RouterData.Name;

            DataGridViewCell cell = new DataGridViewImageCell();
            Cells.Add(cell);
            cell = new DataGridViewTextBoxCell();
            // Unlike the expander row, the router number is shown plus one; for example, Number 0
            // displays as "#1".
            cell.Value = string.Format("{0} #{1}   ", RouterData.Name, (Router.Number + 1));
            Cells.Add(cell);
            cell = new DataGridViewTextBoxCell();
            cell.Value = router.RFAddress;
            Cells.Add(cell);
            cell = new DataGridViewTextBoxCell();
            cell.Value = RouterData.Description;
            Cells.Add(cell);
            cell = new DataGridViewImageCell();
            Cells.Add(cell);
            cell = new DataGridViewTextBoxCell();
            Cells.Add(cell);

            Router.PropertyChanged += new PropertyChangedEventHandler(Router_PropertyChanged);
            RefreshUI();
        }

        /// <summary>
        /// Uses the same thread handling as the expander row: it is skipped when the row is
        /// detached and marshalled to the grid's thread via Invoke when raised elsewhere.
        /// </summary>
        void Router_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (DataGridView == null)
                return;

            if (DataGridView.InvokeRequired)
            {
                PropertyChangedEventHandler handler = new PropertyChangedEventHandler(Router_PropertyChanged);
                DataGridView.Invoke(handler, new object[] { sender, e });
                return;
            }

            switch (e.PropertyName)
            {
                case "NeedProgramming":
                case "Comment":
                    RefreshUI();
                    break;
            }
        }

        /// <summary>
        /// Mirrors the expander version, with the same cell indices and the same 20 or 36 pixel
        /// heights.
        /// </summary>
        private void RefreshUI()
        {
            DataGridViewCell iconCell = Cells[0];
            if (Settings.UseSmallIcons)
            {
                Height = 20;
                if (Router.NeedProgramming)
                    iconCell.Value = RouterData.Images.SmallIcon_BW;
                else
                    iconCell.Value = RouterData.Images.SmallIcon;
            }
            else
            {
                Height = 36;
                if (Router.NeedProgramming)
                    iconCell.Value = RouterData.Images.LargeIcon_BW;
                else
                    iconCell.Value = RouterData.Images.LargeIcon;
            }

            DataGridViewCell npCell = Cells[4];
            if (Router.NeedProgramming)
                npCell.Value = ResourcesEP.Instance.GetNeedProgrammingIcon("NeedProgramming16");
            else
                npCell.Value = ResourcesEP.Instance.GetNeedProgrammingIcon("Programmed16");

            DataGridViewCell cellComment = Cells[5];
            cellComment.Value = Router.Comment;
        }

    }


    /// <summary>
    /// A menu entry that carries its manual, so a click handler can read which manual the clicked
    /// item stands for.
    /// </summary>
    public class UserManualToolStripItem : ToolStripMenuItem
    {
        public UserManualData UserManual { get; private set; }


        public UserManualToolStripItem(UserManualData manual)
        {
            UserManual = manual;
            // The label is the device name plus the two-letter language code; for example, an
            // English manual reads "Name (en)". The manual must not be null, since its members are
            // read here.
            Text = string.Format("{0} ({1})", manual.DeviceName, manual.Language.TwoLetterISOLanguageName);
        }
    }
}
