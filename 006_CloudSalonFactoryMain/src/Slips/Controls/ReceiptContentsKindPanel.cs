/*
 * A clickable panel showing a bold title label above a Line control that is kept the same size as
 * the panel. Each click on the panel or its label flips a stored selection flag and paints the
 * panel in the selected colour or white. SetBackColor and SetBackgroundImage only change
 * appearance and leave that flag alone.
 */
using System;

using System.Windows.Forms;
using Cloud.SalonFactory.Common.Sys;
using System.Drawing;
using Cloud.SalonFactory.Common.Types;
using Cloud.SalonFactory.Client.Controls;

namespace Cloud.SalonFactory.Main.Slips.Controls
{
    public class ReceiptContentsKindPanel : Panel
    {
        private ReceiptContentsKind contentsKind;

        private Label titleLabel;
        private Line line;
        private Color selectedColor;

        private bool isSelected;

        public ReceiptContentsKindPanel()
            : base()
        {
            //初期化
            titleLabel = new Label();
            titleLabel.AutoSize = true;
            titleLabel.Font = new Font("MS UI Gothic", 9, FontStyle.Bold, GraphicsUnit.Point, ((byte)(128)));
            titleLabel.Location = new Point(3, 5);
            titleLabel.Name = "titleLabel";
            titleLabel.TabIndex = 0;
            titleLabel.Click += new System.EventHandler(titleLabel_Click);

            line = new Line();
            line.Location = new Point(0, 0);
            // Width and Height here are the panel's defaults at construction; OnResize resizes the
            // line whenever the panel's real size is set.
            line.Size = new Size(Width, Height);
            line.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;

            // Default highlight colour, which callers can replace through SelectedBackColor before
            // the next click repaints.
            selectedColor = SalonFactoryCommon.BACK_COLOR_SELECT;

            Controls.Add(titleLabel);
            Controls.Add(line);

            ControlAdded += new ControlEventHandler(ReceiptContentsKindPanel_ControlAdded);
        }

        void ReceiptContentsKindPanel_ControlAdded(object sender, ControlEventArgs e)
        {
            Type t = e.Control.GetType();
            t.Equals((new Label()).GetType());
        }

        void titleLabel_Click(object sender, EventArgs e)
        {
            // Passing the label's click to the panel's OnClick lets a click on the title toggle
            // selection the same way as a click on the panel itself.
            OnClick(e);
        }

        public ReceiptContentsKind ReceiptContentsKind
        {
            get
            {
                return contentsKind;
            }
            set
            {
                contentsKind = value;
            }
        }

        public string PatsTitleText
        {
            get
            {
                return titleLabel.Text;
            }
            set
            {
                titleLabel.Text = value;
            }
        }

        public Color SelectedBackColor
        {
            get
            {
                return selectedColor;
            }
            set
            {
                selectedColor = value;
            }
        }

        /// <summary>
        /// Paints only; isSelected is unchanged, so the next click toggles from the stored flag
        /// rather than from the colour currently shown.
        /// </summary>
        public void SetBackColor(bool isSelected)
        {
            if (isSelected)
            {
                BackColor = this.SelectedBackColor;
            }
            else
            {
                BackColor = Color.White;
            }
        }

        public void SetBackgroundImage(bool isSelect)
        {
            // A new bitmap of the panel's current size is built on each call, so passing false
            // leaves a blank image that removes any earlier red frame.
            Image image = new Bitmap(Width, Height);
            using (Graphics gr = Graphics.FromImage(image))
            {
                if (isSelect)
                {
                    gr.DrawRectangle(new Pen(Color.Red, 2), new Rectangle(1, 1, Width - 1, Height - 1));
                }
            }
            BackgroundImage = image;
        }

        public void SetClickedStatus(bool clicked)
        {
            // The stored flag is the state that OnClick inverts on the next click.
            isSelected = clicked;
            if (isSelected)
            {
                BackColor = SelectedBackColor;
            }
            else
            {
                BackColor = Color.White;
            }
        }

        protected override void OnResize(EventArgs eventargs)
        {
            base.OnResize(eventargs);
            // Keeps the line control covering the whole panel after every size change.
            line.Size = new Size(Width, Height);
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            // Toggles the selection: the first click turns the panel to the selected colour and
            // the second turns it back to white.
            SetClickedStatus(!isSelected);
        }
    }
}
