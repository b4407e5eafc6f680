using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ObveTec.Drawing.Generator;
using ObveTec.Windows.ThemedForms;

namespace ObveTec.Windows.Forms
{
    /// <summary>
    /// A picture box that shows one image and back colour normally and another while the mouse is
    /// over it.
    /// </summary>
    public class TImageBox : PictureBox
    {
        private Image imageNormal;
        private Image imageHover;
        private Color backColorNormal;
        private Color backColorHover;
        private bool isHover;

        [Category("Appearance")]
        public Image ImageNormal
        {
            get { return imageNormal; }
            set { imageNormal = value; ShowState(); }
        }

        /// <summary>
        /// Shown while the mouse is over the box; ImageNormal is shown there when it is null.
        /// </summary>
        [Category("Appearance")]
        public Image ImageHover
        {
            get { return imageHover; }
            set { imageHover = value; ShowState(); }
        }

        [Category("Appearance")]
        public Color BackColorNormal
        {
            get { return backColorNormal; }
            set { backColorNormal = value; ShowState(); }
        }

        [Category("Appearance")]
        public Color BackColorHover
        {
            get { return backColorHover; }
            set { backColorHover = value; ShowState(); }
        }

        /// <summary>
        /// The same image as <see cref="ImageNormal"/>.
        /// </summary>
        [Browsable(false)]
        public Image NormalImage
        {
            get { return ImageNormal; }
            set { ImageNormal = value; }
        }

        /// <summary>
        /// The same image as <see cref="ImageHover"/>.
        /// </summary>
        [Browsable(false)]
        public Image HoverImage
        {
            get { return ImageHover; }
            set { ImageHover = value; }
        }

        /// <summary>
        /// Sets the idle and hover images to the named icon, drawn on the theme's circle where
        /// circle is true.
        /// </summary>
        public void SetIcon(string name, bool circle)
        {
            ImageNormal = circle ? CurrentTheme.GetImage(name, UIconGenerator.IconState.Idle) : UIconGenerator.GetImage(name, 16, UIconGenerator.IconState.Idle);
            ImageHover = circle ? CurrentTheme.GetImage(name, UIconGenerator.IconState.Hover) : UIconGenerator.GetImage(name, 16, UIconGenerator.IconState.Hover);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            isHover = true;
            ShowState();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            isHover = false;
            ShowState();
        }

        private void ShowState()
        {
            Image = isHover ? (imageHover ?? imageNormal) : imageNormal;
            BackColor = isHover ? backColorHover : backColorNormal;
        }
    }
}
