// Stand-in for DevExpress: a panel telling the user to wait, with a caption and a description.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraWaitForm
{
    /// <summary>
    /// BorderStyle is stored but never read here: OnPaint always draws a solid ControlDark border,
    /// whereas the DevExpress ProgressPanel draws its border according to BorderStyle.
    /// </summary>
    public class ProgressPanel : Control
    {
        private readonly Label captionLabel = new Label();
        private readonly Label descriptionLabel = new Label();
        private readonly ProgressBar bar = new ProgressBar();

        public ProgressPanel()
        {
            Appearance = new AppearanceObject();
            AppearanceCaption = new AppearanceObject();
            AppearanceDescription = new AppearanceObject();
            Appearance.Changed += (sender, e) => ApplyAppearance();
            AppearanceCaption.Changed += (sender, e) => ApplyAppearance();
            AppearanceDescription.Changed += (sender, e) => ApplyAppearance();

            bar.Style = ProgressBarStyle.Marquee;
            bar.Dock = DockStyle.Bottom;
            bar.Height = 12;
            captionLabel.Dock = DockStyle.Top;
            captionLabel.AutoSize = false;
            captionLabel.Height = 28;
            captionLabel.TextAlign = ContentAlignment.MiddleLeft;
            descriptionLabel.Dock = DockStyle.Fill;
            descriptionLabel.TextAlign = ContentAlignment.TopLeft;
            Controls.Add(descriptionLabel);
            Controls.Add(captionLabel);
            Controls.Add(bar);
            Padding = new Padding(8);
            ApplyAppearance();
        }

        public AppearanceObject Appearance { get; private set; }
        public AppearanceObject AppearanceCaption { get; private set; }
        public AppearanceObject AppearanceDescription { get; private set; }
        public BorderStyles BorderStyle { get; set; }

        public string Caption
        {
            get { return captionLabel.Text; }
            set { captionLabel.Text = value; }
        }

        public string Description
        {
            get { return descriptionLabel.Text; }
            set { descriptionLabel.Text = value; }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
        }

        private void ApplyAppearance()
        {
            if (Appearance.Options.UseBackColor)
                BackColor = Appearance.BackColor;
            if (AppearanceCaption.Options.UseFont)
                captionLabel.Font = AppearanceCaption.Font;
            if (AppearanceDescription.Options.UseFont)
                descriptionLabel.Font = AppearanceDescription.Font;
        }
    }
}
