/*
 * Status panel showing one overall check result: a localized label on the left and the matching
 * large (*_32) result icon on the right, in a one-row table split 50/50. It starts as unknown with
 * no text, and SetCheckStatus swaps icon and text together while recording the value in
 * CheckStatus.
 */
using System.Drawing;
using System.Windows.Forms;

namespace GalraDor.WirelEx_Fire.Pages.SystemCheckDebug
{
    public class UC_Check_Status : UC_Check_Debug_Base
    {
        public UC_Check_Status()
        {
            this.Dock = DockStyle.Fill;

            TableLayoutPanel tp = new TableLayoutPanel();
            tp.Dock = DockStyle.Fill;
            tp.RowCount = 1;
            tp.ColumnCount = 2;
            tp.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
            tp.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));

            _label_Status = new Label();
            _label_Status.AutoSize = false;
            _label_Status.Dock = DockStyle.Fill;
            _label_Status.TextAlign = ContentAlignment.MiddleRight;
            // Only the size changes, to 12 points; the family is taken from the label's inherited
            // default font.
            _label_Status.Font = new Font(_label_Status.Font.FontFamily, 12F);
            _label_Status.Text = "";

            _pictureBox_Status = new PictureBox();
            _pictureBox_Status.Dock = DockStyle.Fill;
            _pictureBox_Status.SizeMode = PictureBoxSizeMode.CenterImage;
            // Initial state matches what SetCheckStatus(Enum_CheckStatus.Unknown) shows: unknown
            // icon, empty text.
            _pictureBox_Status.Image = this.Cmp_Unknown_Image_32;
            
            tp.Controls.Add(_label_Status, 0, 0);
            tp.Controls.Add(_pictureBox_Status, 1, 0);

            this.Controls.Add(tp);
        }

        private Label _label_Status;
        private PictureBox _pictureBox_Status;

        public Enum_CheckStatus CheckStatus { get; set; }

        /// <summary>
        /// Each state has its own if. A value matching none of them still updates CheckStatus but
        /// leaves the previous icon and text on screen. Unknown clears the text, Error pairs the
        /// stop icon with the errors text, and Warning pairs the warning icon with the
        /// discrepancies text.
        /// </summary>
        public void SetCheckStatus(Enum_CheckStatus checkStatus)
        {
            this.CheckStatus = checkStatus;

            // unknown
            if (checkStatus == Enum_CheckStatus.Unknown)
            {
                _pictureBox_Status.Image = this.Cmp_Unknown_Image_32;
                _label_Status.Text = "";
            }

            // error
            if (checkStatus == Enum_CheckStatus.Error)
            {
                _pictureBox_Status.Image = this.Cmp_Stop_Image_32;
                _label_Status.Text = Check_Errors_String;
            }

            // warning
            if (checkStatus == Enum_CheckStatus.Warning)
            {
                _pictureBox_Status.Image = this.Cmp_Warning_Image_32;
                _label_Status.Text = Check_Discrepancies_String;
            }

            // ok
            if (checkStatus == Enum_CheckStatus.Ok)
            {
                _pictureBox_Status.Image = this.Cmp_Go_Image_32;
                _label_Status.Text = Check_Ok_String;
            }
        }
    }
}
