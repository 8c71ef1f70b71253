/*
 * Keeps one image with a lazily built grayscale copy, an EdicType tag and a base rectangle, and
 * provides centre and scaled-rectangle helpers. Assigning StandardImage rebuilds the gray copy at
 * once, while the constructor and SetStandardImage only clear it so the GrayedImage getter
 * rebuilds it on first read. The static GetScaledRect overload reaches an instance through a
 * PictureBox's Tag.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Calrito.EDIC.ConfigMan
{
    internal class ImageInformation
    {
        public static readonly float SelectRatio = 1.5f;
        public static readonly float BackgroundRatio = 0.7f;

        public bool Active;
        public Rectangle BaseRectangle;
        public Calrito.EDIC.ConfigIF.edicconf7.EdicType EdicType;
        public Image standardImage_;

        protected Image grayedImage_;

        public Point ImageCenter;

        public Image StandardImage
        {
            get { return standardImage_; }
            // Setting through the property converts eagerly; SetStandardImage defers the
            // conversion instead.
            set
            {
                standardImage_ = value;
                grayedImage_ = ConvertToGray(value);
            }
        }

        public Image GrayedImage
        {
            get
            {
                // The gray copy is cached here, so each pixel loop runs at most once per image set
                // through SetStandardImage.
                if (grayedImage_ == null && standardImage_ != null)
                {
                    grayedImage_ = ConvertToGray(standardImage_);
                }
                return grayedImage_;
            }
        }

        public ImageInformation(Calrito.EDIC.ConfigIF.edicconf7.EdicType EdicType, Image StandardImage)
        {
            SetStandardImage(StandardImage);
            this.EdicType = EdicType;
        }
        public void SetStandardImage(Image img)
        {
            standardImage_ = img;
            // Clearing the cache keeps a stale gray copy of the old image from being returned.
            grayedImage_ = null;
        }

        #region Just for max possible needs
        // Calculates the center point of the picture box
        public static Point GetCenter(PictureBox pic)
        {
            // Integer division rounds the half size down, e.g. Left 10 and Width 5 give X 12.
            return new Point(pic.Left + pic.Width / 2, pic.Top + pic.Height / 2);
        }
        public static Point GetCenter(Rectangle rec)
        {
            return new Point(rec.Left + rec.Width / 2, rec.Top + rec.Height / 2);
        }
        // Calculates the scaled rectangle around the center of the picture box's image
        public static Rectangle GetScaledRect(PictureBox pic, float ratio)
        {
            // Any PictureBox whose Tag is not an ImageInformation gets an empty rectangle at the
            // origin.
            if (pic == null || (pic.Tag is ImageInformation) == false)
            {
                return new Rectangle();
            }

            ImageInformation imageInfo = pic.Tag as ImageInformation;

            Rectangle ret = new Rectangle();
            ret.Width = (int)(imageInfo.BaseRectangle.Width * ratio);
            ret.Height = (int)(imageInfo.BaseRectangle.Height * ratio);

            Point p = GetCenter(imageInfo.BaseRectangle);
            // The box stays centred on BaseRectangle: base (10,20,100,40) at ratio 1.5 gives
            // 150x60 around centre (60,40), so the location is (-15,10).
            int x = (int)(p.X - (float)ret.Width / 2);
            int y = (int)(p.Y - (float)ret.Height / 2);
            ret.Location = new Point(x, y);

            return ret;
        }
        public Rectangle GetScaledRect(float ratio)
        {
            Rectangle ret = new Rectangle();
            ret.Width = (int)(this.BaseRectangle.Width * ratio);
            ret.Height = (int)(this.BaseRectangle.Height * ratio);

            Point p = GetCenter(this.BaseRectangle);
            int x = (int)(p.X - (float)ret.Width / 2);
            int y = (int)(p.Y - (float)ret.Height / 2);
            ret.Location = new Point(x, y);

            return ret;
        }

        protected static Image ConvertToGray(Image img)
        {
            // The work is done on a new Bitmap, so the source image's pixels are left as they are.
            Bitmap bmp = new Bitmap(img);
            for (int y = 0; y < bmp.Height; y++)
            {
                for (int x = 0; x < bmp.Width; x++)
                {
                    Color c = bmp.GetPixel(x, y);
                    // Fully transparent pixels are skipped; the rest take the plain mean of R, G
                    // and B with alpha kept, e.g. (200,100,30) becomes 110.
                    if (c.A != 0)
                    {
                        int gray = (c.R + c.G + c.B) / 3;
                        bmp.SetPixel(x, y, Color.FromArgb(c.A, gray, gray, gray));
                    }
                }
            }
            return bmp;
        }

        internal int GetScaledHeightFromWidth(int Width)
        {
            // Integer math keeps the base aspect ratio: a 100x40 base and width 50 give 20. A zero
            // base width throws DivideByZeroException.
            return BaseRectangle.Height * Width / BaseRectangle.Width;
        }

        internal int GetScaledWidthFromHeight(int Height)
        {
            return BaseRectangle.Width * Height / BaseRectangle.Height;
        }
        #endregion
    }
}
